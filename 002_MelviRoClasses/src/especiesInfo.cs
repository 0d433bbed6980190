namespace MelviRo.Classes
{
    // Implementação da classe info.
    #region 
    public class especiesInfo
    {
        // Declaração dos métodos Get e Set.         
        #region ATRIBUTOS
        public int EspecieID { get; set; }
        public string EspecieDescricao { get; set; }
        /// <summary>
        /// This is saved as 1 or 0 in EspecieSituacao.
        /// </summary>
        public bool EspecieSituacao { get; set; }
        public int EspecieEmpresaID { get; set; }
        #endregion
    }
    #endregion
}
