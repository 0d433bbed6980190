using System.Security.Cryptography.X509Certificates;

namespace MelviRo.ClassesComuns
{
    /// <summary>
    /// Carrega o certificado digital (A1/A3) da empresa do repositório "Pessoal" do usuário.
    /// </summary>
    public class CertificadoDigital
    {
        /// <summary>
        /// Procura no repositório CurrentUser\My o certificado com o número de série gravado no
        /// cadastro da empresa. Retorna null quando não encontra.
        /// </summary>
        public X509Certificate2 CarregarCertificado(string paramNumeroSerie)
        {
            X509Store repositorio = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                repositorio.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection encontrados = repositorio.Certificates.Find(X509FindType.FindBySerialNumber, paramNumeroSerie, false);
                return encontrados.Count > 0 ? encontrados[0] : null;
            }
            finally
            {
                repositorio.Close();
            }
        }
    }
}
