/*
 * Fetches company registration data for a CNPJ over HTTP and returns the raw JSON text unparsed,
 * so the caller deserializes it, for example into ConsultarCNPJResponse.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace MelviRo.ConsultarCNPJ
{
    public class ConsultarCNPJRequest
    {
        /// <summary>
        /// The CNPJ replaces the {0} placeholder exactly as given, so the caller must supply it in
        /// whatever form the endpoint accepts.
        /// </summary>
        private readonly string url = "https://www.receitaws.com.br/v1/cnpj/{0}";
        public async Task<string> ConsultarCPNJAsyncString(string cnpj)
        {
            try
            {
                HttpClient client = new HttpClient();
                HttpResponseMessage response = await client.GetAsync(string.Format(url, cnpj));
                if (response.IsSuccessStatusCode)
                {
                    string result = await response.Content.ReadAsStringAsync();
                    return result;
                }
                else
                {
                    // This throw is caught by the catch below, so callers get the same new
                    // Exception for an error status as for a network or read failure.
                    throw new Exception("");
                }
            }
            catch (Exception)
            {
                throw new Exception("");
            }
        }
    }
}
