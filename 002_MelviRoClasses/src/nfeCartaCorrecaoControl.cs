/*
 * Writes and reads NFeCartaCorrecao rows, each tied to an NFe by number, environment and company,
 * with CCeSequencia numbering the rows of one invoice. Inserir writes one row through Conexao. The
 * read methods append conditions to a base query, using ValidarString to put WHERE before the
 * first condition and AND before the rest. PesquisarUltimaCorrecaoEmitida finds the highest
 * sequence first and then loads that row. PesquisarImpressaoCCe loads one row together with
 * invoice, company, client and supplier details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MelviRo.Classes
{
    public class nfeCartaCorrecaoControl
    {
        #region Sql Padrãos

        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = @"SELECT * FROM NFeCartaCorrecao";

        /// <summary>
        /// Starts from NFeCartaCorrecao and LEFT JOINs the NFe on number, company and environment.
        /// It then joins that NFe's client and supplier, each with its city and state, and the
        /// company from Empresas with its city and state. Each join sits in its own parentheses, so
        /// it applies to the result of the joins before it. Because every join is LEFT, a row with
        /// no matching NFe, client or supplier still comes back, with those columns empty. The text
        /// contains no WHERE, so ValidarString adds one for the first filter.
        /// </summary>
        private string sqlImpressaoCCe = @"SELECT 
                EE.RazaoSocial AS EmpresaRazaoSocial, 
                EE.Endereco AS EmpresaEndereco, 
                EE.Numero AS EmpresaNumero, 
                EE.Bairro AS EmpresaBairro, 
                EE.Cep AS EmpresaCep, 
                CE.Nome AS EmpresaCidade, 
                EM.Nome AS EmpresaUF, 
                EE.Fone AS EmpresaFone, 
                EE.CNPJ AS EmpresaCnpj, 
                EE.InscricaoEstadual AS EmpresaIE, 
                ClienteNomeRazaoSocial AS ClienteNome , 
                FornecedorNomeRazaoSocial AS FornecedorNome,
                ClienteEndereco, 
                FornecedorEndereco,
                ClienteNumero, 
                FornecedorNumero,
                ClienteBairro, 
                FornecedorBairro,
                ClienteCep, 
                FornecedorCep,
                CC.Nome AS ClienteCidade,  
                CF.Nome AS FornecedorCidade,
                EC.Nome AS ClienteUF, 
                EF.Nome AS FornecedorUF,
                ClienteFonePrincipal AS ClienteFone, 
                FornecedorFonePrincipal AS FornecedorFone,
                ClienteCPFCNPJ, 
                CNPJ AS FornecedorCPFCNPJ,
                ClienteRGIE, 
                FornecedorRGIE, 
                NF.NFeNumero, 
                NF.NFeAmbiente, 
                NF.NFeEmpresaID, 
                NF.NFeDataEmissao AS NFeEmissao,
                NF.NFeChaveAcesso, 
                NFC.CCeDataAutorizacao AS CCeData, 
                NFC.CCeSequencia, 
                NFC.CCeProtocoloAutorizacao, 
                NFC.CCeCorrecao AS CCeCorrecoes
            FROM 
            ((((((((((NFeCartaCorrecao NFC
            LEFT JOIN NFe NF ON 
            NFC.CCeNumeroNFe = NF.NFeNumero AND 
            NFC.CCeEmpresaID = NF.NFeEmpresaID AND 
            NFC.CCeAmbiente = NF.NFeAmbiente) 
            LEFT JOIN Clientes C ON 
            NF.NFeClienteID = C.ClienteID)
            LEFT JOIN Fornecedores F ON 
            NF.NFeFornecedorID = F.FornecedorID) 
            LEFT JOIN Cidades CC ON 
            C.ClienteCidadeID = CC.Codigo)
            LEFT JOIN Estados EC ON
            CC.EstadoID = EC.Codigo)
            LEFT JOIN Cidades CF ON 
            F.FornecedorCidadeID = CF.Codigo) 
            LEFT JOIN Estados EF ON
            CF.EstadoID = EF.Codigo)
            LEFT JOIN Empresas EE ON
            NFC.CCeEmpresaID = EE.Codigo)
            LEFT JOIN Cidades CE ON
            EE.Cidade = CE.Codigo)
            LEFT JOIN Estados EM ON
            CE.EstadoID = EM.Codigo)
            ";

        #endregion

        public Boolean Inserir(nfeCartaCorrecaoInfo paramObjInfo)
        {
            return objConexao.Inserir("NFeCartaCorrecao", PreencheParametros(paramObjInfo));
        }

        public DataTable PesquisarCartasCorrecao(int paramNumeroNFe, int paramAmbiente, int paramEmpresaID)
        {
            // Returns every row of one invoice, highest sequence first.
            return objConexao.Consultar(string.Format("{0} WHERE CCeNumeroNFe = {1} AND CCeAmbiente = {2} AND CCeEmpresaID = {3} ORDER BY CCeSequencia DESC", sqlDefault, paramNumeroNFe, paramAmbiente, paramEmpresaID));
        }

        /// <summary>
        /// Returns " AND " once the text already contains WHERE and " WHERE " otherwise, so any
        /// number of conditions can be appended in turn. The test is case-sensitive and searches
        /// the whole text, base query included.
        /// </summary>
        private string ValidarString(string str)
        {
            if (str.Contains("WHERE"))
                return " AND ";
            else
                return " WHERE ";
        }

        public DataTable PesquisarUltimaCorrecaoEmitida(int paramNumeroNFe, int paramAmbiente, int paramEmpresaID)
        {
            string sql = sqlDefault;
            DataTable dados = objConexao.Consultar(string.Format(@"SELECT MAX(CCeSequencia) as NumeroSequencia FROM NFeCartaCorrecao WHERE CCeNumeroNFe = {0} AND CCeAmbiente = {1} AND CCeEmpresaID = {2}",
                paramNumeroNFe, paramAmbiente, paramEmpresaID));


            if (dados.Rows.Count > 0)
            {
                // MAX always yields one row. When the invoice has no rows the value is DBNull,
                // whose ToString is empty, so null is returned instead of a table, as it also is
                // when no row comes back at all.
                if (dados.Rows[0]["NumeroSequencia"].ToString() != "")
                {
                    // Number and environment are filtered only when positive, while company and
                    // sequence are always added. For example, NFe 120, environment 2, company 1
                    // and highest sequence 3 give SELECT * FROM NFeCartaCorrecao WHERE
                    // CCeNumeroNFe = 120 AND CCeAmbiente = 2 AND CCeEmpresaID = 1 AND CCeSequencia
                    // = 3.
                    if (paramNumeroNFe > 0)
                        sql += ValidarString(sql) + string.Format("CCeNumeroNFe = {0} ", paramNumeroNFe);
                    if (paramAmbiente > 0)
                        sql += ValidarString(sql) + string.Format("CCeAmbiente = {0} ", paramAmbiente);
                    sql += ValidarString(sql) + string.Format("CCeEmpresaID = {0} ", paramEmpresaID);
                    sql += ValidarString(sql) + string.Format("CCeSequencia = {0} ", dados.Rows[0]["NumeroSequencia"].ToString());

                    return objConexao.Consultar(string.Format(sql));
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Loads the print data for one row, picked by invoice number, environment, company and
        /// sequence. All four filters are always added: the first with WHERE and the rest with AND.
        /// </summary>
        public DataTable PesquisarImpressaoCCe(int paramNumeroNFe, int paramAmbiente, int paramEmpresaID, int paramSequencia)
        {
            string sql = sqlImpressaoCCe;

            sql += ValidarString(sql) + string.Format("NFC.CCeNumeroNFe = {0}", paramNumeroNFe);
            sql += ValidarString(sql) + string.Format("NFC.CCeAmbiente = {0}", paramAmbiente);
            sql += ValidarString(sql) + string.Format("NFC.CCeEmpresaID = {0}", paramEmpresaID);
            sql += ValidarString(sql) + string.Format("NFC.CCeSequencia = {0}", paramSequencia);

            return objConexao.Consultar(string.Format("{0}", sql));
            
        }


        /// <summary>
        /// Lists every column except CCeID for Inserir. CCeSequencia is taken from the caller as
        /// given and is not computed here.
        /// </summary>
        private List<SqlParametros> PreencheParametros(nfeCartaCorrecaoInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("CCeNumeroNFe", paramObjInfo.CCeNumeroNFe));
            parametros.Add(new SqlParametros("CCeAmbiente", paramObjInfo.CCeAmbiente));
            parametros.Add(new SqlParametros("CCeEmpresaID", paramObjInfo.CCeEmpresaID));
            parametros.Add(new SqlParametros("CCeSequencia", paramObjInfo.CCeSequencia));
            parametros.Add(new SqlParametros("CCeCorrecao", paramObjInfo.CCeCorrecao));
            parametros.Add(new SqlParametros("CCeDataAutorizacao", paramObjInfo.CCeDataAutorizacao));
            parametros.Add(new SqlParametros("CCeProtocoloAutorizacao", paramObjInfo.CCeProtocoloAutorizacao));

            return parametros;
        }

        private List<SqlParametros> PreencheParametrosCondicionais(nfeCartaCorrecaoInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("CCeID", paramObjInfo.CCeID));

            return parametros;
        }
    }
}
