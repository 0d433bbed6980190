/*
 * Holds one Emails row; emailsControl writes ClienteID and FornecedorID only when above zero.
 */
namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela emails
    /// </summary>
    public class emailsInfo
    {
        public int EmailID { get; set; }
        public int ClienteID { get; set; }
        public string EmailDescricao { get; set; }
        public int FornecedorID { get; set; }
    }
    
}
