namespace MelviRo.Classes
{
    /// <summary>
    /// One PIS situation code row, where type 1 means entry and 2 means exit.
    /// </summary>
    public class tabela_PisInfo
    {
        //CST
        public string PisCst { get; set; }

        //Descrição do CST.
        public string PisDescricao { get; set; }

        //Tipo do lançamento 1 - Entrada 2 - Saida 
        public int PisTipo { get; set; }
    }
}
