namespace MelviRo.Classes
{
    // Implementação da classe info.
    #region 
    public class tabelasPrecosInfo
    {
        // Declaração dos métodos Get e Set.         
        #region ATRIBUTOS
        public int TabelaID { get; set; }
        public string TabelaDescricao { get; set; }
        /// <summary>
        /// This is stored as 1 or 0 in TabelaSituacao.
        /// </summary>
        public bool TabelaSituacao { get; set; }
        public int TabelaEmpresaID { get; set; }
        #endregion
    }
    #endregion
}
