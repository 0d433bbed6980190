namespace MelviRo.Classes
{
    /// <summary>
    /// One ICMS or CSOSN situation code row, split by entry or exit type.
    /// </summary>
    public class tabela_IcmsInfo
    {
        //CST
        public string IcmsCstCsosn { get; set; }

        //Descrição do CST.
        public string IcmsDescricao { get; set; }

        //Tipo do lançamento 1 - Entrada 2 - Saida 
        public int IcmsTipo { get; set; }
    }
}
