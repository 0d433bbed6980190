/*
 * Looks up cities together with their state abbreviation, either as the full list or as one exact
 * name and state pair.
 */
using MelviRo.Classes;
using System.Data;

namespace MelviRo.Classes
{
    public class cidadesControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        public DataTable PesquisarCidadesDataSource()
        {
            // The LEFT JOIN keeps cities that have no matching state; their Sigla column comes
            // back null.
            DataTable dataTable = objConexao.Consultar("SELECT C.Codigo, C.Nome, E.Sigla FROM (Cidades C LEFT JOIN Estados E ON C.EstadoID = E.Codigo)");
            return dataTable;
        }

        public DataTable PesquisarCidadesPorNomeExato(string paramNome, string paramUF)
        {
            // Single quotes are doubled before concatenation. The E.Sigla condition also drops
            // cities without a state, so both the name and the UF must match exactly.
            DataTable dataTable = objConexao.Consultar("SELECT C.Codigo, C.Nome, E.Sigla FROM (Cidades C LEFT JOIN Estados E ON C.EstadoID = E.Codigo) WHERE C.Nome = '" + paramNome?.Replace("'", "''") + "' AND E.Sigla = '" + paramUF?.Replace("'", "''") + "'");
            return dataTable;
        }
    }

    public class cidadesInfo
    {
        public int Codigo
        {
            get;
            set;
        }
        public string Nome
        {
            get;
            set;
        }
	}
}
