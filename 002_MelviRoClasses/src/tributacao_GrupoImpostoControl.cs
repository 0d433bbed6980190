/*
 * Manages tax group rows in Tributacao_GrupoImposto and answers the lookups used to choose a
 * group. Writes send column/value lists built from a tributacao_GrupoImpostoInfo to Conexao and
 * identify the row by Tributo_ID alone. Searches assemble SQL text step by step, using
 * ValidarString to join filters with WHERE first and AND afterwards, and return DataTables. The
 * grid query turns codes into 'code - description' text through joins to lookup tables.
 * PesquisarImpostoNFe resolves a group through Tributacao_AtribuicaoImpostos and falls back to
 * assignments with person type 0.
 */
namespace MelviRo.Classes
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class tributacao_GrupoImpostoControl
	{
		private Conexao objConexao = new Conexao("AlbeLixConnection");

		/// <summary>
		/// Full-column query with the CFOP description joined in as DescricaoCFOP. The LEFT JOIN
		/// keeps groups whose CFOP has no Cfops row, and PesquisarGrupoPorCodigo appends its WHERE
		/// to this text.
		/// </summary>
		private string sqlDefault = "SELECT Tributo_ID, Tributo_Descricao, Tributo_RegimeTributacao, Tributo_Tipo, Tributo_IcmsOrIssqn, Tributo_CFOP, C.Descricao AS DescricaoCFOP," +
									"Tributo_GerarFinanceiro, Tributo_CalcularIBPT, Tributo_IcmsCst, Tributo_IcmsOrigem, Tributo_IcmsPercentualBaseCalculo," +
									"Tributo_IcmsPercentual, Tributo_CalcularIcmsST, Tributo_IpiCst, Tributo_IpiPercentualBaseCalculo, Tributo_IpiPercentual," +
									"Tributo_IpiCodigoEnquadramento, Tributo_PisCst, Tributo_PisPercentualBaseCalculo, Tributo_PisPercentual, Tributo_PisSTGerar," +
									"Tributo_PisSTPercentualBaseCalculo, Tributo_PisSTPercentual, Tributo_CofinsCst, Tributo_CofinsPercentualBaseCalculo, Tributo_CofinsPercentual," +
									"Tributo_CofinsSTGerar, Tributo_CofinsSTPercentualBaseCalculo, Tributo_CofinsSTPercentual, Tributo_EmpresaID, Tributo_PisTipoBaseCalculo, Tributo_CofinsTipoBaseCalculo, Tributo_IcmsPercentualCredito FROM Tributacao_GrupoImposto T LEFT JOIN Cfops C ON T.Tributo_CFOP = C.Codigo ";

		public bool Inserir(tributacao_GrupoImpostoInfo paramObjInfo)
		{
			return objConexao.Inserir("Tributacao_GrupoImposto", PreencheParametros(paramObjInfo));
		}

		public bool Atualizar(tributacao_GrupoImpostoInfo paramObjInfo)
		{
			// Rewrites every column listed by PreencheParametros on the row whose Tributo_ID
			// matches; the id itself is never in the SET list.
			return objConexao.Atualizar("Tributacao_GrupoImposto", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
		}

		public bool Excluir(tributacao_GrupoImpostoInfo paramObjID)
		{
			// Only the Tributo_ID of the passed object is used to find the row to delete.
			return objConexao.Apagar("Tributacao_GrupoImposto", PreencheParametrosCondicionais(paramObjID));
		}

		/// <summary>
		/// Returns ' AND ' if 'WHERE' already occurs anywhere in the text (case-sensitive),
		/// otherwise ' WHERE '. Because of this, each filter below can be appended without knowing
		/// whether it is the first.
		/// </summary>
		private string ValidarString(string str)
		{
			if (str.Contains("WHERE"))
				return " AND ";
			else
				return " WHERE ";
		}

		/// <summary>
		/// Builds the grid listing of tax groups for one company and regime, optionally limited to
		/// entry or exit groups.
		/// </summary>
		public System.Data.DataTable PesquisarGruposImpostosDataSource(int paramEntradaOrSaida, int paramRegimeTributacao, int paramEmpresaID)
		{
			// Each CStr(code & ' - ' & description) shows a code with its lookup text; for
			// example, code 5 with description 'X' becomes '5 - X'. PIS and COFINS descriptions
			// are also matched on the group's Tributo_Tipo, so the same CST can show different
			// text for entry and exit groups. IIf shows 0 as 'Não' and any other value as 'Sim'.
			string strSql = "SELECT Tributo_ID, Tributo_Descricao, Tributo_RegimeTributacao, SWITCH (Tributo_Tipo = 0, '0 - Entrada', Tributo_Tipo = 1, '1 - Saida') AS Tipo," +
				"SWITCH (Tributo_IcmsOrIssqn = 1, '1 - ICMS', Tributo_IcmsOrIssqn = 2, '2 - ISSQN') AS IcmsOrIssqn," +

				"CStr( (OP.Tributo_CFOP & ' - ' & C.Descricao)) AS Tributo_CFOP, IIf(Tributo_GerarFinanceiro = 0, 'Não', 'Sim') AS GerarFinanceiro, " +

				"IIf(Tributo_CalcularIBPT = 0, 'Não', 'Sim') AS CalcularIBPT, CStr((OP.Tributo_IcmsCst & ' - ' & TI.IcmsDescricao)) AS Tributo_IcmsCst," +
				"CStr((OP.Tributo_IcmsOrigem & ' - ' & TOI.OrigemDescricao)) AS Tributo_IcmsOrigem," +
				"Tributo_IcmsPercentualBaseCalculo, Tributo_IcmsPercentual," +

				"CStr((OP.Tributo_IpiCst & ' - ' & TIP.IpiDescricao)) AS Tributo_IpiCst,  " +
				"Tributo_IpiPercentualBaseCalculo, Tributo_IpiPercentual," +

				" CStr((OP.Tributo_PisCst & ' - ' & TPI.PisDescricao)) AS Tributo_PisCst,	Tributo_PisPercentualBaseCalculo, Tributo_PisPercentual," +
				" CStr((OP.Tributo_CofinsCst & ' - ' & TCO.CofinsDescricao)) AS Tributo_CofinsCst, Tributo_CofinsPercentualBaseCalculo, Tributo_CofinsPercentual " +

				"FROM ((((((Tributacao_GrupoImposto " +
				" OP LEFT JOIN CFOPs C ON OP.Tributo_CFOP = C.Codigo) " +
				"	 LEFT JOIN Tabela_Icms TI ON OP.Tributo_IcmsCst = TI.IcmsCstCsosn) " +
				"LEFT JOIN Tabela_OrigemIcms TOI ON OP.Tributo_IcmsOrigem = TOI.OrigemID) " +
				"LEFT JOIN Tabela_Ipi TIP ON OP.Tributo_IpiCst = TIP.IpiCst) " +
				"LEFT JOIN Tabela_Pis TPI on OP.Tributo_PisCst = TPI.PisCst AND TPI.PisTipo = OP.Tributo_Tipo) " +
				" LEFT JOIN Tabela_Cofins TCO ON OP.Tributo_CofinsCst = TCO.CofinsCst AND TCO.CofinsTipo = OP.Tributo_Tipo) ";

			// Regime 3 widens the match to groups of regime 2 or 3, while any other value must
			// match exactly. This regime filter always takes the WHERE.
			if (paramRegimeTributacao == 3)
				strSql += ValidarString(strSql) + string.Format("(Tributo_RegimeTributacao = 2 OR Tributo_RegimeTributacao = 3)", paramRegimeTributacao);
			else
				strSql += ValidarString(strSql) + string.Format("Tributo_RegimeTributacao = {0}", paramRegimeTributacao);

			// The company filter is always applied and is joined with AND.
			strSql += ValidarString(strSql) + string.Format("Tributo_EmpresaID = {0}", paramEmpresaID);

			// A negative paramEntradaOrSaida skips the type filter, so -1 lists both entry (0) and
			// exit (1) groups.
			if (!(paramEntradaOrSaida < 0))
				strSql += ValidarString(strSql) + string.Format("Tributo_Tipo = {0}", paramEntradaOrSaida);

			return objConexao.Consultar(string.Format("{0}", strSql));
		}

		/// <summary>
		/// Returns the sqlDefault columns for one Tributo_ID as a DataTable, which is empty when
		/// the id is unknown; no field conversion happens here.
		/// </summary>
		public System.Data.DataTable PesquisarGrupoPorCodigo(int paramGrupoID)
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			tabela = objConexao.Consultar(string.Format("{0} WHERE Tributo_ID = {1} ", sqlDefault, paramGrupoID));

			return tabela;
		}

		//Resgata o primeiro grupo de com base no regime de tributação.
		public System.Data.DataTable PesquisarPrimeiraGrupoImposto(int paramEmpresaID, int paramRegimeTributacao, string paramCFOP)
		{
			// Filters on company, regime and CFOP together. With TOP 1 and no ORDER BY, the
			// database decides which matching group comes back.
			string strSql = "SELECT TOP 1 Tributo_ID, Tributo_Descricao, C.Descricao AS DescricaoCFOP FROM Tributacao_GrupoImposto T LEFT JOIN Cfops C ON T.Tributo_CFOP = C.Codigo ";

			strSql += ValidarString(strSql) + string.Format("Tributo_EmpresaID = {0}", paramEmpresaID);
			strSql += ValidarString(strSql) + string.Format("Tributo_RegimeTributacao = {0}", paramRegimeTributacao);
			// A null CFOP becomes an empty string, and single quotes are doubled so the value
			// stays inside the quoted SQL literal.
			strSql += ValidarString(strSql) + string.Format("Tributo_CFOP = '{0}'", (paramCFOP ?? string.Empty).Replace("'", "''"));


			return objConexao.Consultar(string.Format("{0}", strSql));
		}

		/// <summary>
		/// Lists the id and description of a company's groups, leaving out the id passed as
		/// paramOperacaoFiscalPrincipalID, sorted by description.
		/// </summary>
		public System.Data.DataTable PesquisarGruposImpostosNFe(int paramEmpresaID, int paramEntradaOrSaida, int paramOperacaoFiscalPrincipalID)
		{
			string strSql = "SELECT GI.Tributo_ID, GI.Tributo_Descricao FROM Tributacao_GrupoImposto GI ";

			strSql += ValidarString(strSql) + string.Format("GI.Tributo_EmpresaID = {0}", paramEmpresaID);

			// As in the grid search, a negative type means no entry/exit filter.
			if (!(paramEntradaOrSaida < 0))
				strSql += ValidarString(strSql) + string.Format("GI.Tributo_Tipo = {0}", paramEntradaOrSaida);

			strSql += ValidarString(strSql) + string.Format("GI.Tributo_ID <> {0}", paramOperacaoFiscalPrincipalID);

			return objConexao.Consultar(string.Format("{0} ORDER BY Tributo_Descricao", strSql));
		}

		/// <summary>
		/// Returns the group's Tributo_Tipo, or -1 when no group has that id. Since -1 is negative,
		/// it can be passed back to the search methods here to mean no type filter.
		/// </summary>
		public int PesquisarTipoEntradaOrSaida(int paramGrupoImpostoID)
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			tabela = objConexao.Consultar("SELECT Tributo_Tipo FROM Tributacao_GrupoImposto WHERE Tributo_ID = " + paramGrupoImpostoID);

			if (tabela.Rows.Count > 0 && tabela != null)
				return Convert.ToInt32(tabela.Rows[0]["Tributo_Tipo"]);
			else
				return -1;
		}

		/// <summary>
		/// Returns the Cfops description for a code, or an empty string when none matches. A null
		/// argument searches for the empty code.
		/// </summary>
		public string PesquisarDescricaoCFOP(string paramCFOP)
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			tabela = objConexao.Consultar("SELECT Descricao FROM Cfops WHERE Codigo = '" + (paramCFOP ?? string.Empty).Replace("'", "''") + "'");

			if (tabela.Rows.Count > 0 && tabela != null)
				return tabela.Rows[0]["Descricao"].ToString();
			else
				return string.Empty;
		}

		//Busca inteligente
		public System.Data.DataTable PesquisarImpostoNFe(int paramEstadoID, int paramProdutoID, int paramTipoCliente, int paramTipoDestinatario, int paramEmpresaID)
		{
			// The WHERE clauses below test IOF columns, so groups without a matching assignment
			// drop out despite the LEFT JOIN. A group with several matching assignment rows is
			// returned once per row.
			string strSql = "SELECT TOF.Tributo_ID, TOF.Tributo_Descricao FROM " +
				" Tributacao_GrupoImposto TOF LEFT JOIN Tributacao_AtribuicaoImpostos IOF ON TOF.Tributo_ID = IOF.Tributacao_GrupoImpostoID ";

			// Both queries use the same recipient rule: recipient 2 must match exactly, and any
			// other value accepts assignments of recipient 0 or 1. For example, person type 2 with
			// recipient 1 first looks for TipoPessoa 2 with recipient 0 or 1; if nothing is found,
			// it looks for TipoPessoa 0 instead.
			DataTable imposto = new DataTable();

			//Primeiro pesquisa qual o tipo do cliente e busca o imposto correspondente
			imposto = objConexao.Consultar(string.Format("{0} WHERE IOF.Tributacao_EmpresaID = {1} AND IOF.Tributacao_EstadoID = {2} AND IOF.Tributacao_ProdutoID = {3} AND IOF.Tributacao_TipoPessoa = {4} AND " +
										  (paramTipoDestinatario.Equals(2) ? "IOF.Tributacao_TipoDestinatario = {5}" : "(IOF.Tributacao_TipoDestinatario = 0 OR IOF.Tributacao_TipoDestinatario = 1)"), strSql, paramEmpresaID, paramEstadoID, paramProdutoID, paramTipoCliente, paramTipoDestinatario));

			//Se o dataTable estiver vazio então busca os impostos de qualquer tipo de cliente
			if (imposto.Rows.Count.Equals(0))
			{
				// The fallback only replaces the person-type test with TipoPessoa = 0, keeping the
				// company, state, product and recipient rules. An empty result from it is returned
				// as it is.
				imposto = objConexao.Consultar(string.Format("{0} WHERE IOF.Tributacao_EmpresaID = {1} AND IOF.Tributacao_EstadoID = {2} AND IOF.Tributacao_ProdutoID = {3} AND (IOF.Tributacao_TipoPessoa = 0)  AND " +
										  (paramTipoDestinatario.Equals(2) ? "IOF.Tributacao_TipoDestinatario = {5}" : "(IOF.Tributacao_TipoDestinatario = 0 OR IOF.Tributacao_TipoDestinatario = 1)"), strSql, paramEmpresaID, paramEstadoID, paramProdutoID, paramTipoCliente, paramTipoDestinatario));
			}

			return imposto;
		}

		/// <summary>
		/// Column/value pairs for insert and for the SET list of update. Booleans are stored as 1
		/// or 0, and Tributo_ID is left out, so an insert does not set it here.
		/// </summary>
		private List<SqlParametros> PreencheParametros(tributacao_GrupoImpostoInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();

			lstCampos.Add(new SqlParametros("Tributo_Descricao", paramObjInfo.Tributo_Descricao));
			lstCampos.Add(new SqlParametros("Tributo_RegimeTributacao", paramObjInfo.Tributo_RegimeTributacao));
			lstCampos.Add(new SqlParametros("Tributo_Tipo", paramObjInfo.Tributo_Tipo));
			lstCampos.Add(new SqlParametros("Tributo_IcmsOrIssqn", paramObjInfo.Tributo_IcmsOrIssqn));
			lstCampos.Add(new SqlParametros("Tributo_CFOP", paramObjInfo.Tributo_CFOP));
			lstCampos.Add(new SqlParametros("Tributo_GerarFinanceiro", paramObjInfo.Tributo_GerarFinanceiro.Equals(true) ? 1 : 0));
			lstCampos.Add(new SqlParametros("Tributo_CalcularIBPT", paramObjInfo.Tributo_CalcularIBPT.Equals(true) ? 1 : 0));
			lstCampos.Add(new SqlParametros("Tributo_IcmsCst", paramObjInfo.Tributo_IcmsCst));
			lstCampos.Add(new SqlParametros("Tributo_IcmsOrigem", paramObjInfo.Tributo_IcmsOrigem));
			lstCampos.Add(new SqlParametros("Tributo_IcmsPercentualBaseCalculo", paramObjInfo.Tributo_IcmsPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_IcmsPercentual", paramObjInfo.Tributo_IcmsPercentual));
			lstCampos.Add(new SqlParametros("Tributo_CalcularIcmsST", paramObjInfo.Tributo_CalcularIcmsST.Equals(true) ? 1 : 0));
			lstCampos.Add(new SqlParametros("Tributo_IpiCst", paramObjInfo.Tributo_IpiCst));
			lstCampos.Add(new SqlParametros("Tributo_IpiPercentualBaseCalculo", paramObjInfo.Tributo_IpiPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_IpiPercentual", paramObjInfo.Tributo_IpiPercentual));
			lstCampos.Add(new SqlParametros("Tributo_IpiCodigoEnquadramento", paramObjInfo.Tributo_IpiCodigoEnquadramento));
			lstCampos.Add(new SqlParametros("Tributo_PisCst", paramObjInfo.Tributo_PisCst));
			lstCampos.Add(new SqlParametros("Tributo_PisPercentualBaseCalculo", paramObjInfo.Tributo_PisPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_PisPercentual", paramObjInfo.Tributo_PisPercentual));
			lstCampos.Add(new SqlParametros("Tributo_PisSTGerar", paramObjInfo.Tributo_PisSTGerar.Equals(true) ? 1 : 0));
			lstCampos.Add(new SqlParametros("Tributo_PisSTPercentualBaseCalculo", paramObjInfo.Tributo_PisSTPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_PisSTPercentual", paramObjInfo.Tributo_PisSTPercentual));
			lstCampos.Add(new SqlParametros("Tributo_CofinsCst", paramObjInfo.Tributo_CofinsCst));
			lstCampos.Add(new SqlParametros("Tributo_CofinsPercentualBaseCalculo", paramObjInfo.Tributo_CofinsPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_CofinsPercentual", paramObjInfo.Tributo_CofinsPercentual));
			lstCampos.Add(new SqlParametros("Tributo_CofinsSTGerar", paramObjInfo.Tributo_CofinsSTGerar.Equals(true) ? 1 : 0));
			lstCampos.Add(new SqlParametros("Tributo_CofinsSTPercentualBaseCalculo", paramObjInfo.Tributo_CofinsSTPercentualBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_CofinsSTPercentual", paramObjInfo.Tributo_CofinsSTPercentual));
			lstCampos.Add(new SqlParametros("Tributo_EmpresaID", paramObjInfo.Tributo_EmpresaID));
			lstCampos.Add(new SqlParametros("Tributo_PisTipoBaseCalculo", paramObjInfo.Tributo_PisTipoBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_CofinsTipoBaseCalculo", paramObjInfo.Tributo_CofinsTipoBaseCalculo));
			lstCampos.Add(new SqlParametros("Tributo_IcmsPercentualCredito", paramObjInfo.Tributo_IcmsPercentualCredito));

			return lstCampos;
		}

		/// <summary>
		/// Row key for update and delete, made of Tributo_ID only.
		/// </summary>
		private List<SqlParametros> PreencheParametrosCondicionais(tributacao_GrupoImpostoInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();

			lstCampos.Add(new SqlParametros("Tributo_ID", paramObjInfo.Tributo_ID));

			return lstCampos;
		}
	}
}
