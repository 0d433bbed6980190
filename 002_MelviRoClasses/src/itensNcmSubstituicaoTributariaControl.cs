/*
 * Manages the rows of ItensNcmSubstituicaoTributaria, each pairing an NCM code with a state ID and
 * holding two rates. Writes go through Conexao with the column list from PreencheParametros, and
 * Atualizar and Excluir select the row by STID alone. Reads build the SQL text directly, passing
 * the NCM through EscaparTexto before it is placed between quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class itensNcmSubstituicaoTributariaControl
    {
        #region Sql Padrãos

        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = "SELECT * FROM ItensNcmSubstituicaoTributaria";

        #endregion

        public Boolean Inserir(itensNcmSubstituicaoTributariaInfo paramObjInfo)
        {
            return objConexao.Inserir("ItensNcmSubstituicaoTributaria", this.PreencheParametros(paramObjInfo));
        }

        public Boolean Atualizar(itensNcmSubstituicaoTributariaInfo paramObjInfo)
        {
            return objConexao.Atualizar("ItensNcmSubstituicaoTributaria", this.PreencheParametros(paramObjInfo), this.PreencheParametrosCondicionais(paramObjInfo));
        }

        public DataTable PesquisarResgistro(string paramNCM, int paramEstadoID)
        {
            DataTable dados = new DataTable();

            // Finds the entry for one NCM and state; the NCM goes inside quotes and the state ID
            // goes in as a bare number.
            dados = objConexao.Consultar(string.Format("{0} WHERE STNcm = '{1}' AND STEstadoID = {2} ", sqlDefault, EscaparTexto(paramNCM), paramEstadoID));

            return dados;
        }

        public DataTable PesquisarDadosDataSource(string paramNCM)
        {
            DataTable dados = new DataTable();

            // The LEFT JOIN adds each row's state name and keeps entries whose STEstadoID matches
            // no state, with EstadoNome empty. When paramNCM is null or empty, the WHERE part is
            // left out of the format string, so the escaped argument is ignored. Every entry is
            // then returned, sorted by NCM and then by state name.
            dados = objConexao.Consultar(string.Format("SELECT STID, STNcm, STEstadoID, E.Nome AS EstadoNome, STAliquotaInternaDestinatario, STIva FROM " +
                "ItensNcmSubstituicaoTributaria ST " +
                "LEFT JOIN Estados E ON ST.STEstadoID = E.Codigo " +
                (!string.IsNullOrEmpty(paramNCM) ? " WHERE ST.STNcm = '{0}'" : string.Empty) +
                " ORDER BY STNcm, Nome",
                 EscaparTexto(paramNCM)));

            return dados;
        }

        public Boolean Excluir(itensNcmSubstituicaoTributariaInfo paramObjID)
        {
            return objConexao.Apagar("ItensNcmSubstituicaoTributaria", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the text can sit inside a quoted SQL literal;
        /// for example, O'X becomes O''X. A null input is returned as null.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            if (texto == null)
                return null;

            return texto.Replace("\\", "\\\\").Replace("'", "''");
        }

        private List<SqlParametros> PreencheParametros(itensNcmSubstituicaoTributariaInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("STNcm", paramObjInfo.STNcm));
            parametros.Add(new SqlParametros("STEstadoID", paramObjInfo.STEstadoID));
            parametros.Add(new SqlParametros("STAliquotaInternaDestinatario", paramObjInfo.STAliquotaInternaDestinatario));
            parametros.Add(new SqlParametros("STIva", paramObjInfo.STIva));

            return parametros;
        }

        private List<SqlParametros> PreencheParametrosCondicionais(itensNcmSubstituicaoTributariaInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("STID", paramObjInfo.STID));

            return parametros;
        }
    }
}
