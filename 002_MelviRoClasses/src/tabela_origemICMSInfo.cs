namespace MelviRo.Classes
{
    /// <summary>
    /// One goods-origin row, listed with its id and description.
    /// </summary>
    public class tabela_OrigemIcmsInfo
    {
        //ID da Origem.
        public int OrigemID { get; set; }
        //Descrição da origem.
        public string OrigemDescricao { get; set; }
    }
}
