/*
 * Reads, adds and deletes the item rows of a note in the NFeItens table, and looks up a CEST code
 * from an NCM. Both read methods build an Access-style SQL string (IIf, CStr, & concatenation,
 * parenthesised nested joins). They then append three filters, for note number, environment and
 * company, through ValidarString, which supplies WHERE for the first filter and AND for the rest,
 * and send the text to the shared Conexao. Inserir and Excluir instead turn an nfeItensInfo into
 * name/value lists: the stored item fields for an insert, and the three key fields as the delete
 * condition.
 */
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class nfeItensControl
    {
        /// <summary>
        /// One Conexao per control instance, opened by the "AlbeLixConnection" name; every query,
        /// insert and delete in this class goes through it.
        /// </summary>
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        /// <summary>
        /// Base query for PesquisarItens. NFeItens is the left table, so a note item still comes
        /// back with null item, tax-group or unit columns when no matching row exists. The item
        /// join matches both ItemID and company, and NFeID is returned as NFeItemIdentificacao.
        /// NFeItemGerarFinanceiro is the text Não when Tributo_GerarFinanceiro is 0, else Sim. The
        /// text has no WHERE, so the first ValidarString call adds one.
        /// </summary>
        private string sqlDefault =
      "SELECT "
            + "NFI.NFeID AS  NFeItemIdentificacao, "
            + "NFI.NFeItemID, "
            + "I.ItemDescricao,"
            + "I.ItemNCM, "
            + "I.ItemCodigoBarras, "
            + "NFI.NFeItemCFOP, "
            + "NFI.NFeItemQuantidade,"
            + "UM.UnidadeDescricao,"
            + "NFI.NFeItemValorUnitario, "
            + "NFI.NFeItemValorTotal, "
            + "NFI.NFeItemGrupoImpostoID, "
            + "TGI.Tributo_Descricao AS  NFeItemGrupoImpostoDescricao, "
            + "TGI.Tributo_IpiCodigoEnquadramento, "
            + "IIf(TGI.Tributo_GerarFinanceiro = 0, 'Não', 'Sim') AS NFeItemGerarFinanceiro, "
            + "NFI.NFeItemIcmsOrigem, "
            + "NFI.NFeItemIcmsCstCsosn, "
            + "NFI.NFeItemIcmsBaseCalculo, "
            + "NFI.NFeItemIcmsPercentualReducaoBaseCalculo, "
            + "NFI.NFeItemIcmsPercentual, "
            + "NFI.NFeItemIcmsValor, "
            + "NFI.NFeItemIcmsPercentualCredito, "
            + "NFI.NFeItemIcmsValorCredito, "
            + "NFI.NFeItemIcmsSTBaseCalculo, "
            + "NFI.NFeItemIcmsSTIva, "
            + "NFI.NFeItemIcmsSTPercentualIcmsInternoDestinatario,"
            + "NFI.NFeItemIcmsSTValor, "
            + "NFI.NFeItemIpiCst, "
            + "NFI.NFeItemIpiBaseCalculo, "
            + "NFI.NFeItemIpiPercentual, "
            + "NFI.NFeItemIpiValor,"
            + "NFI.NFeItemPisCst, "
            + "NFI.NFeItemPisBaseCalculo, "
            + "NFI.NFeItemPisPercentual, "
            + "NFI.NFeItemPisValor, "
            + "NFI.NFeItemCofinsCst, "
            + "NFI.NFeItemCofinsBaseCalculo,"
            + "NFI.NFeItemCofinsPercentual, "
            + "NFI.NFeItemCofinsValor,"
            + "NFI.NFeItemIssqnBaseCalculo, "
            + "NFI.NFeItemIssqnPercentual, "
            + "NFI.NFeItemIssqnValor, "
            + "NFI.NFeItemValorAproximadoTributosFederal,"
            + "NFI.NFeItemValorAproximadoTributosEstadual, "
            + "NFI.NFeItemValorAproximadoTributosMunicipal,"
            + "NFI.NFeItemValorFrete, "
            + "NFI.NFeItemValorSeguro, "
            + "NFI.NFeItemValorDesconto, "
            + "NFI.NFeItemValorOutrasDespesas,"
            + "NFI.NFeItemPeso, "
            + "NFI.NFeItemTemIcmsDestino, "
            + "NFI.NFeItemBaseCalculoUFDestinatario, "
            + "NFI.NFeItemAliquotaInterestadual, "
            + "NFI.NFeItemAliquotaInterna, "
            + "NFI.NFeItemPercentualPartilha, "
            + "NFI.NFeItemPercentualFCP, "
            + "NFI.NFeItemValorFCP, "
            + "NFI.NFeItemValorICMSDestinatario, "
            + "NFI.NFeItemValorICMSRemetetente, "
            + "I.ItemCodigoFornecedor "
            + "FROM ((((NFeItens NFI LEFT JOIN Itens I ON (NFI.NFeItemID = I.ItemID AND NFI.NFeItemEmpresaID = I.ItemEmpresaID))  LEFT JOIN Empresas E ON I.ItemEmpresaID = E.Codigo)  LEFT JOIN Tributacao_GrupoImposto TGI ON NFI.NFeItemGrupoImpostoID = TGI.Tributo_ID)   LEFT JOIN UnidadesMedidas UM ON I.ItemUnidadeID = UM.UnidadeID) ";

        /// <summary>
        /// Picks the keyword that joins the next filter to the statement: WHERE while the text has
        /// none yet, AND once it does. Contains is a case-sensitive substring test over the whole
        /// text. Example: the first call on sqlDefault returns " WHERE " and the next two return "
        /// AND ".
        /// </summary>
        private string ValidarString(string str)
        {
            if (str.Contains("WHERE"))
                return " AND ";
            else
                return " WHERE ";
        }

        /// <summary>
        /// Returns the same kind of item rows as PesquisarItens, but without bar code, IPI
        /// enquadramento, unit and supplier code. Itens is the left table here. Even so, the
        /// filters on NFI columns drop items with no NFeItens row, so only items on the given note
        /// are returned.
        /// </summary>
        public DataTable PesquisarItensNFeDataSource(int paramNumero, int paramAmbiente, int paramEmpresaID)
        {
            string sql = "SELECT NFI.NFeID AS  NFeItemIdentificacao, NFI.NFeItemID, I.ItemDescricao,I.ItemNCM, NFI.NFeItemCFOP, NFI.NFeItemQuantidade," +
                "NFI.NFeItemValorUnitario, NFI.NFeItemValorTotal, NFI.NFeItemGrupoImpostoID, TGI.Tributo_Descricao AS  NFeItemGrupoImpostoDescricao, " +
                "IIf(TGI.Tributo_GerarFinanceiro = 0, 'Não', 'Sim') AS NFeItemGerarFinanceiro, NFI.NFeItemIcmsOrigem, NFI.NFeItemIcmsCstCsosn, NFI.NFeItemIcmsBaseCalculo," +
                " NFI.NFeItemIcmsPercentualReducaoBaseCalculo, NFI.NFeItemIcmsPercentual, NFI.NFeItemIcmsValor, NFI.NFeItemIcmsPercentualCredito," +
                " NFI.NFeItemIcmsValorCredito, NFI.NFeItemIcmsSTBaseCalculo, NFI.NFeItemIcmsSTIva, NFI.NFeItemIcmsSTPercentualIcmsInternoDestinatario," +
                "NFI.NFeItemIcmsSTValor, NFI.NFeItemIpiCst, NFI.NFeItemIpiBaseCalculo, NFI.NFeItemIpiPercentual, NFI.NFeItemIpiValor," +
                "NFI.NFeItemPisCst, NFI.NFeItemPisBaseCalculo, NFI.NFeItemPisPercentual, " +
                " NFI.NFeItemPisValor, NFI.NFeItemCofinsCst, NFI.NFeItemCofinsBaseCalculo,NFI.NFeItemCofinsPercentual, NFI.NFeItemCofinsValor,NFI.NFeItemIssqnBaseCalculo, NFI.NFeItemIssqnPercentual, NFI.NFeItemIssqnValor," +
                " NFI.NFeItemValorAproximadoTributosFederal,NFI.NFeItemValorAproximadoTributosEstadual, NFI.NFeItemValorAproximadoTributosMunicipal," +
                "NFI.NFeItemValorFrete, NFI.NFeItemValorSeguro, NFI.NFeItemValorDesconto, NFI.NFeItemValorOutrasDespesas," +
                "NFI.NFeItemPeso, NFI.NFeItemTemIcmsDestino, NFI.NFeItemBaseCalculoUFDestinatario, NFI.NFeItemAliquotaInterestadual, NFI.NFeItemAliquotaInterna, NFI.NFeItemPercentualPartilha," +
                " NFI.NFeItemPercentualFCP, NFI.NFeItemValorFCP, NFI.NFeItemValorICMSDestinatario, NFI.NFeItemValorICMSRemetetente " +
                "FROM ((Itens I LEFT JOIN NFeItens NFI ON (I.ItemID = NFI.NFeItemID AND I.ItemEmpresaID = NFI.NFeItemEmpresaID)) " +
                "LEFT  JOIN Tributacao_GrupoImposto TGI ON NFI.NFeItemGrupoImpostoID = TGI.Tributo_ID) ";
            // Filters go on in this order. For number 15, environment 2 and company 1 the tail
            // reads WHERE NFI.NFeItemNumero = 15 AND NFI.NFeItemAmbiente = 2 AND I.ItemEmpresaID =
            // 1.
            sql += ValidarString(sql) + string.Format("NFI.NFeItemNumero = {0}", paramNumero);
            sql += ValidarString(sql) + string.Format("NFI.NFeItemAmbiente = {0}", paramAmbiente);
            sql += ValidarString(sql) + string.Format("I.ItemEmpresaID = {0}", paramEmpresaID);
            // string.Format with a bare "{0}" yields the text unchanged; the DataTable from
            // Consultar is passed straight back.
            return objConexao.Consultar(string.Format("{0}", sql));
        }

        /// <summary>
        /// Reads every sqlDefault column for one note, filtered like PesquisarItensNFeDataSource.
        /// Because the company filter is on I.ItemEmpresaID, note rows whose item is missing from
        /// Itens have a null there and are dropped.
        /// </summary>
        public DataTable PesquisarItens(int paramNumero, int paramAmbiente, int paramEmpresaID)
        {
            // Appending below creates new strings, so the sqlDefault field keeps no WHERE between
            // calls.
            string sql = sqlDefault;
            sql += ValidarString(sql) + string.Format("NFI.NFeItemNumero = {0}", paramNumero);
            sql += ValidarString(sql) + string.Format("NFI.NFeItemAmbiente = {0}", paramAmbiente);
            sql += ValidarString(sql) + string.Format("I.ItemEmpresaID = {0}", paramEmpresaID);
            return objConexao.Consultar(string.Format("{0}", sql));
        }

        /// <summary>
        /// Finds a CEST for an NCM of exactly 8 characters by trying the whole code, then ever
        /// shorter prefixes down to one character. It returns the Cest of the first row found for
        /// the longest prefix that matches. Any other length, or no match at all, gives an empty
        /// string, and a null NCM throws at the Length check. Example: for "84713012" it tries
        /// '84713012', then '8471301', '847130' and so on, stopping at the first that returns rows.
        /// </summary>
        public string PesquisarCEST(string paramNCM)
        {
            DataTable dt = new DataTable();
            string returnCest = string.Empty;

            if (paramNCM.Length.Equals(8))
            {
                for (int f = 8; f > 0; f--)
                {
                    // Single quotes in the prefix are doubled so they stay part of the quoted
                    // literal; each pass is one query, at most eight in all.
                    dt = objConexao.Consultar("SELECT Cest FROM Tabela_CEST where Ncm = '" + paramNCM.Substring(0, f).Replace("'", "''") + "'");
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first column of the first row is read, and the query has no
                        // ORDER BY, so when several rows share a prefix the database decides which
                        // comes first.
                        returnCest = dt.Rows[0][0].ToString();
                        break;
                    }
                }
            }

            return returnCest;
        }

        /// <summary>
        /// Inserts one NFeItens row from PreencheParametros and passes on the boolean from
        /// Conexao.Inserir.
        /// </summary>
        public bool Inserir(nfeItensInfo paramObjInfo)
        {
            return objConexao.Inserir("NFeItens", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// Deletes by note number, environment and company only, so every item row of that note is
        /// removed, not just the one item held in paramObjID.
        /// </summary>
        public bool Excluir(nfeItensInfo paramObjID)
        {
            return objConexao.Apagar("NFeItens", PreencheParametrosCondicionais(paramObjID));
        }

        /// <summary>
        /// Maps item fields to columns of the same name, which Conexao.Inserir receives by name, so
        /// they must match NFeItens exactly. NFeID is not among them.
        /// </summary>
        private List<SqlParametros> PreencheParametros(nfeItensInfo paramObjInfo)
        {
            List<SqlParametros> listaOut = new List<SqlParametros>();
            listaOut.Add(new SqlParametros("NFeItemNumero", paramObjInfo.NFeItemNumero));
            listaOut.Add(new SqlParametros("NFeItemAmbiente", paramObjInfo.NFeItemAmbiente));
            listaOut.Add(new SqlParametros("NFeItemEmpresaID", paramObjInfo.NFeItemEmpresaID));
            listaOut.Add(new SqlParametros("NFeItemID", paramObjInfo.NFeItemID));
            listaOut.Add(new SqlParametros("NFeItemQuantidade", paramObjInfo.NFeItemQuantidade));
            listaOut.Add(new SqlParametros("NFeItemValorUnitario", paramObjInfo.NFeItemValorUnitario));
            listaOut.Add(new SqlParametros("NFeItemValorTotal", paramObjInfo.NFeItemValorTotal));
            listaOut.Add(new SqlParametros("NFeItemGrupoImpostoID", paramObjInfo.NFeItemGrupoImpostoID));
            listaOut.Add(new SqlParametros("NFeItemCFOP", paramObjInfo.NFeItemCFOP));
            listaOut.Add(new SqlParametros("NFeItemIcmsOrigem", paramObjInfo.NFeItemIcmsOrigem));
            listaOut.Add(new SqlParametros("NFeItemIcmsCstCsosn", paramObjInfo.NFeItemIcmsCstCsosn));
            listaOut.Add(new SqlParametros("NFeItemIcmsPercentualReducaoBaseCalculo", paramObjInfo.NFeItemIcmsPercentualReducaoBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemIcmsPercentual", paramObjInfo.NFeItemIcmsPercentual));
            listaOut.Add(new SqlParametros("NFeItemIcmsBaseCalculo", paramObjInfo.NFeItemIcmsBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemIcmsValor", paramObjInfo.NFeItemIcmsValor));
            listaOut.Add(new SqlParametros("NFeItemIcmsPercentualCredito", paramObjInfo.NFeItemIcmsPercentualCredito));
            listaOut.Add(new SqlParametros("NFeItemIcmsValorCredito", paramObjInfo.NFeItemIcmsValorCredito));
            listaOut.Add(new SqlParametros("NFeItemIcmsSTBaseCalculo", paramObjInfo.NFeItemIcmsSTBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemIcmsSTIva", paramObjInfo.NFeItemIcmsSTIva));
            listaOut.Add(new SqlParametros("NFeItemIcmsSTPercentualIcmsInternoDestinatario", paramObjInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario));
            listaOut.Add(new SqlParametros("NFeItemIcmsSTValor", paramObjInfo.NFeItemIcmsSTValor));
            listaOut.Add(new SqlParametros("NFeItemIpiCst", paramObjInfo.NFeItemIpiCst));
            listaOut.Add(new SqlParametros("NFeItemIpiBaseCalculo", paramObjInfo.NFeItemIpiBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemIpiPercentual", paramObjInfo.NFeItemIpiPercentual));
            listaOut.Add(new SqlParametros("NFeItemIpiValor", paramObjInfo.NFeItemIpiValor));
            listaOut.Add(new SqlParametros("NFeItemPisCst", paramObjInfo.NFeItemPisCst));
            listaOut.Add(new SqlParametros("NFeItemPisBaseCalculo", paramObjInfo.NFeItemPisBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemPisPercentual", paramObjInfo.NFeItemPisPercentual));
            listaOut.Add(new SqlParametros("NFeItemPisValor", paramObjInfo.NFeItemPisValor));
            listaOut.Add(new SqlParametros("NFeItemCofinsCst", paramObjInfo.NFeItemCofinsCst));
            listaOut.Add(new SqlParametros("NFeItemCofinsBaseCalculo", paramObjInfo.NFeItemCofinsBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemCofinsPercentual", paramObjInfo.NFeItemCofinsPercentual));
            listaOut.Add(new SqlParametros("NFeItemCofinsValor", paramObjInfo.NFeItemCofinsValor));
            listaOut.Add(new SqlParametros("NFeItemIssqnBaseCalculo", paramObjInfo.NFeItemIssqnBaseCalculo));
            listaOut.Add(new SqlParametros("NFeItemIssqnPercentual", paramObjInfo.NFeItemIssqnPercentual));
            listaOut.Add(new SqlParametros("NFeItemIssqnValor", paramObjInfo.NFeItemIssqnValor));
            listaOut.Add(new SqlParametros("NFeItemValorAproximadoTributosFederal", paramObjInfo.NFeItemValorAproximadoTributosFederal));
            listaOut.Add(new SqlParametros("NFeItemValorAproximadoTributosEstadual", paramObjInfo.NFeItemValorAproximadoTributosEstadual));
            listaOut.Add(new SqlParametros("NFeItemValorAproximadoTributosMunicipal", paramObjInfo.NFeItemValorAproximadoTributosMunicipal));
            listaOut.Add(new SqlParametros("NFeItemValorFrete", paramObjInfo.NFeItemValorFrete));
            listaOut.Add(new SqlParametros("NFeItemValorSeguro", paramObjInfo.NFeItemValorSeguro));
            listaOut.Add(new SqlParametros("NFeItemValorDesconto", paramObjInfo.NFeItemValorDesconto));
            listaOut.Add(new SqlParametros("NFeItemValorOutrasDespesas", paramObjInfo.NFeItemValorOutrasDespesas));
            listaOut.Add(new SqlParametros("NFeItemPeso", paramObjInfo.NFeItemPeso));
            // The bool is stored as an integer: true becomes 1, false becomes 0.
            listaOut.Add(new SqlParametros("NFeItemTemIcmsDestino", (paramObjInfo.NFeItemTemIcmsDestino.Equals(true) ? 1 : 0)));
            listaOut.Add(new SqlParametros("NFeItemBaseCalculoUFDestinatario", paramObjInfo.NFeItemBaseCalculoUFDestinatario));
            listaOut.Add(new SqlParametros("NFeItemAliquotaInterestadual", paramObjInfo.NFeItemAliquotaInterestadual));
            listaOut.Add(new SqlParametros("NFeItemAliquotaInterna", paramObjInfo.NFeItemAliquotaInterna));
            listaOut.Add(new SqlParametros("NFeItemPercentualPartilha", paramObjInfo.NFeItemPercentualPartilha));
            listaOut.Add(new SqlParametros("NFeItemPercentualFCP", paramObjInfo.NFeItemPercentualFCP));
            listaOut.Add(new SqlParametros("NFeItemValorFCP", paramObjInfo.NFeItemValorFCP));
            listaOut.Add(new SqlParametros("NFeItemValorICMSDestinatario", paramObjInfo.NFeItemValorICMSDestinatario));
            listaOut.Add(new SqlParametros("NFeItemValorICMSRemetetente", paramObjInfo.NFeItemValorICMSRemetetente));


            return listaOut;
        }

        /// <summary>
        /// The delete key: the same three values the read methods filter on, with no item ID.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(nfeItensInfo paramObjInfo)
        {
            List<SqlParametros> listaOut = new List<SqlParametros>();
            listaOut.Add(new SqlParametros("NFeItemNumero", paramObjInfo.NFeItemNumero));
            listaOut.Add(new SqlParametros("NFeItemAmbiente", paramObjInfo.NFeItemAmbiente));
            listaOut.Add(new SqlParametros("NFeItemEmpresaID", paramObjInfo.NFeItemEmpresaID));
            return listaOut;
        }

    }
}
