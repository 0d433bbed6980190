/*
 * Stores and reads rows of Tributacao_AtribuicaoImpostos, each linking a product, company, state,
 * person type and recipient type to a tax group id. Insert, update and delete pass column/value
 * lists to Conexao's Inserir, Atualizar and Apagar. Update and delete find the row by the five key
 * columns from PreencheParametrosCondicionais, while the tax group id is only written. The lookups
 * build SQL text from integer arguments. They return either one filled info object or a DataTable
 * for display that joins in product, state and tax group names.
 */
namespace MelviRo.Classes
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class tributacao_AtribuicaoImpostosControl
	{
		/// <summary>
		/// Each control instance creates its own Conexao from the named connection, and all queries
		/// and writes here go through it.
		/// </summary>
		private Conexao objConexao = new Conexao("AlbeLixConnection");

		/// <summary>
		/// Base query for PesquisarRegistro, which appends its own WHERE clause to it.
		/// </summary>
		private string sqlDefault = "SELECT * FROM Tributacao_AtribuicaoImpostos";

		public bool Inserir(tributacao_AtribuicaoImpostosInfo paramObjInfo)
		{
			return objConexao.Inserir("Tributacao_AtribuicaoImpostos", PreencheParametros(paramObjInfo));
		}

		public bool Atualizar(tributacao_AtribuicaoImpostosInfo paramObjInfo)
		{
			// The SET list holds all six columns, but the match list holds only five. The same
			// object therefore finds the row by its key fields and rewrites its tax group, so
			// changing a key field in the object makes it target a different row.
			return objConexao.Atualizar("Tributacao_AtribuicaoImpostos", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
		}

		public bool Excluir(tributacao_AtribuicaoImpostosInfo paramObjID)
		{
			// Only the five key fields of the object are used here; Tributacao_GrupoImpostoID is
			// ignored.
			return objConexao.Apagar("Tributacao_AtribuicaoImpostos", PreencheParametrosCondicionais(paramObjID));
		}


		/// <summary>
		/// Looks up the assignment for one exact combination of the five keys and returns null when
		/// none exists. If several rows match, only the first returned row is read.
		/// </summary>
		public tributacao_AtribuicaoImpostosInfo PesquisarRegistro(int paramProdutoID, int paramEmpresaID, int paramEstadoID, int paramTipoPessoa, int paramTipoDestinatario)
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			tabela = objConexao.Consultar(string.Format("{0} WHERE Tributacao_ProdutoID = {1} AND Tributacao_EmpresaID = {2} AND Tributacao_EstadoID = {3} AND Tributacao_TipoPessoa = {4} AND Tributacao_TipoDestinatario = {5}",
				sqlDefault, paramProdutoID, paramEmpresaID, paramEstadoID, paramTipoPessoa, paramTipoDestinatario));

			if (tabela.Rows.Count > 0 && tabela != null)
			{
				tributacao_AtribuicaoImpostosInfo objInfo = new tributacao_AtribuicaoImpostosInfo();

				// Each column is read from the first row and must hold an integer, because a NULL
				// value would reach Convert.ToInt32 as empty text and throw.
				objInfo.Tributacao_ProdutoID = Convert.ToInt32(tabela.Rows[0]["Tributacao_ProdutoID"].ToString());
				objInfo.Tributacao_EstadoID = Convert.ToInt32(tabela.Rows[0]["Tributacao_EstadoID"].ToString());
				objInfo.Tributacao_GrupoImpostoID = Convert.ToInt32(tabela.Rows[0]["Tributacao_GrupoImpostoID"].ToString());
				objInfo.Tributacao_TipoPessoa = Convert.ToInt32(tabela.Rows[0]["Tributacao_TipoPessoa"].ToString());
				objInfo.Tributacao_TipoDestinatario = Convert.ToInt32(tabela.Rows[0]["Tributacao_TipoDestinatario"]);
				objInfo.Tributacao_EmpresaID = Convert.ToInt32(tabela.Rows[0]["Tributacao_EmpresaID"]);

				return objInfo;
			}
			else
				return null;
		}

		/// <summary>
		/// Picks the joiner for the next condition: ' AND ' once the text contains 'WHERE' anywhere
		/// (case-sensitive), otherwise ' WHERE '. For example, the first call in the search below
		/// gives ' WHERE TE.Tributacao_EmpresaID = 3', and the next call gives ' AND ...'.
		/// </summary>
		private string ValidarString(string str)
		{
			if (str.Contains("WHERE"))
				return " AND ";
			else
				return " WHERE ";
		}

		//Nessa busca só será possível através do Produto ou do Grupo do Produto.
		public System.Data.DataTable PesquisarImpostoDataSource(int paramTipo, int paramFiltroID, int paramEmpresaID)
		{
			// SWITCH turns the person and recipient type codes into labels such as '1 - Fisica'. A
			// code outside 0–2 matches no branch and shows no label. The LEFT JOIN chain keeps
			// each assignment even when its tax group, item or state row is missing, leaving those
			// names null.
			string strSql = "SELECT 'False' AS Check_, TE.Tributacao_ProdutoID, P.ItemDescricao, TE.Tributacao_EstadoID, E.Nome AS Estado, " +
				"SWITCH (TE.Tributacao_TipoPessoa = 0,'0 - Ambos', " +
								"TE.Tributacao_TipoPessoa = 1,'1 - Fisica', " +
								"TE.Tributacao_TipoPessoa = 2, '2 - Juridica'" +
											") AS Tributacao_TipoPessoa, " +

								"SWITCH (TE.Tributacao_TipoDestinatario = 0,'0 - Todos', " +
								"TE.Tributacao_TipoDestinatario = 1,'1 - Revenda', " +
								"TE.Tributacao_TipoDestinatario = 2, '2 - Consumidor Final'" +
											") AS Tributacao_TipoDestinatario, " +
				"TE.Tributacao_GrupoImpostoID, TOF.Tributo_Descricao " +
				"FROM (((Tributacao_AtribuicaoImpostos TE LEFT JOIN Tributacao_GrupoImposto TOF ON TE.Tributacao_GrupoImpostoID = TOF.Tributo_ID) " +
				"LEFT JOIN Itens P ON TE.Tributacao_ProdutoID = P.ItemID AND TE.Tributacao_EmpresaID = P.ItemEmpresaID) " +
				"LEFT JOIN Estados E ON TE.Tributacao_EstadoID = E.Codigo) ";


			// The company filter always comes first, so it gets the WHERE and every later filter
			// gets AND.
			strSql += ValidarString(strSql) + string.Format("TE.Tributacao_EmpresaID = {0}", paramEmpresaID);

			// A paramTipo of 0 filters by product id, and any other value treats paramFiltroID as
			// an item group id.
			if (paramTipo.Equals(0))
			{
				strSql += ValidarString(strSql) + string.Format("TE.Tributacao_ProdutoID = {0}", paramFiltroID);
			}
			else
			{
				// Filtering on P.ItemGrupoID drops assignments that have no matching Itens row,
				// since the joined column is null for them.
				strSql += ValidarString(strSql) + string.Format("P.ItemGrupoID = {0}", paramFiltroID);
			}

			// Product searches sort by state name only, while group searches sort by item
			// description and then state name.
			return objConexao.Consultar(string.Format("{0} " + (paramTipo.Equals(0) ? " ORDER BY Nome" : " ORDER BY ItemDescricao, Nome"),strSql));
		}

		/// <summary>
		/// Column/value pairs for INSERT and for the SET part of UPDATE, holding all six fields
		/// including the key fields.
		/// </summary>
		private List<SqlParametros> PreencheParametros(tributacao_AtribuicaoImpostosInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();

			lstCampos.Add(new SqlParametros("Tributacao_ProdutoID", paramObjInfo.Tributacao_ProdutoID));
			lstCampos.Add(new SqlParametros("Tributacao_EstadoID", paramObjInfo.Tributacao_EstadoID));
			lstCampos.Add(new SqlParametros("Tributacao_TipoPessoa", paramObjInfo.Tributacao_TipoPessoa));
			lstCampos.Add(new SqlParametros("Tributacao_TipoDestinatario", paramObjInfo.Tributacao_TipoDestinatario));
			lstCampos.Add(new SqlParametros("Tributacao_GrupoImpostoID", paramObjInfo.Tributacao_GrupoImpostoID));
			lstCampos.Add(new SqlParametros("Tributacao_EmpresaID", paramObjInfo.Tributacao_EmpresaID));

			return lstCampos;
		}

		/// <summary>
		/// Row-matching pairs for update and delete, made of the five identifying fields without
		/// the tax group id.
		/// </summary>
		private List<SqlParametros> PreencheParametrosCondicionais(tributacao_AtribuicaoImpostosInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();

			lstCampos.Add(new SqlParametros("Tributacao_ProdutoID", paramObjInfo.Tributacao_ProdutoID));
			lstCampos.Add(new SqlParametros("Tributacao_EstadoID", paramObjInfo.Tributacao_EstadoID));
			lstCampos.Add(new SqlParametros("Tributacao_TipoPessoa", paramObjInfo.Tributacao_TipoPessoa));
			lstCampos.Add(new SqlParametros("Tributacao_TipoDestinatario", paramObjInfo.Tributacao_TipoDestinatario));
			lstCampos.Add(new SqlParametros("Tributacao_EmpresaID", paramObjInfo.Tributacao_EmpresaID));

			return lstCampos;
		}
	}
}
