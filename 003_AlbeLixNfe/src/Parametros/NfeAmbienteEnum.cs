namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Authorizing authorities; the member names form the keys of the service table.
    /// </summary>
    public enum NfeAmbienteEnum
    {
        SVAN, SVRS, SVC_AN, SVC_RS,
        AM, BA, CE, GO, MA, MG, MS, MT, PE, PR, RS, SP
    }
}
