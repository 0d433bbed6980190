/*
 * Carries one IBPT entry: version, NCM code, table number and description, plus the national,
 * imported, state and municipal rates, all as plain settable properties.
 */
namespace MelviRo.Classes
{
    public class ibptInfo
    {
        public int IbptVersao { get; set; }

        public string IbptNCM { get; set; }
        
        public int IbptTabela { get; set; }

        public decimal IbptAliquotaNacional { get; set; }
        
        public decimal IbptAliquotaImportada { get; set; }
        
        public string IbptDescricao { get; set; }
        
        public decimal IbptAliquotaEstadual { get; set; }
        
        public decimal IbptAliquotaMunicipal { get; set; }
    }
}
