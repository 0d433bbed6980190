using CrystalDecisions.CrystalReports.Engine;

namespace AlbeLix.Danfe
{
    /// <summary>
    /// Correction letter report on the report engine stand-in (stubs/CrystalDecisions); it takes the
    /// rows of nfeCartaCorrecaoControl.PesquisarImpressaoCCe.
    /// </summary>
    public class CCe : ReportDocument
    {
        public CCe()
            : base("CC-e - Carta de Correção Eletrônica")
        {
        }
    }
}
