using System.Collections.Generic;
using System.Data; 

namespace MelviRo.Classes
{
    // Implementação da classe control.
    #region 
    public class itensPrecosVendasControl
    {
        // Declaração do objeto conexão.
        Conexao objConexao = new Conexao("AlbeLixConnection");

        #region SQL DEFAULT
        /// <summary>
        /// SQL do SELECT contendo todos os campos da tabela no banco de dados.
        /// </summary>
        string sqlDefault = @"SELECT P.PrecoID, P.PrecoEmpresaID, P.PrecoItemID, P.PrecoTabelaID, T.TabelaDescricao, P.PrecoPercentualLucro, P.PrecoVenda " +
                              "FROM ItensPrecosVendas P LEFT JOIN TabelasPrecos T ON P.PrecoTabelaID = T.TabelaID ";
        #endregion

        #region MÉTODO INSERIR
        /// <summary>
        /// Método responsável em inserir um novo objeto no banco de dados.
        /// </summary>
        public bool Inserir(itensPrecosVendasInfo paramObjInfo)
        {
            return objConexao.Inserir("ItensPrecosVendas", PreencheParametros(paramObjInfo));
        }
        #endregion

        #region MÉTODO ATUALIZAR
        /// <summary>
        /// Método responsável em atualizar um objeto no banco de dados.
        /// </summary>
        public bool Atualizar(itensPrecosVendasInfo paramObjInfo)
        {
            // The condition is item plus company plus the table ID, so this update rewrites only
            // the price row of the informed price table for the item.
            List<SqlParametros> objLstCondicoes = PreencheParametrosCondicionais(paramObjInfo);
            objLstCondicoes.Add(new SqlParametros("PrecoTabelaID", paramObjInfo.PrecoTabelaID));
            return objConexao.Atualizar("ItensPrecosVendas",
                                        PreencheParametros(paramObjInfo),
                                        objLstCondicoes);
        }
        #endregion

        #region MÉTODO EXCLUIR
        /// <summary>
        /// Método responsável em excluir um objeto no banco de dados.
        /// </summary>
        public bool Excluir(itensPrecosVendasInfo paramObjID)
        {
            // Deletion uses the same item-plus-company condition, so all of the item's prices in
            // every table are removed together.
            return objConexao.Apagar("ItensPrecosVendas",
                                     PreencheParametrosCondicionais(paramObjID));
        }
        #endregion

        #region MÉTODO PESQUISAR PRECOS POR ITEM
        /// <summary>
        /// Método responsável em pesquisar um novo objeto buscando o item referente ao código no banco de dados.
        /// </summary> 
        public DataTable PesquisarPrecosPorItem(int paramItemID, int paramEmpresaID)
        {
            DataTable objResultado = new DataTable();

            // Returns one row per price table of the item; the LEFT JOIN keeps prices whose table
            // is missing, with a null TabelaDescricao.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE PrecoItemID = {1} AND PrecoEmpresaID = {2} ",
                                                               sqlDefault, paramItemID, paramEmpresaID));

            return objResultado;
        }
        #endregion

        #region MÉTODO PESQUISAR PRECO VENDA
        /// <summary>
        /// Método responsável em pesquisar o preço de venda do item na tabela de preços informada.
        /// </summary> 
        public decimal PesquisarPrecoVenda(int paramEmpresaID, int paramItemID, int paramTabelaPrecoID)
        {
            DataTable objResultado = new DataTable();

            // All three keys are ints, so the interpolated SQL only ever holds digits.
            objResultado = objConexao.Consultar(
                $"SELECT PrecoVenda FROM ItensPrecosVendas WHERE PrecoEmpresaID = {paramEmpresaID} AND PrecoItemID = {paramItemID} AND PrecoTabelaID = {paramTabelaPrecoID}");

            // A missing price gives 0 rather than an error, so callers cannot tell "no price" from
            // a price of zero.
            if (objResultado.Rows.Count > 0 && objResultado != null)
                return System.Convert.ToDecimal(objResultado.Rows[0]["PrecoVenda"]);
            else
                return 0m;
        }
        #endregion

        #region MÉTODOS AUXILIÁRES

        #region PREENCHE PARAMETROS
        /// <summary>
        /// Método responsável em preencher os parâmetros retornando uma lista de SLQParametros.  
        /// </summary> 
        private List<SqlParametros> PreencheParametros(itensPrecosVendasInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            objLstParametros.Add(new SqlParametros("PrecoEmpresaID", paramObjInfo.PrecoEmpresaID));
            objLstParametros.Add(new SqlParametros("PrecoItemID", paramObjInfo.PrecoItemID));
            objLstParametros.Add(new SqlParametros("PrecoTabelaID", paramObjInfo.PrecoTabelaID));
            objLstParametros.Add(new SqlParametros("PrecoPercentualLucro", paramObjInfo.PrecoPercentualLucro));
            // The stored sale price is written as given; nothing here derives it from
            // PrecoPercentualLucro.
            objLstParametros.Add(new SqlParametros("PrecoVenda", paramObjInfo.PrecoVenda));

            return objLstParametros;
        }

        /// <summary>
        /// Método responsável em preencher parâmetros condicionais buscando as informações que serão alteradas ou excluídas.
        /// </summary> 
        private List<SqlParametros> PreencheParametrosCondicionais(itensPrecosVendasInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            // There is no PrecoID or table ID here, so the condition matches every table's row for
            // the item.
            objLstParametros.Add(new SqlParametros("PrecoItemID", paramObjInfo.PrecoItemID));
            objLstParametros.Add(new SqlParametros("PrecoEmpresaID", paramObjInfo.PrecoEmpresaID));

            return objLstParametros;
        }
        #endregion

        #endregion
    }
    #endregion
}
