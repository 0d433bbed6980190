/*
 * Deletes the test data in the application database, then removes the test company from the admin
 * database. The deletes for a company ID are followed by the delete of the company itself, matched
 * by its fixed test CNPJ. Each statement is parameterized and runs on its own connection scope.
 */
using System.Configuration;
using MySql.Data.MySqlClient;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Apaga os dados de teste de uma empresa (SQL parametrizado), antes e depois de cada teste.
    /// Os testes precisam do banco de scripts/db.sh start.
    /// </summary>
    public static class DataTestsBanco
    {
        public const string NcmTeste = "99990001";
        public const string CnpjTeste = "99.002.000/0001-00";

        public static void Limpar(int empresaID)
        {
            // Four deletes are filtered by company ID. The last is filtered by the test NCM, so
            // those rows go whatever empresaID is passed.
            string[] comandos =
            {
                "DELETE FROM Fornecedores WHERE FornecedorEmpresaID = @e", "DELETE FROM NFe WHERE NFeEmpresaID = @e",
                "DELETE FROM Tributacao_GrupoImposto WHERE Tributo_EmpresaID = @e", "DELETE FROM Itens WHERE ItemEmpresaID = @e",
                "DELETE FROM ItensNcmSubstituicaoTributaria WHERE STNcm = @ncm"
            };
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["AlbeLixConnection"].ConnectionString))
            {
                con.Open();
                foreach (string sql in comandos)
                {
                    var cmd = new MySqlCommand(sql, con);
                    // Both parameters are bound on every command, though each statement references
                    // only one of them.
                    cmd.Parameters.AddWithValue("@e", empresaID);
                    cmd.Parameters.AddWithValue("@ncm", NcmTeste);
                    cmd.ExecuteNonQuery();
                }
            }
            // This step uses a separate connection string. The company is found by the constant
            // CNPJ, not by empresaID.
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["AdminConnectionString"].ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand("DELETE FROM Empresas WHERE CNPJ = @cnpj", con);
                cmd.Parameters.AddWithValue("@cnpj", CnpjTeste);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
