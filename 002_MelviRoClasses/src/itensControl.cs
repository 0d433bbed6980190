using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    // Implementação da classe control.
    #region 
    public class itensControl
    {
        // Declaração do objeto conexão.
        Conexao objConexao = new Conexao("AlbeLixConnection");

        #region SQL DEFAULT
        /// <summary>
        /// SQL do SELECT contendo todos os campos da tabela no banco de dados.
        /// </summary>
        string sqlDefault = @"SELECT I.ItemID, I.ItemDescricao, I.ItemGrupoID, GI.GrupoDescricao, I.ItemUnidadeID, UM.UnidadeDescricao, " +
                                    "I.ItemCodigoBarras, I.ItemPrecoCusto, I.ItemNCM, I.ItemPeso, I.ItemTipo, I.ItemObservacao, " +
                                    "I.ItemSituacao, I.ItemEmpresaID, I.ItemCodigoFornecedor " +
                               "FROM ((Itens I LEFT JOIN GruposItens GI ON I.ItemGrupoID = GI.GrupoID) " +
                                      " LEFT JOIN UnidadesMedidas UM ON I.ItemUnidadeID = UM.UnidadeID)";
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Método responsável em inserir um novo objeto no banco de dados.
        /// </summary>
        public bool Inserir(itensInfo paramObjInfo)
        {
            // ItemID is part of PreencheParametros, so the caller supplies the key, usually from
            // PesquisarUltimoID.
            return objConexao.Inserir("Itens", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Método responsável em atualizar um objeto no banco de dados.
        /// </summary>
        public bool Atualizar(itensInfo paramObjInfo)
        {
            // Update writes ItemID and ItemEmpresaID into SET as well as the condition, so they
            // are rewritten with the same values.
            return objConexao.Atualizar("Itens",
                                        PreencheParametros(paramObjInfo),
                                        PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Método responsável em excluir um objeto no banco de dados.
        /// </summary>
        public bool Excluir(itensInfo paramObjID)
        {
            return objConexao.Apagar("Itens",
                                     PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Método responsável em consultar todos os itens e carregar data source em um DataTable.
        /// </summary> 
        public DataTable PesquisarItensDataSource(int paramEmpresaID, bool paramSomenteAtivos)
        {
            DataTable objResultado = new DataTable();

            // SWITCH shows ItemTipo 1 as Produto and 2 as Serviço; any other value shows as null.
            string sqlItens = $@"SELECT I.ItemID, I.ItemCodigoFornecedor, I.ItemDescricao, 
                        GI.GrupoDescricao, UM.UnidadeDescricao, I.ItemNCM, SWITCH (I.ItemTipo = 1, 'Produto', I.ItemTipo = 2, 'Serviço') AS ItemTipo, I.ItemSituacao
                        FROM ((Itens I LEFT JOIN GruposItens GI ON I.ItemGrupoID = GI.GrupoID) 
                        LEFT JOIN UnidadesMedidas UM ON I.ItemUnidadeID = UM.UnidadeID) ";

            // Unlike sqlItens, the optional active filter ends in AND, so the company condition
            // must always follow it.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE " + (paramSomenteAtivos ? "I.ItemSituacao = 1 AND " : string.Empty) + " ItemEmpresaID = {1} ", sqlItens, paramEmpresaID));
            return objResultado;
        }

        /// <summary>
        /// Método responsável em consultar um item pelo código e retornar um DataTable.
        /// </summary>
        public DataTable PesquisarItemPorCodigo(int paramEmpresaID, int paramItemID)
        {
            DataTable objResultado = new DataTable();

            // Both company and ID are filtered because item IDs are numbered per company, as
            // PesquisarUltimoID shows.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE ItemEmpresaID = {1} AND ItemID = {2} ", sqlDefault, paramEmpresaID, paramItemID));

            return objResultado;
        }

        /// <summary>
        /// Método responsável em consultar um item pelo código, código de barras ou código do fornecedor e retornar um DataTable.
        /// </summary>
        public DataTable PesquisarItem(int paramEmpresaID, string paramItemID, int paramBuscaItemPor)
        {
            DataTable objResultado = new DataTable();
            string sqlBuscaItem = "";

            // Mode 0 is the internal ID, 1 the barcode and 2 the supplier code. Non-numeric text
            // becomes ID 0.
            if (paramBuscaItemPor == 0)
                sqlBuscaItem = "ItemID = " + (int.TryParse(paramItemID, out int codigoItem) ? codigoItem : 0);
            else if (paramBuscaItemPor == 1)
                sqlBuscaItem = "ItemCodigoBarras = '" + EscaparTexto(paramItemID) + "'";
            else if (paramBuscaItemPor == 2)
                sqlBuscaItem = "ItemCodigoFornecedor = '" + EscaparTexto(paramItemID) + "'";

            // Any other mode leaves sqlBuscaItem empty, so the query ends in "AND " and is invalid
            // SQL.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE ItemEmpresaID = {1} AND {2}", sqlDefault, paramEmpresaID, sqlBuscaItem));

            return objResultado;
        }

        /// <summary>
        /// Método responsável em consultar um item pelo código de barras e retornar um DataTable.
        /// </summary>
        public DataTable PesquisarItemPorCodigoBarras(int paramEmpresaID, string paramCodigoBarras)
        {
            DataTable objResultado = new DataTable();

            // Quotes are doubled before the barcode goes inside the literal; a null barcode
            // becomes an empty string through Format.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE ItemEmpresaID = {1} AND ItemCodigoBarras = '{2}' ", sqlDefault, paramEmpresaID, EscaparTexto(paramCodigoBarras)));

            return objResultado;
        }

        /// <summary>
        /// Método responsável em consultar itens comparando o id do grupo e retornar um DataTable.
        /// </summary>
        public DataTable PesquisarItensPorGrupo(int paramGrupoID)
        {
            DataTable objResultado = new DataTable();

            // There is no company filter here, so items in the group from every company are
            // returned.
            objResultado = objConexao.Consultar(string.Format("{0} WHERE ItemGrupoID = {1} ", sqlDefault, paramGrupoID));

            return objResultado;
        }

        /// <summary>
        /// Returns the next item ID for the company: MAX plus one, for example 41 when the highest
        /// is 40, and 1 when the company has no items and MAX gives DBNull.
        /// </summary>
        public int PesquisarUltimoID(int paramEmpresaID)
        {
            DataTable objResultado = new DataTable();

            objResultado = objConexao.Consultar("SELECT MAX(ItemID) AS ItemID FROM Itens WHERE ItemEmpresaID = " + paramEmpresaID);
            // A DBNull MAX turns into an empty string, which is checked before conversion because
            // Convert.ToInt32 would throw on DBNull.
            if (objResultado.Rows.Count > 0 && objResultado != null)
                return !string.IsNullOrEmpty(objResultado.Rows[0]["ItemID"].ToString()) ? System.Convert.ToInt32(objResultado.Rows[0]["ItemID"]) + 1 : 1;
            else
                return 1;
        }

        /// <summary>
        /// Returns how many NFeItens rows use the item for the company; any value above zero means
        /// the item has been invoiced.
        /// </summary>
        public int PesquisarItemFaturado(int paramEmpresaID, int paramItemID)
        {
            DataTable objResultado = new DataTable();

            // COUNT always returns one row, so the result is 0 rather than an empty table when
            // nothing matches.
            objResultado = objConexao.Consultar($"SELECT COUNT(NFeItemID) AS Quantidade FROM NFeItens WHERE NFeItemID = {paramItemID} AND NFeItemEmpresaID =  {paramEmpresaID}");

            if (objResultado.Rows.Count > 0 && objResultado != null)
                return System.Convert.ToInt32(objResultado.Rows[0]["Quantidade"]);
            else
                return 0;
        }
        #endregion

        #region MÉTODOS AUXILIÁRES

        #region PREENCHE PARAMETROS
        /// <summary>
        /// Método responsável em preencher os parâmetros retornando uma lista de SLQParametros.  
        /// </summary> 
        private List<SqlParametros> PreencheParametros(itensInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            objLstParametros.Add(new SqlParametros("ItemID", paramObjInfo.ItemID));
            objLstParametros.Add(new SqlParametros("ItemDescricao", paramObjInfo.ItemDescricao));
            objLstParametros.Add(new SqlParametros("ItemGrupoID", paramObjInfo.ItemGrupoID));
            objLstParametros.Add(new SqlParametros("ItemUnidadeID", paramObjInfo.ItemUnidadeID));
            objLstParametros.Add(new SqlParametros("ItemCodigoBarras", paramObjInfo.ItemCodigoBarras));
            objLstParametros.Add(new SqlParametros("ItemPrecoCusto", paramObjInfo.ItemPrecoCusto));
            objLstParametros.Add(new SqlParametros("ItemNCM", paramObjInfo.ItemNCM));
            objLstParametros.Add(new SqlParametros("ItemPeso", paramObjInfo.ItemPeso));
            objLstParametros.Add(new SqlParametros("ItemTipo", paramObjInfo.ItemTipo));
            objLstParametros.Add(new SqlParametros("ItemObservacao", paramObjInfo.ItemObservacao));
            objLstParametros.Add(new SqlParametros("ItemSituacao", paramObjInfo.ItemSituacao.Equals(true) ? 1 : 0));
            objLstParametros.Add(new SqlParametros("ItemEmpresaID", paramObjInfo.ItemEmpresaID));
            objLstParametros.Add(new SqlParametros("ItemCodigoFornecedor", paramObjInfo.ItemCodigoFornecedor));

            return objLstParametros;
        }

        /// <summary>
        /// Método responsável em preencher parâmetros condicionais buscando as informações que serão alteradas ou excluídas.
        /// </summary> 
        private List<SqlParametros> PreencheParametrosCondicionais(itensInfo paramObjInfo)
        {
            List<SqlParametros> objLstParametros = new List<SqlParametros>();

            // The key is company plus ID, so item IDs can repeat across companies.
            objLstParametros.Add(new SqlParametros("ItemEmpresaID", paramObjInfo.ItemEmpresaID));
            objLstParametros.Add(new SqlParametros("ItemID", paramObjInfo.ItemID));

            return objLstParametros;
        }
        #endregion

        /// <summary>
        /// Duplica as aspas simples do texto para uso seguro dentro de literais SQL.
        /// </summary>
        private static string EscaparTexto(string paramValor)
        {
            // Doubling a quote, as in O'Neil to O''Neil, keeps it inside the quoted literal; null
            // passes through as null.
            return paramValor?.Replace("'", "''");
        }
        #endregion
    }
    #endregion
}
