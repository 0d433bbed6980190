/*
 * A plain holder for a taxpayer's registration data: identification (IE, CNPJ or CPF, UF),
 * taxpayer and credential situations, legal and trade names, tax regime, CNAE, current and single
 * IE, and a postal address. It has no behaviour, and every member is a string property with a
 * public getter and setter.
 */
using AlbeLix.Nfe.Schema310;
using System.Security.Cryptography.X509Certificates;

namespace AlbeLix.Nfe.Services
{
    public class NfeInfCadastro
    {

        public string IE { get; set; }
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string UF { get; set; }
        public string SituacaoContrib { get; set; }
        public string CredenciamentoNfe { get; set; }
        public string CredenciamentoCTe { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string RegimeApuracao { get; set; }
        public string CNAE { get; set; }
        public string IEUnica { get; set; }
        public string IEAtual { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CodigoMunicipioIBGE { get; set; }
        public string Municipio { get; set; }
        public string CEP { get; set; }
        
    }
}
