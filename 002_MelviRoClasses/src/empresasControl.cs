using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela Empresas
    /// </summary>
    public class empresasControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        /// <summary>
        /// Each join is nested in parentheses around the previous one. LEFT joins keep companies
        /// with no matching city, which then get a null NomeCidade and SiglaEstado.
        /// </summary>
        private string sqlDefault = "SELECT E.Codigo, E.RazaoSocial, E.NomeFantasia, E.Fone, E.Fax, E.Celular, E.Endereco, E.Bairro, E.Cep, E.Numero, E.Complemento, E.Cidade, C.Nome AS NomeCidade, ES.Sigla AS SiglaEstado, E.CNPJ, E.InscricaoEstadual, E.InscricaoMunicipal, E.EmailDescricao, E.EmailSenha, E.EmailSmtp, E.EmailPorta, E.EmailRequerAutenticacao, E.Site, E.RegimeTributacao, E.NomeContador, E.FoneContador, E.EmailContador, E.CertificadoDigital, E.EmpresaID, E.Logomarca " +
                                    "FROM (Empresas E " +
                                    "LEFT JOIN Cidades C ON E.Cidade = C.Codigo) " +
                                    "LEFT JOIN Estados ES ON C.EstadoID = ES.Codigo";

        #region Funções da Application

        /// <summary>
        /// Metodo que le os dados que estão na classe empresasInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        public bool Inserir(empresasInfo paramObjInfo)
        {
            // Codigo is not sent. EmpresaID is sent only when it is not null or empty.
            return objConexao.Inserir("Empresas", PreencheParametros(paramObjInfo));
        }
        
        /// <summary>
        /// Lê os registros que estão na classe empresasInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        public bool Atualizar(empresasInfo paramObjInfo)
        {
            // Overwrites every mapped column with the object's values, nulls included, on the row
            // whose Codigo matches. An empty EmpresaID leaves the stored one unchanged.
            return objConexao.Atualizar("Empresas", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Lê os registros que estão na classe empresasInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        public bool AtualizarDataExpiracao(empresasInfo paramObjInfo)
        {
            // Writes only the EmpresaID column of the row matched by Codigo, even when EmpresaID
            // is null or empty.
            return objConexao.Atualizar("Empresas", PreencheParametrosDataExpiracao(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        /// <summary>
        /// Metodo que traz um DataTable com os campos Codigo, RazaoSocial, NomeFantasia, CNPJ, InscricaoEstadual, Cidade, Fone, RegimeTributacao, EmpresaID
        /// </summary>
        public DataTable PesquisarEmpresasDataSource()
        {
            // Returns every company with no filter. Cidade here is the city code, not its name.
            string isSql =  "SELECT E.Codigo, E.RazaoSocial, E.NomeFantasia, E.CNPJ, " +
                            " E.InscricaoEstadual, E.Cidade, E.Fone, E.RegimeTributacao, E.EmpresaID " +
                            "From Empresas E ";
            DataTable isDataTable = new DataTable();
            
            isDataTable = objConexao.Consultar(isSql);
            return isDataTable;
        }

        /// <summary>
        /// Metodo retorna um DataTable apenas com todas campos da Empresa selecionado
        /// </summary>        
        /// <returns>DataTable com os campos da tabela Empresas e endereços</returns>        
        public DataTable PesquisarEmpresaPorCodigo(int paramEmpresaID)
        {
            // Matches on Codigo, not on EmpresaID.
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE E.Codigo = {1} ", sqlDefault, paramEmpresaID));
            return isDataTable;
        }
        public DataTable PesquisarTodasEmpresa()
        {
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} ", sqlDefault));
            return isDataTable;
        }

        /// <summary>
        /// Metodo retorna nome da empresa por cnpj
        /// </summary>        
        /// <returns>Nome da Empresa</returns>   
        public string PesquisarEmpresa(string paramCNPJ)
        {
            // A CNPJ with no match gives an empty string. When several rows match, the first row's
            // name is used.
            DataTable isDataTable = objConexao.Consultar("SELECT RazaoSocial FROM Empresas where CNPJ = '" + EscaparTexto(paramCNPJ) + "'");
            if (isDataTable.Rows.Count > 0 && isDataTable != null)
                return Convert.ToString(isDataTable.Rows[0]["RazaoSocial"]);
            else
                return string.Empty;
        }
        /// <summary>
        /// Retorna o ultimo ID da tabela Empresas se nao tiver registros irá retornar o numero 1
        /// </summary>
        /// <returns>Retorna o último Id do campo Codigo da tabela Empresas</returns>
        public int PesquisarUltimoID()
        {
            // On an empty table MAX gives one row holding NULL, which prints as empty and turns
            // into 1. Codigos 3 and 7 give 7. The result is not incremented, so an empty table and
            // a table whose top Codigo is 1 both give 1.
            DataTable isDataTable = objConexao.Consultar("SELECT MAX(Codigo) AS Codigo FROM Empresas");
            if (isDataTable.Rows.Count > 0 && isDataTable != null)
                return !string.IsNullOrEmpty(isDataTable.Rows[0]["Codigo"].ToString()) ? Convert.ToInt32(isDataTable.Rows[0]["Codigo"]) : 1;
            else
                return 1;

        }
        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de empresasInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(empresasInfo paramObjInfo)
        {
            // Codigo is never written here, because it only selects the row. Logomarca is not sent
            // either.
            List<SqlParametros> isParametros = new List<SqlParametros>();

            //Aba Dados Empresariais            
            isParametros.Add(new SqlParametros("RazaoSocial", paramObjInfo.RazaoSocial));
            isParametros.Add(new SqlParametros("NomeFantasia", paramObjInfo.NomeFantasia));
            isParametros.Add(new SqlParametros("Fone", paramObjInfo.Fone));
            isParametros.Add(new SqlParametros("Fax", paramObjInfo.Fax));
            isParametros.Add(new SqlParametros("Celular", paramObjInfo.Celular));
            //Aba Endereço
            isParametros.Add(new SqlParametros("Endereco", paramObjInfo.Endereco));
            isParametros.Add(new SqlParametros("Bairro", paramObjInfo.Bairro));
            isParametros.Add(new SqlParametros("Cep", paramObjInfo.Cep));
            isParametros.Add(new SqlParametros("Numero", paramObjInfo.Numero));
            isParametros.Add(new SqlParametros("Complemento", paramObjInfo.Complemento));
            isParametros.Add(new SqlParametros("Cidade", paramObjInfo.Cidade));

            //Aba Dados Fiscais
            isParametros.Add(new SqlParametros("CNPJ", paramObjInfo.CNPJ));
            isParametros.Add(new SqlParametros("InscricaoEstadual", paramObjInfo.InscricaoEstadual));
            isParametros.Add(new SqlParametros("InscricaoMunicipal", paramObjInfo.InscricaoMunicipal));

            //Aba Configuração Email
            isParametros.Add(new SqlParametros("EmailDescricao", paramObjInfo.EmailDescricao));
            isParametros.Add(new SqlParametros("EmailSenha", paramObjInfo.EmailSenha));
            isParametros.Add(new SqlParametros("EmailSmtp", paramObjInfo.EmailSmtp));
            isParametros.Add(new SqlParametros("EmailPorta", paramObjInfo.EmailPorta));
            // Stored as 1 or 0 rather than as a boolean.
            isParametros.Add(new SqlParametros("EmailRequerAutenticacao", paramObjInfo.EmailRequerAutenticacao.Equals(true) ? 1 : 0));

            //Aba Dados complementares
            isParametros.Add(new SqlParametros("Site", paramObjInfo.Site));
            isParametros.Add(new SqlParametros("RegimeTributacao", paramObjInfo.RegimeTributacao));
            isParametros.Add(new SqlParametros("NomeContador", paramObjInfo.NomeContador));
            isParametros.Add(new SqlParametros("FoneContador", paramObjInfo.FoneContador));
            isParametros.Add(new SqlParametros("EmailContador", paramObjInfo.EmailContador));

            //Aba Certificado Digital
            isParametros.Add(new SqlParametros("CertificadoDigital", paramObjInfo.CertificadoDigital));
                        
            //Adicional
            if (!string.IsNullOrEmpty(paramObjInfo.EmpresaID))
                isParametros.Add(new SqlParametros("EmpresaID", paramObjInfo.EmpresaID));

            return isParametros;
        }

        /// <summary>
        ///  Função que passa os parametro de empresasInfo, não é uma duplicidade,
        ///  para as variável que irá ser parametrizadas com os campos da tabela,
        ///  para Atualização apenas da data de expiração 
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosDataExpiracao(empresasInfo paramObjInfo)
        {
            List<SqlParametros> isParametros = new List<SqlParametros>();

            // Sent even when null or empty, unlike in PreencheParametros.
            isParametros.Add(new SqlParametros("EmpresaID", paramObjInfo.EmpresaID));

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de empresasInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto empresasInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(empresasInfo paramObjInfo)
        {

            List<SqlParametros> isParametros = new List<SqlParametros>();
            // Codigo is the sole condition for the update.
            isParametros.Add(new SqlParametros("Codigo", paramObjInfo.Codigo));

            return isParametros;
        }

        /// <summary>
        /// Função que prepara um texto para ser usado entre aspas simples na instrução SQL
        /// </summary>
        /// <param name="paramValor">Texto a ser preparado</param>
        private string EscaparTexto(string paramValor)
        {
            // Doubling each quote keeps the CNPJ inside its SQL literal. Null gives an empty
            // string.
            return paramValor == null ? string.Empty : paramValor.Replace("'", "''");
        }

        #endregion
    }
}
