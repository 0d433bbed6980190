using System.Net.NetworkInformation;

namespace MelviRo.Classes
{
    /// <summary>
    /// Verifica se há uma rede disponível para as operações online (e-mail, SEFAZ, autenticação).
    /// </summary>
    public class clsConexaoInternet
    {
        /// <summary>
        /// Retorna True quando alguma interface de rede está ativa
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// Retorna True quando alguma interface de rede está ativa
        /// </summary>
        public bool Conexao()
        {
            return IsConnectedToInternet();
        }
    }
}
