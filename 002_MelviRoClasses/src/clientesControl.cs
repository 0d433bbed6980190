using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela Clientes
    /// </summary>
    public class clientesControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        private string sqlDefault = "SELECT C.ClienteID, C.ClienteEmpresaID, C.ClienteNomeRazaoSocial, C.ClienteFantasiaApelido, C.ClienteFonePrincipal, C.ClienteFoneSecundario, C.ClienteFoneTerciario, C.ClienteContato, C.ClienteCep, C.ClienteEndereco, C.ClienteNumero, C.ClienteComplemento, C.ClienteBairro, C.ClienteCidadeID, CONCAT(CI.Nome, ' - ', E.Sigla) AS ClienteCidade, C.ClienteCPFCNPJ, C.ClienteRGIE, C.ClienteObservacao, C.ClienteSituacao, C.ClienteTipoContribuinteIcms, C.ClienteConsumidorFinal " +
                                    "FROM ((Clientes C " +
                                    "LEFT JOIN Cidades CI ON C.ClienteCidadeID = CI.Codigo) " +
                                    "LEFT JOIN Estados E ON CI.EstadoID = E.Codigo) ";

        #region Funções da Application

        /// <summary>
        /// Metodo que le os dados que estão na classe clientesInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto clientesInfo parametrizado</param>
        public bool Inserir(clientesInfo paramObjInfo)
        {
            return objConexao.Inserir("Clientes", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Metodo que Exclui do Banco de Dados os dados de um cliente referente ao codigo passado como parametro
        /// </summary>
        /// <param name="paramObjID">Objeto clientesInfo parametrizado</param>
        public bool Excluir(clientesInfo paramObjID)
        {
            return objConexao.Apagar("Clientes", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Lê os registros que estão na classe clientesInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto clientesInfo parametrizado</param>        
        public bool Atualizar(clientesInfo paramObjInfo)
        {
            return objConexao.Atualizar("Clientes", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Metodo que traz um DataTable com os campos ClienteID, ClienteNomeRazaoSocial, ClienteFantasiaApelido, ClienteCPFCNPJ, ClienteFonePrincipal, ClienteEndereco, Cidade, ClienteSituacao
        /// </summary>
        /// <param name="paramEmpresaID">ID da Empresa</param>
        /// <param name="paramSomenteAtivos">true lista só os clientes ativos (ClienteSituacao = 1)</param>
        public DataTable PesquisarClientesDataSource(int paramEmpresaID, bool paramSomenteAtivos)
        {
            string isSql = "SELECT C.ClienteID, C.ClienteNomeRazaoSocial, C.ClienteFantasiaApelido, C.ClienteCPFCNPJ, C.ClienteFonePrincipal, C.ClienteEndereco, CONCAT(CI.Nome, ' - ', E.Sigla) AS Cidade, C.ClienteSituacao " +
                           "FROM (Clientes C " +
                           "LEFT JOIN Cidades CI ON C.ClienteCidadeID = CI.Codigo) " +
                           "LEFT JOIN Estados E ON CI.EstadoID = E.Codigo";

            return objConexao.Consultar(isSql + " WHERE " + (paramSomenteAtivos ? "C.ClienteSituacao = 1 AND " : string.Empty) + "C.ClienteEmpresaID = @EmpresaID",
                             new SqlParametros("@EmpresaID", paramEmpresaID));
        }

        /// <summary>
        /// Metodo retorna um DataTable com todos os campos do cliente selecionado, mais ClienteCidade ("Cidade - UF")
        /// </summary> 
        /// <returns>DataTable com os campos da tabela Clientes</returns>
        public DataTable PesquisarClientePorCodigo(int paramClienteID)
        {
            return objConexao.Consultar(sqlDefault + "WHERE C.ClienteID = @ClienteID", new SqlParametros("@ClienteID", paramClienteID));
        }

        /// <summary>
        /// Retorna o ultimo ID da tabela Clientes se nao tiver registros irá retornar o numero 1
        /// </summary>
        /// <returns>Retorna o último Id do campo ClienteID da tabela Clientes </returns>
        public int PesquisarUltimoID()
        {
            DataTable isDataTable = objConexao.Consultar("SELECT MAX(ClienteID) AS ClienteID FROM Clientes");
            if (isDataTable.Rows.Count > 0 && isDataTable != null)
                return !string.IsNullOrEmpty(isDataTable.Rows[0]["ClienteID"].ToString()) ? Convert.ToInt32(isDataTable.Rows[0]["ClienteID"]) : 1;
            else
                return 1;
        }

        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de clientesInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto clientesInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(clientesInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();
            isParametros.Add(new SqlParametros("ClienteEmpresaID", paramObjInfo.ClienteEmpresaID));
            isParametros.Add(new SqlParametros("ClienteNomeRazaoSocial", paramObjInfo.ClienteNomeRazaoSocial));
            isParametros.Add(new SqlParametros("ClienteFantasiaApelido", paramObjInfo.ClienteFantasiaApelido));
            isParametros.Add(new SqlParametros("ClienteFonePrincipal", paramObjInfo.ClienteFonePrincipal));
            isParametros.Add(new SqlParametros("ClienteFoneSecundario", paramObjInfo.ClienteFoneSecundario));
            isParametros.Add(new SqlParametros("ClienteFoneTerciario", paramObjInfo.ClienteFoneTerciario));
            isParametros.Add(new SqlParametros("ClienteContato", paramObjInfo.ClienteContato));
            isParametros.Add(new SqlParametros("ClienteCep", paramObjInfo.ClienteCep));
            isParametros.Add(new SqlParametros("ClienteEndereco", paramObjInfo.ClienteEndereco));
            isParametros.Add(new SqlParametros("ClienteNumero", paramObjInfo.ClienteNumero));
            isParametros.Add(new SqlParametros("ClienteComplemento", paramObjInfo.ClienteComplemento));
            isParametros.Add(new SqlParametros("ClienteBairro", paramObjInfo.ClienteBairro));
            isParametros.Add(new SqlParametros("ClienteCidadeID", paramObjInfo.ClienteCidadeID));
            isParametros.Add(new SqlParametros("ClienteCPFCNPJ", paramObjInfo.ClienteCPFCNPJ));
            isParametros.Add(new SqlParametros("ClienteRGIE", paramObjInfo.ClienteRGIE));
            isParametros.Add(new SqlParametros("ClienteObservacao", paramObjInfo.ClienteObservacao));
            isParametros.Add(new SqlParametros("ClienteSituacao", paramObjInfo.ClienteSituacao.Equals(true) ? 1 : 0));
            isParametros.Add(new SqlParametros("ClienteTipoContribuinteIcms", paramObjInfo.ClienteTipoContribuinteIcms));
            isParametros.Add(new SqlParametros("ClienteConsumidorFinal", paramObjInfo.ClienteConsumidorFinal.Equals(true) ? 1 : 0));

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de clientesInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto clientesInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(clientesInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();
            isParametros.Add(new SqlParametros("ClienteID", paramObjInfo.ClienteID));

            return isParametros;
        }

        #endregion
    }
}
