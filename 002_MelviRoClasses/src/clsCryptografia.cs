using System;
using System.Security.Cryptography;
using System.Text;

namespace MelviRo.Classes
{
    /// <summary>
    /// Criptografia reversível (TripleDES) usada para guardar a data de expiração da licença.
    /// </summary>
    public class clsCryptografia
    {
        private const string chave = "MelviRo.Classes.clsCryptografia";

        /// <summary>
        /// Criptografa (paramCriptografar = true) ou descriptografa (false) o texto, em Base64
        /// </summary>
        public string Crypto(string paramTexto, bool paramCriptografar)
        {
            using (MD5 md5 = MD5.Create())
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(chave));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;

                if (paramCriptografar)
                {
                    byte[] dados = Encoding.UTF8.GetBytes(paramTexto);
                    return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(dados, 0, dados.Length));
                }
                else
                {
                    byte[] dados = Convert.FromBase64String(paramTexto);
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(dados, 0, dados.Length));
                }
            }
        }
    }
}
