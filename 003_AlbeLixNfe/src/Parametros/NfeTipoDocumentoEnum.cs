namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Document type given to the registry query.
    /// </summary>
    public enum NfeTipoDocumentoEnum
    {
        IE,
        CNPJ,
        CPF
    }
}
