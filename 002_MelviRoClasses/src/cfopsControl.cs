/*
 * Reads and writes the Cfops table through a Conexao. Searches append filters on the first
 * character of Codigo to a shared SELECT * prefix. Inserts pass the column/value pairs built by
 * PreencheParametros to Conexao.Inserir. cfopsInfo carries one row's values.
 */
using MelviRo.Classes;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class cfopsControl
    {
        /// <summary>
        /// Built once per instance and used by every query and insert below.
        /// </summary>
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = "SELECT * FROM Cfops";

        public bool Inserir(cfopsInfo paramObjInfo)
        {
            return objConexao.Inserir("Cfops", PreencheParametros(paramObjInfo));
        }

        public DataTable PesquisarCFOP(string paramFiltroDescricao, string paramFiltroAplicacao, string paramTipo)
        {
            // With an empty filter, paramTipo picks the range: "E" keeps codes starting with 1 to
            // 3, "S" keeps codes starting with 5 to 7, and any other value returns everything.
            // paramTipo must not be null here, because Equals is called on it.
            if(string.IsNullOrEmpty(paramFiltroAplicacao)) {

                if (paramTipo.Equals("E"))
                    return objConexao.Consultar(string.Format(@"{0} WHERE MID(Codigo, 1, 1) IN (1, 2, 3) ORDER BY Codigo",
                    sqlDefault, paramFiltroDescricao));

                else if (paramTipo.Equals("S"))
                    return objConexao.Consultar(string.Format(@"{0} WHERE MID(Codigo, 1, 1) IN (5, 6, 7) ORDER BY Codigo",
                    sqlDefault, paramFiltroDescricao));
                else
                    return objConexao.Consultar(string.Format(@"{0} ORDER BY Codigo",
                    sqlDefault, paramFiltroDescricao));

            } else if(paramFiltroAplicacao.Length == 1) {

                // A single character is matched against the first digit of Codigo, so "5" returns
                // 5101, 5102 and so on.
                return objConexao.Consultar(string.Format(@"{0} WHERE MID(Codigo, 1, 1) LIKE '{2}' ORDER BY Codigo",
                sqlDefault, 
                paramFiltroDescricao, MySqlHelper.EscapeString(paramFiltroAplicacao)));

            } else {

                // Only the first two characters are used, and each is matched against Codigo's
                // first digit. "12" returns codes starting with 1 or 2, and a third character
                // would be ignored.
                return objConexao.Consultar(string.Format(@"{0} WHERE (MID(Codigo, 1, 1) LIKE '{2}' OR MID(Codigo, 1, 1) LIKE '{3}') ORDER BY Codigo",
                sqlDefault,
                paramFiltroDescricao,
                MySqlHelper.EscapeString(paramFiltroAplicacao[0].ToString()),
                MySqlHelper.EscapeString(paramFiltroAplicacao[1].ToString())));
            }
        }

        public DataTable PesquisarDTPorID(int paramID)
        {
            // The id is formatted as a quoted literal that must equal the whole Codigo value, so
            // 5102 matches only '5102'.
            return objConexao.Consultar(string.Format(@"{0} WHERE Codigo = '{1}'",
                sqlDefault,
                paramID));
        }

        /// <summary>
        /// Names must match the Cfops columns exactly; Conexao.Inserir receives them in this order.
        /// </summary>
        private List<SqlParametros> PreencheParametros(cfopsInfo paramObjInfo)
        {
            List<SqlParametros> campos = new List<SqlParametros>();
            campos.Add(new SqlParametros("Codigo", paramObjInfo.Codigo));
            campos.Add(new SqlParametros("Grupo", paramObjInfo.Grupo));
            campos.Add(new SqlParametros("Descricao", paramObjInfo.Descricao));
            campos.Add(new SqlParametros("Aplicacao", paramObjInfo.Aplicacao));
            return campos;
        }

        /// <summary>
        /// Codigo alone identifies one CFOP row as a key condition.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(cfopsInfo paramObjInfo)
        {
            List<SqlParametros> condicoes = new List<SqlParametros>();    
			condicoes.Add(new SqlParametros("Codigo", paramObjInfo.Codigo));        
            return condicoes;
        }
    }

    public class cfopsInfo
    {
        public string Codigo
        {
            get;
            set;
        }
        public int Grupo
        {
            get;
            set;
        }
        public string Descricao
        {
            get;
            set;
        }
        public string Aplicacao
        {
            get;
            set;
        }
    }
}
