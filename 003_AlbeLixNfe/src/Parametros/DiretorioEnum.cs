namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// File folders resolved by NfeDiretorios.getDiretorio.
    /// </summary>
    public enum DiretorioEnum
    {
        LOTES_EM_PROCESSAMENTO,
        LOTES_PROCESSADOS,
        NFE_AUTORIZADAS,
        NFE_CANCELADAS,
        NFE_DENEGADAS,
        INUTILIZACOES,
        CC_E,
        COMUNICACAO
    }
}
