using NorriVio.Conexoes;

namespace MelviRo.Classes
{
    /// <summary>
    /// Conexão usada pelas classes de controle: a conexão MySQL, aberta pelo nome da connection string.
    /// </summary>
    public class Conexao : ConexaoMySql
    {
        public Conexao(string connectionString) : base(connectionString)
        {
        }
    }
}
