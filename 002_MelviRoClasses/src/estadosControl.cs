/*
 * Reads the Codigo, Nome and Sigla of every row in Estados, ordered by Nome, through Conexao; it
 * never writes.
 */
using System.Data;

namespace MelviRo.Classes
{
    public class estadosControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        
        public DataTable PesquisarEstados()
        {
            DataTable dados = new DataTable();

            dados = objConexao.Consultar("SELECT Codigo, Nome, Sigla FROM Estados ORDER BY Nome");

            return dados;
        }
    }
}
