/*
 * Mirrors one ItensNcmSubstituicaoTributaria row; STID is the key the control class uses for
 * updates and deletes.
 */
namespace MelviRo.Classes
{
    public class itensNcmSubstituicaoTributariaInfo
    {
        public int STID { get; set; }

        public string STNcm { get; set; }

        public int STEstadoID { get; set; }

        public decimal STAliquotaInternaDestinatario { get; set; }

        public decimal STIva { get; set; }
    }
}
