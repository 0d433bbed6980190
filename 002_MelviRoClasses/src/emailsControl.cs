using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela Emails
    /// </summary>
    public class emailsControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        /// <summary>
        /// Has no WHERE clause, so the search methods append one after it.
        /// </summary>
        private string sqlDefault = "SELECT * FROM EMAILS";

        #region Funções da Application

        /// <summary>
        /// Metodo que le os dados que estão na classe emailsInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto emailsInfo parametrizado</param>
        public bool Inserir(emailsInfo paramObjInfo)
        {
            // ClienteID and FornecedorID are sent only when above zero, so a row can be tied to a
            // client, a supplier or both. EmailID is never sent.
            return objConexao.Inserir("Emails",PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Metodo que Exclui do Banco de Dados os dados de um cliente referente ao codigo passado como parametro
        /// </summary>
        /// <param name="paramObjID">Objeto emailsInfo parametrizado</param>
        public bool Excluir(emailsInfo paramObjID)
        {
            // Deletes every email of the client, not a single address, since ClienteID is the only
            // condition. With ClienteID 0, only rows storing 0 match.
            return objConexao.Apagar("Emails", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Metodo que Exclui do Banco de Dados os dados de um fornecedor referente ao codigo passado como parametro
        /// </summary>
        /// <param name="paramObjID">Objeto emailsInfo parametrizado</param>
        public bool ExcluirFornecedor(emailsInfo paramObjID)
        {
            // Deletes every email of the supplier by FornecedorID. fornecedoresControl.Excluir
            // does not remove these rows.
            return objConexao.Apagar("Emails", PreencheParametrosCondicionaisFornecedor(paramObjID));
        }

        /// <summary>
        /// Metodo retorna um registro de emailsInfo de acordo com o 
        /// código do cliente passado como parâmetro
        /// </summary> 
        /// <returns>DataTable com os campos da tabela emailsInfo</returns>
        public DataTable PesquisarEmailsPorCliente(int paramClienteID)
        {
            // The id is an int, so it goes into the SQL without quotes.
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE ClienteID = {1} ", sqlDefault, paramClienteID));
            return isDataTable;
        }

        /// <summary>
        /// Metodo retorna um registro de emailsInfo de acordo com o 
        /// código do fornecedor passado como parâmetro
        /// </summary> 
        /// <returns>DataTable com os campos da tabela emailsInfo</returns>
        public DataTable PesquisarEmailsPorFornecedor(int paramFornecedorID)
        {
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE FornecedorID = {1} ", sqlDefault, paramFornecedorID));
            return isDataTable;
        }

        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de emailsInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto emailsInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(emailsInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();
            // A zero or negative id leaves the column out of the insert entirely rather than
            // writing 0.
            if (paramObjInfo.ClienteID > 0) isParametros.Add(new SqlParametros("ClienteID", paramObjInfo.ClienteID));
            isParametros.Add(new SqlParametros("EmailDescricao", paramObjInfo.EmailDescricao));
            if (paramObjInfo.FornecedorID > 0) isParametros.Add(new SqlParametros("FornecedorID", paramObjInfo.FornecedorID));

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de emailsInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto emailsInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(emailsInfo paramObjInfo)
        {
            
            List<SqlParametros> isParametros = new List<SqlParametros>();
            // The value is sent even when it is zero, unlike in the insert.
            isParametros.Add(new SqlParametros("ClienteID", paramObjInfo.ClienteID));            

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de emailsInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto emailsInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionaisFornecedor(emailsInfo paramObjInfo)
        {

            List<SqlParametros> isParametros = new List<SqlParametros>();
            // FornecedorID is the only condition, and it is sent even when zero.
            isParametros.Add(new SqlParametros("FornecedorID", paramObjInfo.FornecedorID));

            return isParametros;
        }

        #endregion
    }
    
}
