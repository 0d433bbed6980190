namespace MelviRo.Classes
{
    /// <summary>
    /// One IPI situation code row.
    /// </summary>
    public class tabela_IpiInfo
    {
        //CST
        public string IpiCst { get; set; }
        
        //Descrição do CST.
        public string IpiDescricao { get; set; }
        
        //Tipo do lançamento 1 - Entrada 2 - Saida 
        public int IpiTipo { get; set; }
    }
}
