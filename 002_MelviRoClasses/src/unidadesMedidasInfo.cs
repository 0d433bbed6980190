/*
 * One measurement unit row: id, description and a status flag stored as 1 or 0.
 */
namespace MelviRo.Classes
{
	public class unidadesMedidasInfo
	{
		public int UnidadeID { get; set; }
		public string UnidadeDescricao { get; set; }
		public bool UnidadeSituacao { get; set; }
	}
}
