/*
 * For one CofinsTipo value, returns COFINS CST rows as CofinsCst plus a Cofins text column built
 * as code, " - ", description.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class tabela_CofinsControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault =
            "SELECT * FROM Tabela_Cofins";

        public DataTable PesquisarCofins(int paramTipo)
        {
            DataTable dt = new DataTable();
            dt = objConexao.Consultar(string.Format("SELECT CofinsCst, CStr((CofinsCst & ' - ' & CofinsDescricao)) AS Cofins FROM Tabela_Cofins WHERE CofinsTipo = " + paramTipo));
            return dt;
        }

    }
}
