/*
 * Mirrors one NFeFinalidadeEmissao row. The control class writes every property except
 * FinalidadeID. It uses company, NFe number and environment together both to look rows up and as
 * the delete condition.
 */
namespace MelviRo.Classes
{
    public class nfeFinalidadeEmissaoInfo
    {
        public int FinalidadeID { get; set; }

        public int FinalidadeNumeroNFe { get; set; }

        public int FinalidadeAmbienteNFe { get; set; }

        public int FinalidadeTipoEmissao { get; set; }

        public string FinalidadeTipoDocumentoFiscal { get; set; }

        public string FinalidadeChaveAcesso { get; set; }

        public string FinalidadeCupomFiscalModelo { get; set; }

        public int FinalidadeNumeroECF { get; set; }

        public string FinalidadeNumeroCupom { get; set; }

        public int FinalidadeEmpresaID { get; set; }
    }
}
