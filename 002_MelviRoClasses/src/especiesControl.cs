using System.Collections.Generic;
using System.Data; 

namespace MelviRo.Classes
{
    // Implementação da classe control.
    #region 
    public class especiesControl
    {
        // Declaração do objeto conexão.
        Conexao objConexao = new Conexao("AlbeLixConnection");

        #region SQL DEFAULT
        /// <summary>
        /// SQL do SELECT contendo todos os campos da tabela no banco de dados.
        /// </summary>
        string sqlDefault = @"SELECT * FROM Especies";
        #endregion

        #region MÉTODO INSERIR
        /// <summary>
        /// Método responsável em inserir um novo objeto no banco de dados.
        /// </summary>
        public bool Inserir(especiesInfo paramObjInfo)
        {
            // EspecieID is not in the column list, so the key comes from the database.
            return objConexao.Inserir("Especies", PreencheParametros(paramObjInfo));
        }
        #endregion

        #region MÉTODO ATUALIZAR
        /// <summary>
        /// Método responsável em atualizar um objeto no banco de dados.
        /// </summary>
        public bool Atualizar(especiesInfo paramObjInfo)
        {
            return objConexao.Atualizar("Especies",
                                        PreencheParametros(paramObjInfo),
                                        PreencheParametrosCondicionais(paramObjInfo));
        }
        #endregion

        #region MÉTODO EXCLUIR
        /// <summary>
        /// Método responsável em excluir um objeto no banco de dados.
        /// </summary>
        public bool Excluir(especiesInfo paramObjID)
        {
            // Deletion is keyed on EspecieID alone, so the company is not checked.
            return objConexao.Apagar("Especies",
                                     PreencheParametrosCondicionais(paramObjID));
        }
        #endregion

        #region MÉTODO PESQUISAR ATIVAS
        /// <summary>
        /// Método responsável em pesquisar espécies comparando ativas. e empresa. e retornar todos os dados em um DataTable.
        /// </summary> 
        public DataTable PesquisarEspeciesAtivas(int paramSituacao, int paramEmpresaID)
        {
            DataTable objResultado = new DataTable();

            // paramSituacao is compared as an integer, so pass 1 or 0 to match how
            // PreencheParametros stores the boolean.
            objResultado = objConexao.Consultar(string.Format("SELECT E.EspecieID, E.EspecieDescricao " +
                                                              "FROM Especies E WHERE E.EspecieSituacao = {0} AND E.EspecieEmpresaID = {1} ", paramSituacao, paramEmpresaID
                                                              ));
            return objResultado;
        }
        #endregion

        #region MÉTODO PESQUISAR DATASOURCE
        /// <summary>
        /// Método responsável em pesquisar espécies e retornar todos os dados em um DataTable.
        /// </summary> 
        public DataTable PesquisarEspeciesDataSource(int paramEmpresaID)
        {
            DataTable objResultado = new DataTable();

            // Only the species of the given company are listed.
            objResultado = objConexao.Consultar(string.Format("SELECT E.EspecieID, E.EspecieDescricao " +
                                                              "FROM Especies E WHERE E.EspecieEmpresaID = {0} ", paramEmpresaID
                                                              ));
            return objResultado;
        }
        #endregion
        
        #region MÉTODO PESQUISAR POR CÓDIGO
        /// <summary>
        /// Método responsável em pesquisar um único objeto buscando o código no banco de dados.
        /// </summary> 
        public DataTable PesquisarEspeciePorCodigo(int paramEspecieID)
        {
            DataTable objResultado = new DataTable();

            // Searches by key only and returns every column of Especies.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE EspecieID = {1} ", sqlDefault, paramEspecieID));

            return objResultado;
        }
        #endregion

        #region MÉTODOS AUXILIÁRES

        #region PREENCHE PARAMETROS
        /// <summary>
        /// Método responsável em preencher os parâmetros retornando uma lista de SLQParametros.  
        /// </summary> 
        private List<SqlParametros> PreencheParametros(especiesInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            objLstParametros.Add(new SqlParametros("EspecieDescricao", paramObjInfo.EspecieDescricao));
            // The boolean is stored as 1 or 0 to match the integer filter in
            // PesquisarEspeciesAtivas.
            objLstParametros.Add(new SqlParametros("EspecieSituacao", paramObjInfo.EspecieSituacao.Equals(true) ? 1 : 0));
            objLstParametros.Add(new SqlParametros("EspecieEmpresaID", paramObjInfo.EspecieEmpresaID));

            return objLstParametros;
        }

        /// <summary>
        /// Método responsável em preencher parâmetros condicionais buscando as informações que serão alteradas ou excluídas.
        /// </summary> 
        private List<SqlParametros> PreencheParametrosCondicionais(especiesInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            // Update and delete use the ID alone, which is not in the SET list.
            objLstParametros.Add(new SqlParametros("EspecieID", paramObjInfo.EspecieID));

            return objLstParametros;
        }
        #endregion
        #endregion
    }
    #endregion
}
