/*
 * Result of a cancel call: CodigoStatus and Motivo describe the batch, and the remaining fields
 * describe its first event result. ArquivoXml is set only when the cancellation is accepted.
 */
namespace AlbeLix.Nfe.Services
{
	public class NfeEventoCancelamentoRetorno 
	{
		public bool Autorizado { get; set; }
		public bool ForaPrazo { get; set; }
		public string CodigoStatus { get; set; }
		public string Motivo { get; set; }
		public string CodigoRespostaCancelamento { get; set; }
		public string DescricaoRespostaCancelamento { get; set; }
		public string NumProtocolo { get; set; }
		public string EmailDestinatario { get; set; }
		public string ArquivoXml { get; set; }
		public string DataHora { get; set; }

	}
}
