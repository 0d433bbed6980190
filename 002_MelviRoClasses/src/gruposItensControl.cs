using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela GruposItens
    /// </summary>
    public class gruposItensControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        /// <summary>
        /// Has no WHERE clause, so callers append one.
        /// </summary>
        private string sqlDefault = "SELECT * FROM GruposItens";

        #region Funções da Application

        /// <summary>
        /// Metodo que le os dados que estão na classe gruposItensInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto gruposItensInfo parametrizado</param>
        public bool Inserir(gruposItensInfo paramObjInfo)
        {
            return objConexao.Inserir("GruposItens", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Lê os registros que estão na classe gruposItensInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto gruposItensInfo parametrizado</param>
        public bool Atualizar(gruposItensInfo paramObjInfo)
        {
            // Overwrites description, situation and company on the row with this GrupoID.
            return objConexao.Atualizar("GruposItens", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }
        
        /// <summary>
        /// Metodo que Exclui do Banco de Dados os dados de um Grupo de Itens referente ao codigo passado como parametro
        /// </summary>
        /// <param name="paramObjID">Objeto gruposItensInfo parametrizado</param>
        public bool Excluir(gruposItensInfo paramObjID)
        {
            // Deletes by GrupoID only.
            return objConexao.Apagar("GruposItens", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Metodo que traz um DataTable com os campos GrupoID, GrupoDescricao
        /// </summary>
        /// <param name="paramEmpresaID">ID da Empresa</param>
        public DataTable PesquisarGruposDataSource(int paramEmpresaID)
        {
            // Returns groups of any GrupoSituacao. Only the company filters the result.
            DataTable isDataTable = objConexao.Consultar(string.Format("SELECT G.GrupoID, G.GrupoDescricao FROM GruposItens G WHERE G.GrupoEmpresaID = {0}", paramEmpresaID));
            return isDataTable;
        }

        /// <summary>
        /// Metodo retorna um registro dos campos do grupo selecionado
        /// </summary>        
        /// <returns>DataTable com os campos da tabela GruposItens </returns>  
        public DataTable PesquisarGrupoPorCodigo(int paramGrupoID)
        {
            // Not filtered by company.
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE GrupoID = {1} ", sqlDefault, paramGrupoID));
            return isDataTable;
        }

        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de gruposItensInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto gruposItensInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(gruposItensInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();
            isParametros.Add(new SqlParametros("GrupoDescricao", paramObjInfo.GrupoDescricao));
            // Stored as 1 or 0.
            isParametros.Add(new SqlParametros("GrupoSituacao", paramObjInfo.GrupoSituacao.Equals(true) ? 1 : 0));
            isParametros.Add(new SqlParametros("GrupoEmpresaID", paramObjInfo.GrupoEmpresaID));

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de gruposItensInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto gruposItensInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(gruposItensInfo paramObjInfo)
        {
            
            List<SqlParametros> isParametros = new List<SqlParametros>();
            // GrupoID is the sole condition for both update and delete.
            isParametros.Add(new SqlParametros("GrupoID", paramObjInfo.GrupoID));            

            return isParametros;
        }

        #endregion
    }

    
}
