/*
 * Holds one Empresas row; empresasControl turns it into column and value pairs for insert and
 * update.
 */
namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela Empresas
    /// </summary>
    public class empresasInfo
    {
        /// <summary>
        /// Key in the WHERE of Atualizar and AtualizarDataExpiracao; never among the written
        /// columns.
        /// </summary>
        public int Codigo { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string Fone { get; set; }
        public string Fax { get; set; }
        public string Celular { get; set; }
        public string Endereco { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        /// <summary>
        /// City code matched against Cidades.Codigo in queries.
        /// </summary>
        public int Cidade { get; set; }
        public string CNPJ { get; set; }
        public string InscricaoEstadual { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string EmailDescricao { get; set; }
        public string EmailSenha { get; set; }
        public string EmailSmtp { get; set; }
        public string EmailPorta { get; set; }
        /// <summary>
        /// Written as 1 for true, 0 for false.
        /// </summary>
        public bool EmailRequerAutenticacao { get; set; }
        public string Site { get; set; }
        public string RegimeTributacao { get; set; }
        public string NomeContador { get; set; }
        public string FoneContador { get; set; }
        public string EmailContador { get; set; }
        public string CertificadoDigital { get; set; }
        /// <summary>
        /// Written only when not null or empty; AtualizarDataExpiracao sets this column alone.
        /// </summary>
        public string EmpresaID { get; set; }
        /// <summary>
        /// Not among the columns empresasControl writes.
        /// </summary>
        public byte Logomarca { get; set; }
        
    }
}
