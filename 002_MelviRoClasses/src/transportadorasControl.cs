/*
 * Reads and writes rows of the Transportadoras table through a Conexao object. Inserir, Atualizar
 * and Excluir pass Conexao the table name and lists of SqlParametros built from a
 * transportadorasInfo, so those two helpers decide which columns are written and which row is
 * matched. Atualizar and Excluir match on TransportadoraID alone. The two lookups build SQL text
 * by joining integer arguments onto a SELECT that left-joins Cidades and Estados, so the city is
 * shown as its name and state abbreviation.
 */
using System.Collections.Generic;
using System.Data; 

namespace MelviRo.Classes
{
    // Implementação da classe control.
    #region 
    public class transportadorasControl
    {
        // Declaração do objeto conexão.
        Conexao objConexao = new Conexao("AlbeLixConnection");

        #region SQL DEFAULT
        /// <summary>
        /// SQL do SELECT contendo todos os campos da tabela no banco de dados.
        /// </summary>
        string sqlDefault = @"SELECT T.TransportadoraID, T.TransportadoraEmpresaID, " +
                                    " T.TransportadoraNomeRazaoSocial, T.TransportadoraNomeFantasiaApelido, " +
                                    " T.TransportadoraCPFCNPJ, T.TransportadoraRGIE, T.TransportadoraCidadeID, " +
                                    " (CI.Nome + ' - ' + E.Sigla) AS TransportadoraCidade, " +
                                    " T.TransportadoraFonePrincipal, T.TransportadoraFoneSecundario, T.TransportadoraFoneTerciario, " +
                                    " T.TransportadoraCEP, T.TransportadoraEndereco, T.TransportadoraNumero, T.TransportadoraBairro, " +
                                    " T.TransportadoraPlaca, T.TransportadoraEmail, T.TransportadoraContato, T.TransportadoraComplemento, " +
                                    " T.TransportadoraObservacao, T.TransportadoraSituacao " +
                              " FROM ((Transportadoras T LEFT JOIN Cidades CI ON T.TransportadoraCidadeID = CI.Codigo)" +
                                    " LEFT JOIN Estados E ON CI.EstadoID = E.Codigo) ";
        #endregion

        #region MÉTODO INSERIR
        /// <summary>
        /// Método responsável em inserir um novo objeto no banco de dados.
        /// </summary>
        public bool Inserir(transportadorasInfo paramObjInfo)
        {
            // TransportadoraID is not in the parameter list, so the value set on paramObjInfo is
            // not written by an insert.
            return objConexao.Inserir("Transportadoras", PreencheParametros(paramObjInfo));
        }
        #endregion

        #region MÉTODO EXCLUIR
        /// <summary>
        /// Método responsável em excluir um objeto no banco de dados.
        /// </summary>
        public bool Excluir(transportadorasInfo paramObjID)
        {
            // Only TransportadoraID is read from paramObjID; the company is not part of the
            // condition.
            return objConexao.Apagar("Transportadoras",
                                     PreencheParametrosCondicionais(paramObjID));
        }
        #endregion

        #region MÉTODO ATUALIZAR
        /// <summary>
        /// Método responsável em atualizar um objeto no banco de dados.
        /// </summary>
        public bool Atualizar(transportadorasInfo paramObjInfo)
        {
            // Every column from PreencheParametros is sent, so null strings or default values left
            // on paramObjInfo are sent as they are for the row whose TransportadoraID matches.
            return objConexao.Atualizar("Transportadoras",
                                        PreencheParametros(paramObjInfo),
                                        PreencheParametrosCondicionais(paramObjInfo));
        }
        #endregion

        #region MÉTODO PESQUISAR DATASOURCE
        /// <summary>
        /// Método responsável em pesquisar transportadoras da empresa e retornar os dados em um DataTable.
        /// </summary> 
        public DataTable PesquisarTransportadorasDataSource(int paramEmpresaID)
        {
            // This narrower list names the city column Cidade, while sqlDefault names it
            // TransportadoraCidade, so code reading the two results must use the matching name.
            string sqlTransportadoras = "SELECT T.TransportadoraID, T.TransportadoraNomeRazaoSocial, T.TransportadoraNomeFantasiaApelido, " +
                                               "T.TransportadoraCPFCNPJ, T.TransportadoraFonePrincipal, T.TransportadoraEndereco, " +
                                               "(CI.Nome + ' - ' + E.Sigla) AS Cidade " +
                                          "From (Transportadoras T LEFT JOIN Cidades CI ON T.TransportadoraCidadeID = CI.Codigo) " +
                                               "LEFT JOIN Estados E ON CI.EstadoID = E.Codigo";
            DataTable objResultado = new DataTable();

            // The leading space in " WHERE" is needed because the query text ends right after
            // E.Codigo; without it the SQL would read "E.CodigoWHERE".
            objResultado = objConexao.Consultar(sqlTransportadoras + " WHERE T.TransportadoraEmpresaID = " + paramEmpresaID);
            return objResultado;
        }
        #endregion

        #region MÉTODO PESQUISAR POR CÓDIGO
        /// <summary>
        /// Método responsável em pesquisar um único objeto buscando o código no banco de dados.
        /// </summary> 
        public DataTable PesquisarTransportadoraPorCodigo(int paramTransportadoraID)
        {
            DataTable objResultado = new DataTable();

            // The filter uses only the ID, not the company, so a carrier of any company with that
            // ID is returned; when nothing matches the table is empty, so callers need to check
            // Rows.Count.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE T.TransportadoraID = {1} ", sqlDefault, paramTransportadoraID));

            return objResultado;
        }
        #endregion
         
        #region MÉTODOS AUXILIÁRES

        #region PREENCHE PARAMETROS
        /// <summary>
        /// Método responsável em preencher os parâmetros retornando uma lista de SLQParametros.  
        /// </summary> 
        private List<SqlParametros> PreencheParametros(transportadorasInfo paramObjInfo)
        {
            // Each name is a Transportadoras column name; TransportadoraID is left out, so Inserir
            // never sets it and Atualizar never changes it.
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            // The company ID is sent on updates too, so an info object with a different
            // TransportadoraEmpresaID moves the row to that company.
            objLstParametros.Add(new SqlParametros("TransportadoraEmpresaID", paramObjInfo.TransportadoraEmpresaID));
            objLstParametros.Add(new SqlParametros("TransportadoraNomeRazaoSocial", paramObjInfo.TransportadoraNomeRazaoSocial));
            objLstParametros.Add(new SqlParametros("TransportadoraNomeFantasiaApelido", paramObjInfo.TransportadoraNomeFantasiaApelido));
            objLstParametros.Add(new SqlParametros("TransportadoraCPFCNPJ", paramObjInfo.TransportadoraCPFCNPJ));
            objLstParametros.Add(new SqlParametros("TransportadoraRGIE", paramObjInfo.TransportadoraRGIE));
            objLstParametros.Add(new SqlParametros("TransportadoraCidadeID", paramObjInfo.TransportadoraCidadeID));
            objLstParametros.Add(new SqlParametros("TransportadoraFonePrincipal", paramObjInfo.TransportadoraFonePrincipal));
            objLstParametros.Add(new SqlParametros("TransportadoraFoneSecundario", paramObjInfo.TransportadoraFoneSecundario));
            objLstParametros.Add(new SqlParametros("TransportadoraFoneTerciario", paramObjInfo.TransportadoraFoneTerciario));
            objLstParametros.Add(new SqlParametros("TransportadoraCEP", paramObjInfo.TransportadoraCEP));
            objLstParametros.Add(new SqlParametros("TransportadoraEndereco", paramObjInfo.TransportadoraEndereco));
            objLstParametros.Add(new SqlParametros("TransportadoraNumero", paramObjInfo.TransportadoraNumero));
            objLstParametros.Add(new SqlParametros("TransportadoraBairro", paramObjInfo.TransportadoraBairro));
            objLstParametros.Add(new SqlParametros("TransportadoraPlaca", paramObjInfo.TransportadoraPlaca));
            objLstParametros.Add(new SqlParametros("TransportadoraEmail", paramObjInfo.TransportadoraEmail));
            objLstParametros.Add(new SqlParametros("TransportadoraContato", paramObjInfo.TransportadoraContato));
            objLstParametros.Add(new SqlParametros("TransportadoraComplemento", paramObjInfo.TransportadoraComplemento));
            objLstParametros.Add(new SqlParametros("TransportadoraObservacao", paramObjInfo.TransportadoraObservacao));
            // The bool is turned into an integer, true giving 1 and false giving 0, because the
            // column receives 1 or 0 rather than a bool.
            objLstParametros.Add(new SqlParametros("TransportadoraSituacao", paramObjInfo.TransportadoraSituacao.Equals(true) ? 1 : 0));

            return objLstParametros;
        }

        /// <summary>
        /// Método responsável em preencher parâmetros condicionais buscando as informações que serão alteradas ou excluídas.
        /// </summary> 
        private List<SqlParametros> PreencheParametrosCondicionais(transportadorasInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            // The single condition for Atualizar and Excluir; an info object whose
            // TransportadoraID was never set carries 0 and so matches only a row with ID 0.
            objLstParametros.Add(new SqlParametros("TransportadoraID", paramObjInfo.TransportadoraID));

            return objLstParametros;
        }
        #endregion

        #endregion
    }
    #endregion
}
