/*
 * For one IcmsTipo value, returns ICMS CST/CSOSN rows as IcmsCstCsosn plus an Icms text column
 * built as code, " - ", description.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class tabela_IcmsControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault =
            "SELECT * FROM Tabela_Icms";

        public DataTable PesquisarPorTipo(int paramTipo)
        {
            DataTable dt = new DataTable();
            dt = objConexao.Consultar(string.Format("SELECT IcmsCstCsosn, CStr((IcmsCstCsosn & ' - ' & IcmsDescricao)) AS Icms FROM Tabela_Icms WHERE IcmsTipo = " + paramTipo));
            return dt;
        }

    }
}
