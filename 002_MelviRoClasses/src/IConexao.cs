/*
 * Declares a database-access contract: run SQL text, query into DataTable results, build insert,
 * update and delete calls from a table name with SqlParametros lists, and read a last id.
 */
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public interface IConexao
    {
        bool Executar(string sql);
        DataTable Consultar(string sql);
        DataTable Consultar(string sql, int num);
        bool Inserir(string tabela, List<SqlParametros> campos);
        bool Atualizar(string tabela, List<SqlParametros> campos, List<SqlParametros> condicoes);
        bool Apagar(string tabela, List<SqlParametros> condicoes);        
        int GetLastId(string tablename, string fieldname);        
        void Dispose();
    }
}
