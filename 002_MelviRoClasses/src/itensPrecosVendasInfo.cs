namespace MelviRo.Classes
{
    // Implementação da classe info.
    #region 
    public class itensPrecosVendasInfo
    {
        // Declaração dos métodos Get e Set.         
        #region ATRIBUTOS

        public int PrecoEmpresaID { get; set; }
        public int PrecoItemID { get; set; }
        public int PrecoTabelaID { get; set; }
        /// <summary>
        /// The percentage and PrecoVenda are stored independently, and neither is computed from the
        /// other.
        /// </summary>
        public decimal PrecoPercentualLucro { get; set; }
        public decimal PrecoVenda { get; set; }
        #endregion
    }
    #endregion
}
