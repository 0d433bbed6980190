/*
 * Holds one Fornecedores row; fornecedoresControl writes every property except FornecedorID on
 * insert and update.
 */
namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela Fornecedores
    /// </summary>
    public class fornecedoresInfo
    {
        /// <summary>
        /// Used only as the WHERE key when fornecedoresControl deletes or updates a row.
        /// </summary>
        public int FornecedorID { get; set; }
        /// <summary>
        /// Lists in PesquisarFornecedoresDataSource are filtered by this value.
        /// </summary>
        public int FornecedorEmpresaID { get; set; }
        public string FornecedorNomeRazaoSocial { get; set; }
        public string FornecedorFantasiaApelido { get; set; }        
        public string FornecedorFonePrincipal { get; set; }              
        public string FornecedorFoneSecundario { get; set; }       
        public string FornecedorFoneTerciario { get; set; }          
        public string FornecedorContato { get; set; }       
        public string FornecedorCep { get; set; }       
        public string FornecedorEndereco { get; set; }       
        public string FornecedorNumero { get; set; }       
        public string FornecedorComplemento { get; set; }       
        public string FornecedorBairro { get; set; }       
        /// <summary>
        /// Joined to Cidades and Estados so queries return it as city name, a dash and state
        /// abbreviation.
        /// </summary>
        public int FornecedorCidadeID { get; set; }       
        public string FornecedorCPFCNPJ { get; set; }       
        public string FornecedorRGIE { get; set; }       
        public string FornecedorObservacao { get; set; }       
        public string FornecedorEntregaCep { get; set; }       
        public string FornecedorEntregaEndereco { get; set; }       
        public string FornecedorEntregaNumero { get; set; }       
        public string FornecedorEntregaBairro { get; set; }       
        /// <summary>
        /// Same join as FornecedorCidadeID, for the delivery address.
        /// </summary>
        public int FornecedorEntregaCidadeID { get; set; }        
        /// <summary>
        /// Stored as 1 or 0; lists restricted to active suppliers keep only rows with 1.
        /// </summary>
        public bool FornecedorSituacao { get; set; }       
        public int FornecedorTipoContribuinteIcms { get; set; }       
    }
    
}
