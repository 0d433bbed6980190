using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe que parametriza os campos de classe de controle com a Classe de conexão.
    /// </summary>
    public sealed class SqlParametros
    {
        /// <summary>
        /// Campo holds a column name of the target table, and Valor the value bound to it.
        /// </summary>
        private string campo;
        private object valor;

        public string Campo { get { return campo; } set { campo = value; } }
        public object Valor { get { return valor; } set { valor = value; } }
       
        public SqlParametros()
        {
        }

        /// <summary>
        /// Valor stays null with this constructor.
        /// </summary>
        public SqlParametros(string campo)
        {
            this.Campo = campo;
        }

        public SqlParametros(string campo, object valor)
        {
            this.Campo = campo;
            this.Valor = valor;
        }
    }
}
