/*
 * Writes and checks company records in the Empresas table through one Conexao built on the
 * "AdminConnectionString" setting. Inserir and Alterar send the full column list from
 * PreencheParametros, and Alterar picks the row by ID. AlterarDadosNFe sends only the NFe counters
 * and dates and picks the row by CNPJ. RetornaCNPJExistente runs a COUNT query built as text
 * instead of passing a parameter list. Each public method returns whatever the matching Conexao
 * call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MelviRo.Classes.Autenticacao
{
    public class EmpresaWEBControl
    {

        /// <summary>
        /// Shared by every call on this instance; each method builds its own column/value list and
        /// passes it with the table name.
        /// </summary>
        Conexao objConexao = new Conexao("AdminConnectionString");

        public bool Inserir(EmpresaWEBInfo paramEmpresaWEB)
        {
            return objConexao.Inserir("Empresas", PreencheParametros(paramEmpresaWEB));
        }

        public bool Alterar(EmpresaWEBInfo paramEmpresaWEB)
        {
            // The column values and the condition are built separately from the same object, so ID
            // must already hold the target row's key; ID itself is never among the values written.
            return objConexao.Atualizar("Empresas", PreencheParametros(paramEmpresaWEB), PreencheCondicoes(paramEmpresaWEB));
        }

        public bool AlterarDadosNFe(EmpresaWEBInfo paramEmpresaWEB)
        {
            // The row is chosen by CNPJ rather than ID, so the object needs CNPJ set even when ID
            // is zero.
            return objConexao.Atualizar("Empresas", PreencheParametrosDadosNFe(paramEmpresaWEB), PreencheCondicoesDadosNFe(paramEmpresaWEB));
        }

        public bool RetornaCNPJExistente(string paramCNPJ)
        {
            // A null CNPJ becomes an empty string; backslashes are removed and each single quote
            // is doubled because the value is placed inside the quoted SQL literal below.
            string strCNPJ = (paramCNPJ ?? String.Empty).Replace("\\", "").Replace("'", "''");
            DataTable dtResult = objConexao.Consultar(String.Format("SELECT COUNT(ID) FROM Empresas WHERE CNPJ = '{0}'", strCNPJ));

            // COUNT yields one row with one cell; the method returns true only when that count is
            // 0, that is, when no company has this CNPJ.
            return dtResult.Rows[0][0].ToString().Equals("0");
        }

        private List<SqlParametros> PreencheParametros(EmpresaWEBInfo objInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();
            parametros.Add(new SqlParametros("Nome", objInfo.Nome));
            parametros.Add(new SqlParametros("Razao", objInfo.Razao));
            parametros.Add(new SqlParametros("Contato", objInfo.Contato));
            parametros.Add(new SqlParametros("Endereco", objInfo.Endereco));
            parametros.Add(new SqlParametros("Numero", objInfo.Numero));
            parametros.Add(new SqlParametros("Complemento", objInfo.Complemento));
            parametros.Add(new SqlParametros("Bairro", objInfo.Bairro));
            parametros.Add(new SqlParametros("Cep", objInfo.CEP));
            // A MunicipioID of zero or less leaves the column out of the list rather than writing
            // 0; StatusID below is handled the same way.
            if (objInfo.MunicipioID > 0)
                parametros.Add(new SqlParametros("MunicipioID", objInfo.MunicipioID));
            parametros.Add(new SqlParametros("Fone1", objInfo.Fone1));
            parametros.Add(new SqlParametros("Fone2", objInfo.Fone2));
            parametros.Add(new SqlParametros("CNPJ", objInfo.CNPJ));
            parametros.Add(new SqlParametros("IE", objInfo.IE));
            parametros.Add(new SqlParametros("Site", objInfo.Site));
            if (objInfo.StatusID > 0)
                parametros.Add(new SqlParametros("StatusID", objInfo.StatusID));
            // Dates are sent as text with hours and minutes only, so seconds are dropped.
            parametros.Add(new SqlParametros("DataCadastro", objInfo.DataCadastro.ToString("yyyy-MM-dd HH:mm")));
            parametros.Add(new SqlParametros("DataAtualizacao", objInfo.DataAtualizacao.ToString("yyyy-MM-dd HH:mm")));
            parametros.Add(new SqlParametros("DataExpiracao", objInfo.DataExpiracao.ToString("yyyy-MM-dd HH:mm")));
            parametros.Add(new SqlParametros("DiaVencimento", objInfo.DiaVencimento.ToString()));
            // Decimals are turned into text with a point as the decimal mark: under a culture that
            // prints a comma, 1234.50 prints as "1234,50", removing points finds nothing, and
            // swapping the comma gives "1234.50". ValorInstalacao and Mensal go through the same
            // conversion.
            parametros.Add(new SqlParametros("ValorMensal", objInfo.ValorMensal.ToString().Replace(".", "").Replace(",", ".")));
            parametros.Add(new SqlParametros("Negociacao", objInfo.Negociacao));
            parametros.Add(new SqlParametros("ValorInstalacao", objInfo.ValorInstalacao.ToString().Replace(".", "").Replace(",", ".")));
            parametros.Add(new SqlParametros("Mensal", objInfo.Mensal.ToString().Replace(".", "").Replace(",", ".")));
            parametros.Add(new SqlParametros("UsuarioCadastrouID", objInfo.UsuarioCadastrouID));
            parametros.Add(new SqlParametros("UsuarioUltimaAlteracaoID", objInfo.UsuarioUltimaAlteracaoID));
            parametros.Add(new SqlParametros("Email", objInfo.Email));
            parametros.Add(new SqlParametros("Observacoes", objInfo.Observacoes));
            parametros.Add(new SqlParametros("Bloqueado", objInfo.Bloqueado));
            parametros.Add(new SqlParametros("AlbeLix", objInfo.AlbeLix));
            parametros.Add(new SqlParametros("NomeContador", objInfo.NomeContador));
            parametros.Add(new SqlParametros("FoneContador", objInfo.FoneContador));
            parametros.Add(new SqlParametros("EmailContador", objInfo.EmailContador));

            return parametros;
        }

        private List<SqlParametros> PreencheParametrosDadosNFe(EmpresaWEBInfo objInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();
            // An unset DateTime holds DateTime.MinValue, whose text matches one of the two checked
            // patterns depending on culture; such dates are left out of the update. The production
            // date below follows the same rule.
            if (!objInfo.DataUltimaNFeEmitidaHomologacao.ToString().Contains("01/01/0001") && !objInfo.DataUltimaNFeEmitidaHomologacao.ToString().Contains("1/1/0001"))
                parametros.Add(new SqlParametros("DataUltimaNFeEmitidaHomologacao", objInfo.DataUltimaNFeEmitidaHomologacao.ToString("yyyy-MM-dd HH:mm")));
            if (!objInfo.DataUltimaNFeEmitidaProducao.ToString().Contains("01/01/0001") && !objInfo.DataUltimaNFeEmitidaProducao.ToString().Contains("1/1/0001"))
                parametros.Add(new SqlParametros("DataUltimaNFeEmitidaProducao", objInfo.DataUltimaNFeEmitidaProducao.ToString("yyyy-MM-dd HH:mm")));
            // The counts are always sent, so a zero count is written as zero.
            parametros.Add(new SqlParametros("QuantidadeNFeEmitidaHomologacao", objInfo.QuantidadeNFeEmitidaHomologacao));
            parametros.Add(new SqlParametros("QuantidadeNFeEmitidaProducao", objInfo.QuantidadeNFeEmitidaProducao));

            return parametros;
        }

        private List<SqlParametros> PreencheCondicoes(EmpresaWEBInfo objInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();
            // Only ID is used as the condition for Alterar.
            parametros.Add(new SqlParametros("ID", objInfo.ID));

            return parametros;
        }

        private List<SqlParametros> PreencheCondicoesDadosNFe(EmpresaWEBInfo objInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();
            // Only CNPJ is used as the condition for AlterarDadosNFe.
            parametros.Add(new SqlParametros("CNPJ", objInfo.CNPJ));

            return parametros;
        }

    }
}
