/*
 * Mirrors one NFeCartaCorrecao row. NFe number, environment and company together link it to its
 * invoice, and CCeSequencia orders the rows of that invoice.
 */
using System;

namespace MelviRo.Classes
{
    public class nfeCartaCorrecaoInfo
    {
        public int CCeID { get; set; }

        public int CCeNumeroNFe { get; set; }

        public int CCeAmbiente { get; set; }

        public int CCeEmpresaID { get; set; }

        public int CCeSequencia { get; set; }

        public string CCeCorrecao { get; set; }

        public DateTime CCeDataAutorizacao { get; set; }

        public string CCeProtocoloAutorizacao { get; set; }
    }
}
