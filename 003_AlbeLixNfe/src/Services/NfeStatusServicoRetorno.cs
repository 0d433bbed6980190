namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Status of the authority's service, kept as the strings it returned.
    /// </summary>
    public class NfeStatusServicoRetorno
    {
        public string CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public string DataHora { get; set; }
    }
}
