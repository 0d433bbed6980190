namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela Clientes
    /// </summary>
    public class clientesInfo
    {
        public int ClienteID { get; set; }
        public int ClienteEmpresaID { get; set; }
        public string ClienteNomeRazaoSocial { get; set; }
        public string ClienteFantasiaApelido { get; set; }
        public string ClienteFonePrincipal { get; set; }
        public string ClienteFoneSecundario { get; set; }
        public string ClienteFoneTerciario { get; set; }
        public string ClienteContato { get; set; }
        public string ClienteCep { get; set; }
        public string ClienteEndereco { get; set; }
        public string ClienteNumero { get; set; }
        public string ClienteComplemento { get; set; }
        public string ClienteBairro { get; set; }
        /// <summary>
        /// IBGE code of the city (Cidades.Codigo); its first two digits are the state code.
        /// </summary>
        public int ClienteCidadeID { get; set; }
        public string ClienteCPFCNPJ { get; set; }
        public string ClienteRGIE { get; set; }
        public string ClienteObservacao { get; set; }
        public bool ClienteSituacao { get; set; }
        /// <summary>
        /// 1 contribuinte, 2 contribuinte isento, 9 não contribuinte (indIEDest of the NF-e).
        /// </summary>
        public int ClienteTipoContribuinteIcms { get; set; }
        public bool ClienteConsumidorFinal { get; set; }
    }
}
