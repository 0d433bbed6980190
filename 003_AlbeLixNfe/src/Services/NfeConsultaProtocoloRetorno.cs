/*
 * Holds a status query's result; Protocolo and DataHora stay null when the reply carries no
 * protocol.
 */
namespace AlbeLix.Nfe.Services
{
	public class NfeConsultaProtocoloRetorno 
	{
		public string CodigoStatus { get; set; }
		public string Motivo { get; set; }
		public string ChaveAcesso { get; set; }
		public string Protocolo { get; set; }
		public string DataHora { get; set; }

	}
}
