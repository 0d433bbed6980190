/*
 * Holds one GruposItens row; GrupoID is only the key, GrupoSituacao is stored as 1 or 0.
 */
namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela GruposItens
    /// </summary>
    public class gruposItensInfo
    {
        public int GrupoID { get; set; }
        public string GrupoDescricao { get; set; }
        public bool GrupoSituacao { get; set; }
        public int GrupoEmpresaID { get; set; }
    }
    
}
