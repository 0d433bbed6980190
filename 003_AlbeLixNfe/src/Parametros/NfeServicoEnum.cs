namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Web services; the member names form the keys of the service table.
    /// </summary>
    public enum NfeServicoEnum
    {
        NFE_AUTORIZACAO,
        NFE_RET_AUTORIZACAO,
        NFE_CONSULTA_PROTOCOLO,
        NFE_INUTILIZACAO,
        NFE_STATUS_SERVICO,
        NFE_CONSULTA_CADASTRO,
        RECEPCAO_EVENTO,
        NFE_MANIFESTACAO_CONSULTA
    }
}
