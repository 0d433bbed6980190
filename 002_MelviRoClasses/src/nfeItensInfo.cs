namespace MelviRo.Classes
{
    /// <summary>
    /// One invoice line. NFeID is filled when the line is read back but is never written by
    /// Inserir. NFeItemNumero, NFeItemAmbiente and NFeItemEmpresaID must match the header for the
    /// line to be found or deleted.
    /// </summary>
    public class nfeItensInfo
    {
        /// <summary>
        /// Identificação índice da nf.
        /// </summary>
        public int NFeID { get; set; }

        /// <summary>
        /// Número da nota fiscal.
        /// </summary>
        public int NFeItemNumero { get; set; }

        /// <summary>
        /// Informa se o ambiente e 1 Produção ou 2 Homologação.
        /// </summary>
        public int NFeItemAmbiente { get; set; }

        /// <summary>
        /// Id da empresa que esta sendo emitida a nota fiscal.
        /// </summary>
        public int NFeItemEmpresaID { get; set; }

        /// <summary>
        /// Id do produto ou serviço que esta sendo emitido na nfe.
        /// </summary>
        public int NFeItemID { get; set; }

        /// <summary>
        /// Quantidade do produto ou serviço
        /// </summary>
        public decimal NFeItemQuantidade { get; set; }

        /// <summary>
        /// Valor unitario do produto no ato da emissão.
        /// </summary>
        public decimal NFeItemValorUnitario { get; set; }

        /// <summary>
        /// Valor total do item.
        /// </summary>
        public decimal NFeItemValorTotal { get; set; }

        /// <summary>
        /// Grupo de imposto é usado para determinar o tratamento a ser aplicado sobre
        /// a venda ou compra da mercadoria
        /// </summary>
        public int NFeItemGrupoImpostoID { get; set; }

        /// <summary>
        /// Cfop da Operação, código fiscal.
        /// </summary>
        public string NFeItemCFOP { get; set; }

        /// <summary>
        /// Origem do Icms
        /// 0	Nacional
        /// 1	Estrangeira – Importação direta
        /// 2	Estrangeira – Adquirida no mercado interno
        /// 3	Nacional – Conteúdo de importação superior a 40%
        /// 4	Nacional – Produção conforme processos produtivos básicos
        /// 5	Nacional – Conteúdo de importação inferior ou igual a 40%
        /// 6	Estrangeira – Importação direta, sem similar nacional
        /// 7	Estrangeira – Adquirida no mercado interno, sem similar nacional
        /// 8 Nacional – Mercadoria ou bem com Conteúdo de Importação superior a 70%
        /// </summary>
        public string NFeItemIcmsOrigem { get; set; }

        /// <summary>
        /// Cst do icms, código de situação tributária. ((Opcional) Simples Nacional - Tipo CSOSN = 102)
        /// Somente preencher ao enviar para consumidor final.
        /// </summary>
        public string NFeItemIcmsCstCsosn { get; set; }

        /// <summary>
        /// Percentual de reducão da base de calculo do Icms
        /// </summary>
        public decimal NFeItemIcmsPercentualReducaoBaseCalculo { get; set; }

        /// <summary>
        /// Percentua do icms.
        /// </summary>
        public decimal NFeItemIcmsPercentual { get; set; }

        /// <summary>
        /// Base de calculo do icms.
        /// </summary>
        public decimal NFeItemIcmsBaseCalculo { get; set; }

        /// <summary>
        /// Valor do icms.
        /// </summary>
        public decimal NFeItemIcmsValor { get; set; }

        /// <summary>
        /// Percentual do credito de Icms. (Opcional) Simples Nacional - Tipo CSOSN = 102
        /// </summary>
        public decimal NFeItemIcmsPercentualCredito { get; set; }

        /// <summary>
        /// Valor do credito do Icms. (Opcional) Simples Nacional - Tipo CSOSN = 102
        /// </summary>
        public decimal NFeItemIcmsValorCredito { get; set; }

        /// <summary>
        /// Base de Calculo do Icms ST
        /// </summary>
        public decimal NFeItemIcmsSTBaseCalculo { get; set; }

        /// <summary>
        /// Iva do Icms ST
        /// </summary>
        public decimal NFeItemIcmsSTIva { get; set; }

        /// <summary>
        /// Percentual do ICMS do estado de destino para apuração do ICMS ST
        /// </summary>
        public decimal NFeItemIcmsSTPercentualIcmsInternoDestinatario { get; set; }

        /// <summary>
        /// Valor do Icms ST
        /// </summary>
        public decimal NFeItemIcmsSTValor { get; set; }

        /// <summary>
        /// Código de Situação Tributário do IPI.
        /// </summary>
        public string NFeItemIpiCst { get; set; }

        /// <summary>
        /// Base de Calculo do Ipi.
        /// </summary>
        public decimal NFeItemIpiBaseCalculo { get; set; }

        /// <summary>
        /// Percentual do ipi.
        /// </summary>
        public decimal NFeItemIpiPercentual { get; set; }

        /// <summary>
        /// Valor do ipi.
        /// </summary>
        public decimal NFeItemIpiValor { get; set; }

        /// <summary>
        /// Código de situação tributária do PIS.
        /// </summary>
        public string NFeItemPisCst { get; set; }

        /// <summary>
        /// Base de Calculo do PIS
        /// </summary>
        public decimal NFeItemPisBaseCalculo { get; set; }

        /// <summary>
        /// Percentual do PIS
        /// </summary>
        public decimal NFeItemPisPercentual { get; set; }

        /// <summary>
        /// Valor do PIS
        /// </summary>
        public decimal NFeItemPisValor { get; set; }

        /// <summary>
        /// Codigo de Situação Tributário do COFINS
        /// </summary>
        public string NFeItemCofinsCst { get; set; }

        /// <summary>
        /// Base de Calculo do COFINS
        /// </summary>
        public decimal NFeItemCofinsBaseCalculo { get; set; }

        /// <summary>
        /// Percentual do COFINS
        /// </summary>
        public decimal NFeItemCofinsPercentual { get; set; }

        /// <summary>
        /// Valor do COFINS
        /// </summary>
        public decimal NFeItemCofinsValor { get; set; }

        /// <summary>
        /// Base de Calculo do ISSQN
        /// </summary>
        public decimal NFeItemIssqnBaseCalculo { get; set; }

        /// <summary>
        /// Percentual do ISSQN
        /// </summary>
        public decimal NFeItemIssqnPercentual { get; set; }

        /// <summary>
        /// Valor do ISSQN
        /// </summary>
        public decimal NFeItemIssqnValor { get; set; }

        /// <summary>
        /// IBPT de tributos Federal.
        /// </summary>
        public decimal NFeItemValorAproximadoTributosFederal { get; set; }

        /// <summary>
        /// Valor do IBPT de tributos Estadual.
        /// </summary>
        public decimal NFeItemValorAproximadoTributosEstadual { get; set; }

        /// <summary>
        /// Valor do IBPT de tributos Municipal.
        /// </summary>
        public decimal NFeItemValorAproximadoTributosMunicipal { get; set; }

        /// <summary>
        /// Valor do frete.
        /// </summary>
        public decimal NFeItemValorFrete { get; set; }
        /// <summary>
        /// Valor do seguro do item.
        /// </summary>
        public decimal NFeItemValorSeguro { get; set; }

        /// <summary>
        /// Valor do desconto.
        /// </summary>
        public decimal NFeItemValorDesconto { get; set; }

        /// <summary>
        /// Valor das outras despesas. 
        /// </summary>
        public decimal NFeItemValorOutrasDespesas { get; set; }

        /// <summary>
        /// Peso do itens da nf.(usado para processar o volume da nf)
        /// </summary>
        public decimal NFeItemPeso { get; set; }

        /// <summary>
        /// Informa se item usa tratamento de icms dominio de destino.
        /// </summary>
        public bool NFeItemTemIcmsDestino { get; set; }

        /// <summary>
        /// Informa a base de Calculo uf destino.
        /// </summary>
        public decimal NFeItemBaseCalculoUFDestinatario { get; set; }

        /// <summary>
        /// Informa a aliquota interestadual. Ex. Sp -> BA = % alíquota interestadual. 
        /// </summary>
        public decimal NFeItemAliquotaInterestadual { get; set; }

        /// <summary>
        /// Informa a alíquota interna Ex. Sp -> SP = % alíquota interna.
        /// </summary>
        public decimal NFeItemAliquotaInterna { get; set; }

        /// <summary>
        /// Informa o % da Partilha ICMS
        /// </summary>
        public decimal NFeItemPercentualPartilha { get; set; }

        /// <summary>
        /// Percentual do Fundo de Combate a Pobreza
        /// </summary>
        public decimal NFeItemPercentualFCP { get; set; }

        /// <summary>
        /// Valor da Partilha do Fundo de Combate a Pobreza
        /// </summary>
        public decimal NFeItemValorFCP { get; set; }

        /// <summary>
        /// Valor do ICMS do Destinatário
        /// </summary>
        public decimal NFeItemValorICMSDestinatario { get; set; }

        /// <summary>
        /// Valor do ICMS do remetente.
        /// </summary>
        public decimal NFeItemValorICMSRemetetente { get; set; }
    }
}
