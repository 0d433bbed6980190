/*
 * Reads and writes measurement unit rows in UnidadesMedidas through Conexao, matching rows by
 * UnidadeID for update and delete. Searches return DataTables directly.
 */
namespace MelviRo.Classes
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class unidadesMedidasControl
	{
		private Conexao objConexao = new Conexao("AlbeLixConnection");

		private string sqlDefault = "SELECT * FROM UnidadesMedidas";

		public bool Inserir(unidadesMedidasInfo paramObjInfo)
		{
			return objConexao.Inserir("UnidadesMedidas", PreencheParametros(paramObjInfo));
		}

		public bool Atualizar(unidadesMedidasInfo paramObjInfo)
		{
			return objConexao.Atualizar("UnidadesMedidas", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
		}

		public bool Excluir(unidadesMedidasInfo paramObjID)
		{
			return objConexao.Apagar("UnidadesMedidas", PreencheParametrosCondicionais(paramObjID));
		}

		public System.Data.DataTable PesquisarUnidadesDataSource()
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			// Lists every unit with only its id and description, applying no status filter and no
			// ordering.
			tabela = objConexao.Consultar(string.Format("SELECT U.UnidadeID, U.UnidadeDescricao FROM UnidadesMedidas U "));

			return tabela;
		}

		public System.Data.DataTable PesquisarUnidadePorCodigo(int paramUnidadeID)
		{
			System.Data.DataTable tabela = new System.Data.DataTable();

			// Returns all columns for one id; an unknown id gives an empty table.
			tabela = objConexao.Consultar(string.Format("{0} WHERE UnidadeID = {1} ", sqlDefault, paramUnidadeID));

			return tabela;
		}

		/// <summary>
		/// UnidadeID is not among the written columns, so update never changes it and insert does
		/// not supply it.
		/// </summary>
		private List<SqlParametros> PreencheParametros(unidadesMedidasInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();
			lstCampos.Add(new SqlParametros("UnidadeDescricao", paramObjInfo.UnidadeDescricao));
			// The status flag is stored as 1 for true and 0 for false.
			lstCampos.Add(new SqlParametros("UnidadeSituacao", paramObjInfo.UnidadeSituacao.Equals(true) ? 1 : 0));
			return lstCampos;
		}

		private List<SqlParametros> PreencheParametrosCondicionais(unidadesMedidasInfo paramObjInfo)
		{
			List<SqlParametros> lstCampos = new List<SqlParametros>();
			lstCampos.Add(new SqlParametros("UnidadeID", paramObjInfo.UnidadeID));
			return lstCampos;
		}
	}
}
