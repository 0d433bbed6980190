using System;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace Updater.Classes
{
    /// <summary>
    /// Conexão do atualizador com o banco de dados do sistema, aberta pelo nome da connection string.
    /// O banco do sistema aqui é o MariaDB, por isso a conexão usa o MySqlClient.
    /// </summary>
    public class ConexaoOleDb
    {
        private readonly MySqlConnection con;

        public ConexaoOleDb(string connectionString)
        {
            con = new MySqlConnection(ConfigurationManager.ConnectionStrings[connectionString].ConnectionString);
        }

        public bool Executar(string sql)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao executar a instrução SQL: {0}", ex.Message), ex);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
