namespace Updater.Classes
{
    /// <summary>
    /// Campo e valor de uma instrução SQL, usados pelas operações genéricas de IConexao.
    /// </summary>
    public sealed class SqlParametros
    {
        public string Campo { get; set; }
        public object Valor { get; set; }
    }
}
