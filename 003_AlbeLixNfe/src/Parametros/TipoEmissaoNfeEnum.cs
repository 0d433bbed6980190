namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Emission type; the value is the tpEmis code.
    /// </summary>
    public enum TipoEmissaoNfeEnum
    {
        NORMAL = 1
    }
}
