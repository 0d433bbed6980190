/*
 * Holds one carrier row for transportadorasControl. Every property except TransportadoraID is
 * copied into the insert and update parameter list under a column of the same name, while
 * TransportadoraID serves only as the update and delete condition. TransportadoraSituacao is
 * written as 1 or 0.
 */
namespace MelviRo.Classes
{
    // Implementação da classe info.
    #region 
    public class transportadorasInfo
    {
        // Declaração dos métodos Get e Set.         
        #region ATRIBUTOS
        public int TransportadoraID { get; set; }
        public int TransportadoraEmpresaID { get; set; }
        public string TransportadoraNomeRazaoSocial { get; set; }
        public string TransportadoraNomeFantasiaApelido { get; set; }
        public string TransportadoraCPFCNPJ { get; set; }
        public string TransportadoraRGIE { get; set; }
        /// <summary>
        /// Queries join this value to Cidades.Codigo; an ID with no matching city leaves the city
        /// text empty.
        /// </summary>
        public int TransportadoraCidadeID { get; set; }
        public string TransportadoraFonePrincipal { get; set; }
        public string TransportadoraFoneSecundario { get; set; }
        public string TransportadoraFoneTerciario { get; set; }
        public string TransportadoraCEP { get; set; }
        public string TransportadoraEndereco { get; set; }
        public string TransportadoraNumero { get; set; }
        public string TransportadoraBairro { get; set; }
        public string TransportadoraPlaca { get; set; }
        public string TransportadoraEmail { get; set; }
        public string TransportadoraContato { get; set; }
        public string TransportadoraComplemento { get; set; }
        public string TransportadoraObservacao { get; set; }
        public bool TransportadoraSituacao { get; set; }
        #endregion
    }
    #endregion
}
