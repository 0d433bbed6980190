namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Document model; the values are the mod codes used in the access key and in inutilização.
    /// </summary>
    public enum NfeModeloDocEnum
    {
        NFe = 55,
        NFCe = 65
    }
}
