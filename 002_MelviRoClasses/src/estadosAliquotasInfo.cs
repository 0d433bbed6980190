/*
 * Carries an ICMSAliquota value for one pair of origin and destination state IDs.
 */
namespace MelviRo.Classes
{
    public class estadosAliquotasInfo
    {
        public int EstadoOrigemID { get; set; }

        public int EstadoDestinoID { get; set; }

        public decimal ICMSAliquota { get; set; }
    }
}
