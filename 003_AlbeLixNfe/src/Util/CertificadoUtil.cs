/*
 * Lets the user pick a certificate from the current user's personal store, opened read-only,
 * through the Windows selection dialog. Returns the chosen certificate, or null if nothing is
 * selected.
 */
using System.Security.Cryptography.X509Certificates;

namespace AlbeLix.Nfe.Util
{
    public class CertificadoUtil
    {
        //pegar certificado
        public static X509Certificate2 pesquisarCertificado()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            
            X509Certificate2Collection coll = X509Certificate2UI.SelectFromCollection(store.Certificates, "Selecione o certificado", "MSG", X509SelectionFlag.SingleSelection);
            X509Certificate2 cert = null;

            if(coll.Count > 0) 
                cert = coll[0];

            return cert;            
        }
    }
}
