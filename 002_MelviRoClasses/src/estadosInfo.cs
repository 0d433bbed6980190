/*
 * Holds the Codigo, Nome and Sigla columns that estadosControl selects from Estados.
 */
namespace MelviRo.Classes
{
    public class estadosInfo
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Sigla { get; set; }
    }
}
