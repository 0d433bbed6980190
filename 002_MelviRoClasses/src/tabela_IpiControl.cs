/*
 * For one IpiTipo value, returns IPI CST rows as IpiCst plus an Ipi text column built as code, " -
 * ", description.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class tabela_IpiControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault =
            "SELECT * FROM Tabela_Ipi";

        public DataTable PesquisarIpi(int paramTipo)
        {
            DataTable dt = new DataTable();
            dt = objConexao.Consultar(string.Format("SELECT IpiCst, CStr((IpiCst & ' - ' & IpiDescricao)) AS Ipi FROM Tabela_Ipi WHERE IpiTipo = " + paramTipo));
            return dt;
        }
    }
}
