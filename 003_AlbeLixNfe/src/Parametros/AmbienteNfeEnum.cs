namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// Environment; the values are the tpAmb codes.
    /// </summary>
    public enum AmbienteNfeEnum
    {
        PRODUCAO = 1,
        HOMOLOGACAO = 2
    }
}
