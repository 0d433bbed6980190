namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Protocol of one invoice of a processed batch; ArquivoXml is set when the invoice-plus-protocol
    /// file was written.
    /// </summary>
    public class NfeLoteProtocolo
    {
        public bool AutorizadoUso { get; set; }
        public bool UsoDenegado { get; set; }
        public bool ForaPrazo { get; set; }
        public string Chave { get; set; }
        public string NumProtocolo { get; set; }
        public string CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public string DataHora { get; set; }
        public string ArquivoXml { get; set; }
    }
}
