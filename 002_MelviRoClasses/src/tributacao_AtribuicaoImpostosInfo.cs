/*
 * One tax-assignment row: five integer key fields plus the tax group id it points to.
 */
namespace MelviRo.Classes
{
	public class tributacao_AtribuicaoImpostosInfo
	{
		public int Tributacao_ProdutoID { get; set; }
		public int Tributacao_EstadoID { get; set; }
		public int Tributacao_TipoPessoa { get; set; }
		public int Tributacao_TipoDestinatario { get; set; }
		public int Tributacao_GrupoImpostoID { get; set; }
		public int Tributacao_EmpresaID { get; set; }
	}
}
