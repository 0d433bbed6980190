/*
 * Stores and reads sent-email records in EmailsEnviados. Inserir flattens an emailsEnviadosInfo
 * into column/value pairs for Conexao.Inserir. PesquisarDTPorID returns the matching rows as a
 * DataTable. Each record ties an email to a company, a user, an NFe number and an environment.
 */
using MelviRo.Classes;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class emailsEnviadosControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        /// <summary>
        /// PesquisarDTPorID extends this prefix with its WHERE clause.
        /// </summary>
        private string sqlDefault = "SELECT * FROM EmailsEnviados";

        public bool Inserir(emailsEnviadosInfo paramObjInfo)
        {
            return objConexao.Inserir("EmailsEnviados", PreencheParametros(paramObjInfo));
        }

        public DataTable PesquisarDTPorID(int paramID)
        {
            // paramID is written as a quoted literal, so 42 becomes EmailID = '42'.
            return objConexao.Consultar(string.Format(@"{0} WHERE EmailID = '{1}'",
                sqlDefault,
                paramID));
        }

        /// <summary>
        /// EmailID is not among the inserted columns; only the other ten fields of
        /// emailsEnviadosInfo are written.
        /// </summary>
        private List<SqlParametros> PreencheParametros(emailsEnviadosInfo paramObjInfo)
        {
            List<SqlParametros> campos = new List<SqlParametros>();
            campos.Add(new SqlParametros("EmailEmpresaID", paramObjInfo.EmailEmpresaID));
            campos.Add(new SqlParametros("EmailDataHora", paramObjInfo.EmailDataHora));
            campos.Add(new SqlParametros("EmailNumeroNFe", paramObjInfo.EmailNumeroNFe));
            campos.Add(new SqlParametros("EmailUsuarioID", paramObjInfo.EmailUsuarioID));
            campos.Add(new SqlParametros("EmailOrigem", paramObjInfo.EmailOrigem));
            campos.Add(new SqlParametros("EmailNomeDestino", paramObjInfo.EmailNomeDestino));
            campos.Add(new SqlParametros("EmailDestinatarios", paramObjInfo.EmailDestinatarios));
            // The bool is stored as an integer flag, with true written as 1 and false as 0.
            campos.Add(new SqlParametros("EmailAnexo", paramObjInfo.EmailAnexo.Equals(true) ? 1 : 0));
            campos.Add(new SqlParametros("EmailDescricao", paramObjInfo.EmailDescricao));
            campos.Add(new SqlParametros("EmailAmbienteNFe", paramObjInfo.EmailAmbienteNFe));
            return campos;
        }

        /// <summary>
        /// The condition list is keyed on EmailID alone, so it targets a single record.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(emailsEnviadosInfo paramObjInfo)
        {
            List<SqlParametros> condicoes = new List<SqlParametros>();
			condicoes.Add(new SqlParametros("EmailID", paramObjInfo.EmailID));
            return condicoes;
        }
    }

    /// <summary>
    /// Property names equal the column names that PreencheParametros and
    /// PreencheParametrosCondicionais send.
    /// </summary>
    public class emailsEnviadosInfo
    {
        public string EmailID
        {
            get;
            set;
        }
        public int EmailEmpresaID
        {
            get;
            set;
        }
        /// <summary>
        /// Passed to Inserir as a DateTime without any conversion.
        /// </summary>
        public System.DateTime EmailDataHora
        {
            get;
            set;
        }
        public int EmailNumeroNFe
        {
            get;
            set;
        }
        public int EmailUsuarioID
        {
            get;
            set;
        }
        public string EmailOrigem
        {
            get;
            set;
        }
        public string EmailNomeDestino
        {
            get;
            set;
        }
        public string EmailDestinatarios
        {
            get;
            set;
        }
        public bool EmailAnexo
        {
            get;
            set;
        }
        public string EmailDescricao
        {
            get;
            set;
        }
        public int EmailAmbienteNFe
        {
            get;
            set;
        }
    }
}
