using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Updater.Classes
{
    #region Interface de conexão com o banco de dados.

    /// <summary>
    /// Does not inherit IDisposable, so a using block on an IConexao variable will not compile;
    /// callers must call Dispose themselves.
    /// </summary>
    interface IConexao
    {
        //Métodos para execução das queries.
        bool Executar(string sql);
        DataTable Consultar(string sql);
        DataTable Consultar(string sql, int num);

        //Métodos de uso mais genérico.
        bool Inserir(string tabela, List<SqlParametros> campos);
        bool Atualizar(string tabela, List<SqlParametros> campos, List<SqlParametros> condicoes);
        bool Apagar(string tabela, List<SqlParametros> condicoes);
        int GetLastId(string tablename, string fieldname);

        //Método para destruir os objeto na memória.
        void Dispose();
    }

    #endregion
}
