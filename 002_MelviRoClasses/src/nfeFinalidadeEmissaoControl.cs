/*
 * Stores and reads NFeFinalidadeEmissao rows, each tied to an NFe through company, NFe number and
 * environment. Inserir writes every column except FinalidadeID through Conexao. Excluir passes
 * that company, number and environment triple as its condition rather than FinalidadeID. Both
 * searches filter on the same triple, and PesquisarRegistros also filters on the document-type
 * text, which EscaparTexto prepares for use inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class nfeFinalidadeEmissaoControl
    {
        #region Sql Padrãos

        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = @"SELECT * FROM NFeFinalidadeEmissao";

        #endregion

        public Boolean Inserir(nfeFinalidadeEmissaoInfo paramObjInfo)
        {
            return objConexao.Inserir("NFeFinalidadeEmissao", PreencheParametros(paramObjInfo));
        }

        public Boolean Excluir(nfeFinalidadeEmissaoInfo paramObjID)
        {
            return objConexao.Apagar("NFeFinalidadeEmissao", PreencheParametrosCondicionais(paramObjID));
        }


        public DataTable PesquisarRegistros(int paramEmpresaID, int paramNumeroNFe, int paramAmbiente, string paramTipo)
        {
            // The three IDs are ints and go in as bare numbers; only the type is quoted. For
            // example, company 1, NFe 50, environment 2 and type X give WHERE FinalidadeEmpresaID
            // = 1 AND FinalidadeNumeroNFe = 50 AND FinalidadeAmbienteNFe = 2 AND
            // FinalidadeTipoDocumentoFiscal = 'X'.
            return objConexao.Consultar(string.Format("{0} WHERE FinalidadeEmpresaID = {1} AND FinalidadeNumeroNFe = {2} AND FinalidadeAmbienteNFe = {3} AND FinalidadeTipoDocumentoFiscal = '{4}' ", 
                sqlDefault, paramEmpresaID, paramNumeroNFe, paramAmbiente, EscaparTexto(paramTipo)));
        }

        public DataTable PesquisarRegistrosGerarXml(int paramEmpresaID, int paramNumeroNFe, int paramAmbiente)
        {
            // Uses the same filter without the document type, so rows of every type for that NFe
            // come back.
            return objConexao.Consultar(string.Format("{0} WHERE FinalidadeEmpresaID = {1} AND FinalidadeNumeroNFe = {2} AND FinalidadeAmbienteNFe = {3} ",
                sqlDefault, paramEmpresaID, paramNumeroNFe, paramAmbiente));
        }

        /// <summary>
        /// Doubles backslashes and single quotes; for example, a'b becomes a''b. Null stays null,
        /// which string.Format writes as empty text.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            if (texto == null)
                return null;

            return texto.Replace("\\", "\\\\").Replace("'", "''");
        }


        private List<SqlParametros> PreencheParametros(nfeFinalidadeEmissaoInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("FinalidadeNumeroNFe", paramObjInfo.FinalidadeNumeroNFe));
            parametros.Add(new SqlParametros("FinalidadeAmbienteNFe", paramObjInfo.FinalidadeAmbienteNFe));
            parametros.Add(new SqlParametros("FinalidadeTipoEmissao", paramObjInfo.FinalidadeTipoEmissao));
            parametros.Add(new SqlParametros("FinalidadeTipoDocumentoFiscal", paramObjInfo.FinalidadeTipoDocumentoFiscal));
            parametros.Add(new SqlParametros("FinalidadeChaveAcesso", paramObjInfo.FinalidadeChaveAcesso));
            parametros.Add(new SqlParametros("FinalidadeCupomFiscalModelo", paramObjInfo.FinalidadeCupomFiscalModelo));
            parametros.Add(new SqlParametros("FinalidadeNumeroECF", paramObjInfo.FinalidadeNumeroECF));
            parametros.Add(new SqlParametros("FinalidadeNumeroCupom", paramObjInfo.FinalidadeNumeroCupom));
            parametros.Add(new SqlParametros("FinalidadeEmpresaID", paramObjInfo.FinalidadeEmpresaID));

            return parametros;
        }

        /// <summary>
        /// Names the same three columns the searches filter on, with no FinalidadeID among them.
        /// </summary>
        private List<SqlParametros> PreencheParametrosCondicionais(nfeFinalidadeEmissaoInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("FinalidadeEmpresaID", paramObjInfo.FinalidadeEmpresaID));
            parametros.Add(new SqlParametros("FinalidadeNumeroNFe", paramObjInfo.FinalidadeNumeroNFe));
            parametros.Add(new SqlParametros("FinalidadeAmbienteNFe", paramObjInfo.FinalidadeAmbienteNFe));


            return parametros;
        }
    }
}
