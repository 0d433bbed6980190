/*
 * Carries one item row to and from itensControl, which sends all thirteen properties as columns on
 * insert and update and matches updates and deletes on ItemEmpresaID plus ItemID.
 */
namespace MelviRo.Classes
{
    // Implementação da classe info.
    #region 
    public class itensInfo
    {
        // Declaração dos métodos Get e Set.         
        #region ATRIBUTOS

        public int ItemID { get; set; }
        public string ItemDescricao { get; set; }
        public int ItemGrupoID { get; set; }
        public int ItemUnidadeID { get; set; }
        public string ItemCodigoBarras { get; set; }
        public decimal ItemPrecoCusto { get; set; }
        public string ItemNCM { get; set; }
        public decimal ItemPeso { get; set; }
        /// <summary>
        /// The item list query shows 1 as 'Produto' and 2 as 'Serviço'; other values show no text.
        /// </summary>
        public int ItemTipo { get; set; }
        public string ItemObservacao { get; set; }
        public bool ItemSituacao { get; set; }
        public int ItemEmpresaID { get; set; }
        public string ItemCodigoFornecedor { get; set; }
        #endregion
    }
    #endregion
}
