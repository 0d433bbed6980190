using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela Fornecedores
    /// </summary>
    public class fornecedoresControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        /// <summary>
        /// The address city and the delivery city each join Cidades and Estados under their own
        /// aliases. The city text is Nome, a dash and Sigla, e.g. Campinas and SP give "Campinas -
        /// SP". LEFT joins keep suppliers whose city codes have no match.
        /// </summary>
        private string sqlDefault = "SELECT F.FornecedorID, F.FornecedorEmpresaID,  F.FornecedorNomeRazaoSocial, F.FornecedorFantasiaApelido, F.FornecedorFonePrincipal, F.FornecedorFoneSecundario, F.FornecedorFoneTerciario, F.FornecedorContato, F.FornecedorCep, F.FornecedorEndereco, F.FornecedorNumero, F.FornecedorComplemento, F.FornecedorBairro, F.FornecedorCidadeID, (CI.Nome + ' - ' + E.Sigla) AS FornecedorCidade, F.FornecedorCPFCNPJ, F.FornecedorRGIE, F.FornecedorObservacao, F.FornecedorEntregaCep, F.FornecedorEntregaEndereco, F.FornecedorEntregaNumero, F.FornecedorEntregaBairro, F.FornecedorEntregaCidadeID, (CIE.Nome + ' - ' + EE.Sigla) AS FornecedorCidadeEntrega, F.FornecedorSituacao, F.FornecedorTipoContribuinteIcms " +
                                    "FROM ((((Fornecedores F " +
                                    "LEFT JOIN Cidades CI ON F.FornecedorCidadeID = CI.Codigo) " +
                                    "LEFT JOIN Estados E ON CI.EstadoID = E.Codigo) " +
                                    "LEFT JOIN Cidades CIE ON F.FornecedorEntregaCidadeID = CIE.Codigo) " +
                                    "LEFT JOIN Estados EE ON CIE.EstadoID = EE.Codigo) ";

        #region Funções da Application

        /// <summary>
        /// Metodo que le os dados que estão na classe fornecedoresInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto fornecedoresInfo parametrizado</param>
        public bool Inserir(fornecedoresInfo paramObjInfo)
        {
            // FornecedorID is not sent. Every other mapped column is sent, zeros and nulls
            // included.
            return objConexao.Inserir("Fornecedores",PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Metodo que Exclui do Banco de Dados os dados de um fornecedor referente ao codigo passado como parametro
        /// </summary>
        /// <param name="paramObjID">Objeto fornecedoresInfo parametrizado</param>
        public bool Excluir(fornecedoresInfo paramObjID)
        {
            // Removes only the Fornecedores row. The supplier's Emails rows are removed by
            // emailsControl.ExcluirFornecedor.
            return objConexao.Apagar("Fornecedores", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Lê os registros que estão na classe fornecedoresInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto fornecedoresInfo parametrizado</param>        
        public bool Atualizar(fornecedoresInfo paramObjInfo)
        {
            // Overwrites all mapped columns, FornecedorEmpresaID included, on the row with this
            // FornecedorID.
            return objConexao.Atualizar("Fornecedores", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Metodo que traz um DataTable com os campos FornecedorID, FornecedorNomeRazaoSocial, FornecedorFantasiaApelido, FornecedorCPFCNPJ, FornecedorFonePrincipal, FornecedorEndereco, Cidade, FornecedorSituacao
        /// </summary>
        /// <param name="paramEmpresaID">ID da Empresa</param>
        public DataTable PesquisarFornecedoresDataSource(int paramEmpresaID, bool paramSomenteAtivos)
        {
            string isSql = "SELECT F.FornecedorID, F.FornecedorNomeRazaoSocial, F.FornecedorFantasiaApelido, F.FornecedorCPFCNPJ, F.FornecedorFonePrincipal, F.FornecedorEndereco, (CI.Nome + ' - ' + E.Sigla) AS Cidade, F.FornecedorSituacao " +
                           "From (Fornecedores F " +
                           "LEFT JOIN Cidades CI ON F.FornecedorCidadeID = CI.Codigo) " +
                           "LEFT JOIN Estados E ON CI.EstadoID = E.Codigo";
            DataTable isDataTable = new DataTable();

            // Always filtered by company. With paramSomenteAtivos and company 5, the tail is
            // "WHERE F.FornecedorSituacao = 1 AND  F.FornecedorEmpresaID = 5". Without it, the
            // tail is "WHERE  F.FornecedorEmpresaID = 5". Active means FornecedorSituacao is
            // stored as 1.
            isDataTable = objConexao.Consultar(isSql + " WHERE " + (paramSomenteAtivos ? "F.FornecedorSituacao = 1 AND " : string.Empty) + " F.FornecedorEmpresaID = " + paramEmpresaID + "");
            return isDataTable;
        }

        /// <summary>
        /// Metodo retorna um DataTable apenas com todas campos do Fornecedor selecionado
        /// </summary> 
        /// <returns>DataTable com os campos da tabela Fornecedores e endereços </returns>
        public DataTable PesquisarFornecedorPorCodigo(int paramFornecedorID)
        {
            // Not filtered by company, so any FornecedorID is returned.
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE F.FornecedorID = {1} ",sqlDefault, paramFornecedorID));
            return isDataTable;
        }

        /// <summary>
        /// Retorna o ultimo ID da tabela Fornecedores se nao tiver registros irá retornar o numero 1
        /// </summary>
        /// <returns>Retorna o último Id do campo FornecedorID da tabela Fornecedores </returns>
        public int PesquisarUltimoID()
        {
            // An empty table yields one NULL row, which turns into 1. The maximum is returned as
            // is, not plus one.
            DataTable isDataTable = objConexao.Consultar("SELECT MAX(FornecedorID) AS FornecedorID FROM Fornecedores");
            if (isDataTable.Rows.Count > 0 && isDataTable != null)
                return !string.IsNullOrEmpty(isDataTable.Rows[0]["FornecedorID"].ToString()) ? Convert.ToInt32(isDataTable.Rows[0]["FornecedorID"]) : 1;
            else
                return 1;
        }

        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de fornecedoresInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto fornecedoresInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(fornecedoresInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();
            isParametros.Add(new SqlParametros("FornecedorEmpresaID", paramObjInfo.FornecedorEmpresaID));
            isParametros.Add(new SqlParametros("FornecedorNomeRazaoSocial", paramObjInfo.FornecedorNomeRazaoSocial));
            isParametros.Add(new SqlParametros("FornecedorFantasiaApelido", paramObjInfo.FornecedorFantasiaApelido));            
            isParametros.Add(new SqlParametros("FornecedorFonePrincipal", paramObjInfo.FornecedorFonePrincipal));                 
            isParametros.Add(new SqlParametros("FornecedorFoneSecundario", paramObjInfo.FornecedorFoneSecundario));       
            isParametros.Add(new SqlParametros("FornecedorFoneTerciario", paramObjInfo.FornecedorFoneTerciario));          
            isParametros.Add(new SqlParametros("FornecedorContato", paramObjInfo.FornecedorContato));
            isParametros.Add(new SqlParametros("FornecedorCep", paramObjInfo.FornecedorCep));
            isParametros.Add(new SqlParametros("FornecedorEndereco", paramObjInfo.FornecedorEndereco));
            isParametros.Add(new SqlParametros("FornecedorNumero", paramObjInfo.FornecedorNumero));
            isParametros.Add(new SqlParametros("FornecedorComplemento", paramObjInfo.FornecedorComplemento));
            isParametros.Add(new SqlParametros("FornecedorBairro", paramObjInfo.FornecedorBairro));
            isParametros.Add(new SqlParametros("FornecedorCidadeID", paramObjInfo.FornecedorCidadeID));
            isParametros.Add(new SqlParametros("FornecedorCPFCNPJ", paramObjInfo.FornecedorCPFCNPJ));
            isParametros.Add(new SqlParametros("FornecedorRGIE", paramObjInfo.FornecedorRGIE));
            isParametros.Add(new SqlParametros("FornecedorObservacao", paramObjInfo.FornecedorObservacao));
            isParametros.Add(new SqlParametros("FornecedorEntregaCep", paramObjInfo.FornecedorEntregaCep));
            isParametros.Add(new SqlParametros("FornecedorEntregaEndereco", paramObjInfo.FornecedorEntregaEndereco));
            isParametros.Add(new SqlParametros("FornecedorEntregaNumero", paramObjInfo.FornecedorEntregaNumero));
            isParametros.Add(new SqlParametros("FornecedorEntregaBairro", paramObjInfo.FornecedorEntregaBairro));
            isParametros.Add(new SqlParametros("FornecedorEntregaCidadeID", paramObjInfo.FornecedorEntregaCidadeID));
            // Stored as 1 or 0, the value PesquisarFornecedoresDataSource tests against 1 for
            // active suppliers.
            isParametros.Add(new SqlParametros("FornecedorSituacao", paramObjInfo.FornecedorSituacao.Equals(true) ? 1 : 0));
            isParametros.Add(new SqlParametros("FornecedorTipoContribuinteIcms", paramObjInfo.FornecedorTipoContribuinteIcms));

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de fornecedoresInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto fornecedoresInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(fornecedoresInfo paramObjInfo)
        {
            
            List<SqlParametros> isParametros = new List<SqlParametros>();
            // FornecedorID is the sole condition for both update and delete.
            isParametros.Add(new SqlParametros("FornecedorID", paramObjInfo.FornecedorID));            

            return isParametros;
        }

        #endregion
    }

    
}
