using System.Collections.Generic;

namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Summary of a batch check by receipt; NfeProt holds one entry per invoice protocol returned.
    /// </summary>
    public class NfeRetAutorizacaoRetorno
    {
        public bool LoteProcessado { get; set; }
        public bool LoteEmProcessamento { get; set; }
        public bool LoteNaoLocalizado { get; set; }
        public string CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public string CodigoMsgSefaz { get; set; }
        public string MsgSefaz { get; set; }
        public List<NfeLoteProtocolo> NfeProt { get; set; }
    }
}
