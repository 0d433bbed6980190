namespace MelviRo.Classes
{
    /// <summary>
    /// One COFINS situation code row, where type 1 means entry and 2 means exit.
    /// </summary>
    public class tabela_CofinsInfo
    {
        //CST
        public string CofinsCst { get; set; }

        //Descrição do CST.
        public string CofinsDescricao { get; set; }

        //Tipo do lançamento 1 - Entrada 2 - Saida 
        public int CofinsTipo { get; set; }
    }
}
