/*
 * Result of a batch submission: status code, reason, receipt number, and LoteRecebido, which is
 * set when the status is 103.
 */
namespace AlbeLix.Nfe.Services
{
    public class NfeAutorizacaoRetorno
    {
        public bool LoteRecebido { get; set; }

        public string CodigoStatus { get; set; }

        public string Motivo { get; set; }

        public string NumeroRecibo { get; set; }
    }
}
