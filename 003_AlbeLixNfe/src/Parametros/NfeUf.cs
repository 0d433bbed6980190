namespace AlbeLix.Nfe.Parametros
{
    /// <summary>
    /// State lookups: IBGE code and the authority that serves the state.
    /// </summary>
    public class NfeUf
    {
        /// <summary>
        /// The IBGE code is the enum value, e.g. SP gives "35".
        /// </summary>
        public static string getCodigoIbge(NfeUfEnum uf)
        {
            return ((int)uf).ToString();
        }

        /// <summary>
        /// States with their own authority map to it; MA and PA use SVAN; the others use SVRS.
        /// </summary>
        public static NfeAmbienteEnum getAmbiente(NfeUfEnum uf)
        {
            switch (uf)
            {
                case NfeUfEnum.AM: return NfeAmbienteEnum.AM;
                case NfeUfEnum.BA: return NfeAmbienteEnum.BA;
                case NfeUfEnum.CE: return NfeAmbienteEnum.CE;
                case NfeUfEnum.GO: return NfeAmbienteEnum.GO;
                case NfeUfEnum.MG: return NfeAmbienteEnum.MG;
                case NfeUfEnum.MS: return NfeAmbienteEnum.MS;
                case NfeUfEnum.MT: return NfeAmbienteEnum.MT;
                case NfeUfEnum.PE: return NfeAmbienteEnum.PE;
                case NfeUfEnum.PR: return NfeAmbienteEnum.PR;
                case NfeUfEnum.RS: return NfeAmbienteEnum.RS;
                case NfeUfEnum.SP: return NfeAmbienteEnum.SP;
                case NfeUfEnum.MA:
                case NfeUfEnum.PA: return NfeAmbienteEnum.SVAN;
                default: return NfeAmbienteEnum.SVRS;
            }
        }
    }
}
