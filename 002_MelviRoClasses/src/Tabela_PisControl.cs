/*
 * For one PisTipo value, returns PIS CST rows as PisCst plus a Pis text column built as code, " -
 * ", description.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class tabela_PisControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault =
            "SELECT * FROM Tabela_Pis";

        public DataTable PesquisarPis(int paramTipo)
        {
            DataTable dt = new DataTable();
            dt = objConexao.Consultar(string.Format("SELECT PisCst, CStr((PisCst & ' - ' & PisDescricao)) AS Pis FROM Tabela_Pis WHERE PisTipo = "+ paramTipo));
            return dt;
        }
    }
}
