/*
 * Holds one tax group row as read and written by tributacao_GrupoImpostoControl, with per-tax CST
 * codes, base and rate percentages, and flags.
 */
namespace MelviRo.Classes
{
	public class tributacao_GrupoImpostoInfo
	{
		public int Tributo_ID { get; set; }
		public string Tributo_Descricao { get; set; }
		/// <summary>
		/// The grid search treats a requested regime of 3 as matching stored values 2 and 3.
		/// </summary>
		public int Tributo_RegimeTributacao { get; set; }
		/// <summary>
		/// The grid search labels 0 as '0 - Entrada' and 1 as '1 - Saida'. PIS and COFINS
		/// descriptions are also looked up by this value.
		/// </summary>
		public int Tributo_Tipo { get; set; }
		/// <summary>
		/// The grid search labels 1 as '1 - ICMS' and 2 as '2 - ISSQN'.
		/// </summary>
		public int Tributo_IcmsOrIssqn { get; set; }
		/// <summary>
		/// Compared as quoted text against Cfops.Codigo.
		/// </summary>
		public string Tributo_CFOP { get; set; }
		/// <summary>
		/// This flag and the other boolean flags below are written to the database as 1 or 0.
		/// </summary>
		public bool Tributo_GerarFinanceiro { get; set; }
		public bool Tributo_CalcularIBPT { get; set; }

		#region ICMS NORMAL
		public string Tributo_IcmsCst { get; set; }
		public int Tributo_IcmsOrigem { get; set; }
		public decimal Tributo_IcmsPercentualBaseCalculo { get; set; }
		public decimal Tributo_IcmsPercentual { get; set; }

		#endregion

		#region ICMSST
		public bool Tributo_CalcularIcmsST { get; set; }

		#endregion

		#region IPI
		public string Tributo_IpiCst { get; set; }
		public decimal Tributo_IpiPercentualBaseCalculo { get; set; }
		public decimal Tributo_IpiPercentual { get; set; }
		#endregion

		#region PIS
		public string Tributo_PisCst { get; set; }
		public string Tributo_IpiCodigoEnquadramento { get; set; }
		public decimal Tributo_PisPercentualBaseCalculo { get; set; }
		public decimal Tributo_PisPercentual { get; set; }
		public bool Tributo_PisSTGerar { get; set; }
		public decimal Tributo_PisSTPercentualBaseCalculo { get; set; }
		public decimal Tributo_PisSTPercentual { get; set; }
		#endregion

		#region COFINS
		public string Tributo_CofinsCst { get; set; }
		public decimal Tributo_CofinsPercentualBaseCalculo { get; set; }
		public decimal Tributo_CofinsPercentual { get; set; }
		public bool Tributo_CofinsSTGerar { get; set; }
		public decimal Tributo_CofinsSTPercentualBaseCalculo { get; set; }
		public decimal Tributo_CofinsSTPercentual { get; set; }
		#endregion

		public int Tributo_EmpresaID { get; set; }
		public int Tributo_PisTipoBaseCalculo { get; set; }
		public int Tributo_CofinsTipoBaseCalculo { get; set; }
		public decimal Tributo_IcmsPercentualCredito { get; set; }

	}
}
