/*
 * Carries the results of one item's tax calculation as plain properties.
 * CalcularImpostoNovoAltetix fills the tax group, CFOP, ICMS, IPI, PIS, COFINS, ST, IBPT and DIFAL
 * fields and leaves the rest at their defaults.
 */
namespace MelviRo.ClassesComuns
{
    public class calculosImpostosInfo
    {
        public int NFeItemGrupoImpostoID { get; set; }
        public string NFeItemGrupoImpostoDescricao { get; set; }
        /// <summary>
        /// NFeItemIdentificacao through NFeItemValorTotal are not set by
        /// CalcularImpostoNovoAltetix.
        /// </summary>
        public int NFeItemIdentificacao { get; set; }
        public int NFeItemID { get; set; }
        public string ItemDescricao { get; set; }
        public string ItemNCM { get; set; }
        public string NFeItemCFOP { get; set; }
        public decimal NFeItemQuantidade { get; set; }
        public decimal NFeItemValorUnitario { get; set; }
        public decimal NFeItemValorTotal { get; set; }
        public bool NFeItemGerarFinanceiro { get; set; }
        public string NFeItemIcmsOrigem { get; set; }
        public string NFeItemIcmsCstCsosn { get; set; }
        public decimal NFeItemIcmsBaseCalculo { get; set; }
        /// <summary>
        /// Complement of the group's base share, clamped at 0: a base share of 80 gives 20.
        /// </summary>
        public decimal NFeItemIcmsPercentualReducaoBaseCalculo { get; set; }
        public decimal NFeItemIcmsPercentual { get; set; }
        public decimal NFeItemIcmsValor { get; set; }
        public decimal NFeItemIcmsPercentualCredito { get; set; }
        /// <summary>
        /// Computed on the whole item total, not on NFeItemIcmsBaseCalculo.
        /// </summary>
        public decimal NFeItemIcmsValorCredito { get; set; }
        /// <summary>
        /// Either raised by the IVA or worked back from ICMS plus the ST value, depending on the
        /// destination state number.
        /// </summary>
        public decimal NFeItemIcmsSTBaseCalculo { get; set; }
        public decimal NFeItemIcmsSTIva { get; set; }
        public decimal NFeItemIcmsSTPercentualIcmsInternoDestinatario { get; set; }
        public decimal NFeItemIcmsSTValor { get; set; }
        public string NFeItemIpiCst { get; set; }
        public decimal NFeItemIpiBaseCalculo { get; set; }
        public decimal NFeItemIpiPercentual { get; set; }
        public decimal NFeItemIpiValor { get; set; }
        public string NFeItemPisCst { get; set; }
        public decimal NFeItemPisBaseCalculo { get; set; }
        public decimal NFeItemPisPercentual { get; set; }
        public decimal NFeItemPisValor { get; set; }
        public string NFeItemCofinsCst { get; set; }
        public decimal NFeItemCofinsBaseCalculo { get; set; }
        public decimal NFeItemCofinsPercentual { get; set; }
        public decimal NFeItemCofinsValor { get; set; }
        /// <summary>
        /// The NFeItemIssqn fields are not set by CalcularImpostoNovoAltetix, and neither are
        /// NFeItemValorFrete through NFeItemPeso.
        /// </summary>
        public decimal NFeItemIssqnBaseCalculo { get; set; }
        public decimal NFeItemIssqnPercentual { get; set; }
        public decimal NFeItemIssqnValor { get; set; }
        /// <summary>
        /// Zero unless the group asks for IBPT and a result exists for the item's NCM.
        /// </summary>
        public decimal NFeItemValorAproximadoTributosFederal { get; set; }
        public decimal NFeItemValorAproximadoTributosEstadual { get; set; }
        public decimal NFeItemValorAproximadoTributosMunicipal { get; set; }
        public decimal NFeItemValorFrete { get; set; }
        public decimal NFeItemValorSeguro { get; set; }
        public decimal NFeItemValorDesconto { get; set; }
        public decimal NFeItemValorOutrasDespesas { get; set; }
        public decimal NFeItemPeso { get; set; }
        /// <summary>
        /// True only when the interstate final-consumer block finished without an exception.
        /// </summary>
        public bool TemIcmsDestino { get; set; }
        public decimal BaseCalculoUFDestinatario { get; set; }
        public decimal AliquotaInterestadual { get; set; }
        public decimal AliquotaInterna { get; set; }
        public decimal PercentualPartilha { get; set; }
        public decimal PercentualFCP { get; set; }
        public decimal ValorFCP { get; set; }
        public decimal ValorICMSDestinatario { get; set; }
        /// <summary>
        /// Remainder of the DIFAL after the destination share, so this and ValorICMSDestinatario
        /// add up to the rounded DIFAL.
        /// </summary>
        public decimal ValorICMSRemetetente { get; set; }

    }
}
