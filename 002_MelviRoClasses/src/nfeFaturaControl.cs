/*
 * Manages the payment installments of an NFe in NFeFatura. Rows are grouped by company, NFe number
 * and environment. PesquisarFatura reads that group, PesquisarDuplicatas narrows it to one payment
 * form, and Excluir deletes by the same three values. Inserir writes one installment from an
 * nfeFaturaInfo.
 */
using MelviRo.Classes;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class nfeFaturaControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = "SELECT * FROM NFeFatura";
       
        public bool Inserir(nfeFaturaInfo paramObjInfo)
        {
            return objConexao.Inserir("NFeFatura", PreencheParametros(paramObjInfo));
        }

        /// <summary>
        /// The conditions passed to Apagar are company, NFe number and environment, with no
        /// FaturaID. The delete therefore targets every installment that shares those values, for
        /// example all three parcels of NFe 120 in environment 2 for company 1.
        /// </summary>
        public bool Excluir(nfeFaturaInfo paramObjID)
        {
            return objConexao.Apagar("NFeFatura", PreencheParametrosCondicionais(paramObjID));
        }

        public DataTable PesquisarFatura(int paramNumeroNFe, int paramAmbiente, int paramEmpresaID)
        {
            // All three ints go straight into the SQL. The environment condition keeps invoices
            // with the same number in different environments apart.
            return objConexao.Consultar(string.Format(@"{0} WHERE FaturaNumeroNFe = {1} AND FaturaAmbienteNFe = {2} AND FaturaEmpresaID = {3} ",
                sqlDefault,
                paramNumeroNFe,
                paramAmbiente,
                paramEmpresaID));
        }

        public DataTable PesquisarDuplicatas(int paramNumeroNFe, int paramAmbiente, int paramEmpresaID)
        {
            // The payment form text must match exactly, so a row stored with any other wording or
            // code is left out.
            return objConexao.Consultar(string.Format(@"{0} WHERE FaturaFormaPagamento = '14 - Duplicata Mercantil' AND   
                                                    FaturaNumeroNFe = {1} AND FaturaAmbienteNFe = {2} AND FaturaEmpresaID = {3} ",
                                                                sqlDefault,
                                                                paramNumeroNFe,
                                                                paramAmbiente,
                                                                paramEmpresaID));
        }


        /// <summary>
        /// FaturaID is not written; the other seven fields are.
        /// </summary>
        private List<SqlParametros> PreencheParametros(nfeFaturaInfo paramObjInfo)
        {
            List<SqlParametros> campos = new List<SqlParametros>();
            campos.Add(new SqlParametros("FaturaNumeroNFe", paramObjInfo.FaturaNumeroNFe));
            campos.Add(new SqlParametros("FaturaAmbienteNFe", paramObjInfo.FaturaAmbienteNFe));
            campos.Add(new SqlParametros("FaturaEmpresaID", paramObjInfo.FaturaEmpresaID));
            campos.Add(new SqlParametros("FaturaDataVencimento", paramObjInfo.FaturaDataVencimento));
            campos.Add(new SqlParametros("FaturaValor", paramObjInfo.FaturaValor));
            campos.Add(new SqlParametros("FaturaParcela", paramObjInfo.FaturaParcela));
            campos.Add(new SqlParametros("FaturaFormaPagamento", paramObjInfo.FaturaFormaPagamento));
            return campos;
        }

        /// <summary>
        /// These are the same three keys that PesquisarFatura filters on.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(nfeFaturaInfo paramObjInfo)
        {
            List<SqlParametros> condicoes = new List<SqlParametros>();
			condicoes.Add(new SqlParametros("FaturaEmpresaID", paramObjInfo.FaturaEmpresaID));
			condicoes.Add(new SqlParametros("FaturaNumeroNFe", paramObjInfo.FaturaNumeroNFe));
			condicoes.Add(new SqlParametros("FaturaAmbienteNFe", paramObjInfo.FaturaAmbienteNFe));
            return condicoes;
        }
    }

    public class nfeFaturaInfo
    {
		/// <summary>
		/// Not used by any insert, delete or search condition in this class.
		/// </summary>
		public int FaturaID {
			get;
			set;
		}
		public int FaturaNumeroNFe {
			get;
			set;
		}
		public int FaturaAmbienteNFe {
			get;
			set;
		}
		public System.DateTime FaturaDataVencimento {
			get;
			set;
		}
		public decimal FaturaValor {
			get;
			set;
		}
		/// <summary>
		/// Held as text, so parcel labels are stored exactly as given.
		/// </summary>
		public string FaturaParcela {
			get;
			set;
		}
		public int FaturaEmpresaID {
			get;
			set;
		}
		public string FaturaFormaPagamento {
			get;
			set;
		}
	}
}
