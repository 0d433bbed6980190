using CrystalDecisions.CrystalReports.Engine;

namespace AlbeLix.Danfe
{
    /// <summary>
    /// DANFE report on the report engine stand-in (stubs/CrystalDecisions). The main report takes the
    /// invoice row (nfeControl.PesquisarNFeDanfe); the subreports take the items and the instalments.
    /// </summary>
    public class Danfe_NFe : ReportDocument
    {
        public Danfe_NFe()
            : base("DANFE - Documento Auxiliar da Nota Fiscal Eletrônica", "SubItensDanfe.rpt", "SubDuplicataDanfe.rpt")
        {
        }
    }
}
