/*
 * Returns every ICMS origin row, unfiltered, as OrigemID plus an Origem text column built as ID, "
 * - ", description.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class tabela_OrigemIcmsControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault =
            "SELECT * FROM Tabela_OrigemIcms";

        public DataTable PesquisarOrigens()
        {
            DataTable dt = new DataTable();
            dt = objConexao.Consultar(string.Format("SELECT OrigemID, CStr( (OrigemID & ' - ' & OrigemDescricao)) AS Origem FROM Tabela_OrigemIcms "));
            return dt;
        }
    }
}
