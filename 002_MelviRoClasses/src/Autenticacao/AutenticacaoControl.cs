using System;
using System.Data;
using System.Data.SqlClient;

namespace MelviRo.Classes.Autenticacao
{
    /// <summary>
    /// Classe de controle para autenticar o sistema junto à administração
    /// </summary>
    public class AutenticacaoControl
    {
        /// <summary>
        /// Uses the administration database connection, not the AlbeLixConnection used by the table
        /// controls.
        /// </summary>
        private Conexao objConexao = new Conexao("AdminConnectionString");
        /// <summary>
        /// Metodo que verifica a situação da empresa informada no Login
        /// </summary>
        /// <param name="paramCNPJ">CNPJ para Autenticar</param>
        /// <returns>DataTable com as informações Descricao, Liberacao, QtdeBloqueio</returns>
        public DataTable RetornaSituacaoEmpresa(string paramCNPJ)
        {
            // Yields no row when the CNPJ is unknown or its StatusID has no match in
            // StatusEmpresas, since the join is inner. QtdeBloqueio counts only the blocks dated
            // inside the window written in the query.
            return objConexao.Consultar(string.Format("SELECT SE.Descricao, SE.Liberacao, " +
                    "(SELECT COUNT(EB.ID) FROM EmpresasBloqueios EB WHERE EB.EmpresaID = E.ID " +
                    "AND EB.DataBloqueio BETWEEN '2016-07-26 00:00' AND '2016-10-26 23:59') AS QtdeBloqueio " +
                "FROM Empresas E JOIN StatusEmpresas SE ON E.StatusID = SE.ID " +
                "WHERE E.CNPJ = '{0}'", EscaparTexto(paramCNPJ)));
        }

        /// <summary>
        /// Metodo que atualiza, EXCLUSIVAMENTE A DATA DE EXPIRAÇÃO, na tabela de Empresas
        /// usado para a Autenticação OnLine
        /// </summary>
        /// <param name="paramCNPJ">CNPJ da Empresa</param>
        /// <param name="paramNovaDataExpiracao">Data de expiração</param>
        /// <returns>True/False</returns>
        public bool AtualizaSituacaoEmpresaOnLine(string paramCNPJ, DateTime paramNovaDataExpiracao)
        {
            // Only the date part is written. DataAtualizacao takes the database server's clock.
            // Every row with this CNPJ is updated.
            return objConexao.Executar(string.Format("UPDATE Empresas SET DataExpiracao = '{0}', DataAtualizacao = GETDATE() WHERE CNPJ = '{1}'",
                paramNovaDataExpiracao.ToString("yyyy-MM-dd"), EscaparTexto(paramCNPJ)));
        }

        /// <summary>
        /// Função que prepara um texto para ser usado entre aspas simples na instrução SQL
        /// </summary>
        /// <param name="paramValor">Texto a ser preparado</param>
        private string EscaparTexto(string paramValor)
        {
            // Doubling each single quote keeps the value inside its SQL literal, e.g. ab'c becomes
            // ab''c. Null gives an empty string instead of throwing.
            return paramValor == null ? string.Empty : paramValor.Replace("'", "''");
        }
    }
}
