/*
 * Holds one company's settings as plain settable properties, with no logic or validation, so every
 * value starts at its type's default until it is assigned.
 */
namespace MelviRo.Classes
{
    /// <summary>
    /// Tabela Configuracoes
    /// </summary>
    public class configuracoesInfo
    {
        public int ConfiguracaoID { get; set; }
        public int ConfiguracaoEmpresaID { get; set; }
        public int ConfiguracaoAmbiente { get; set; }
        /// <summary>
        /// Separate starting numbers are kept for the homologação and produção environments.
        /// </summary>
        public int ConfiguracaoNumeracaoInicialHomologacao { get; set; }
        public int ConfiguracaoNumeracaoInicialProducao { get; set; }
        public string ConfiguracaoMensagemFixa { get; set; }
        public bool ConfiguracaoGerarSTNaoGerarIcms { get; set; }
        public bool ConfiguracaoCodigoFornecedorXmlDanfe { get; set; }
        public int ConfiguracaoBuscaItemPor { get; set; }
    }
}
