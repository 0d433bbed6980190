using System;
using System.Windows.Forms;

namespace MelviRo.Classes
{
    /// <summary>
    /// Invoice header record. The number, environment and company together identify an invoice,
    /// matching the three columns that select and delete its lines in nfeItensControl. The totals
    /// are stored as given and are not recomputed here from the lines. DateTime fields default to
    /// DateTime.MinValue when never set, so a missing authorization, cancellation or voiding date
    /// reads as that value rather than null.
    /// </summary>
    public class nfeInfo
    {
        /// <summary>
        /// Chave primária da tabela
        /// </summary>
        public int NFeNumero { get; set; }

        /// <summary>
        /// Define se a emissão está em modo ambiente : 1 (Produção) ou 2 (Homologação)
        /// </summary>
        public int NFeAmbiente { get; set; }

        /// <summary>
        /// Número da Empresa que esta sendo emitida a nf
        /// </summary>
        public int NFeEmpresaID { get; set; }

        /// <summary>
        /// Série da nf
        /// </summary>
        public int NFeSerie { get; set; }

        /// <summary>
        /// Forma de emissão da nf
        /// </summary>
        public int NFeFormaEmissao { get; set; }

        /// <summary>
        /// Finalidade da emissão da nf
        /// </summary>
        public int NFeFinalidadeEmissao { get; set; }

        /// <summary>
        /// Id do cliente.
        /// </summary>
        public int NFeClienteID { get; set; }

        /// <summary>
        /// Id do fornecedor
        /// </summary>
        public int NFeFornecedorID { get; set; }

        /// <summary>
        /// Data da emissão da nota fiscal, padrão (dd/mm/yyyy)
        /// </summary>
        public DateTime NFeDataEmissao { get; set; }

        /// <summary>
        /// Data da saida, padrão (dd/mm/yyyy)
        /// </summary>
        public DateTime NFeDataSaida { get; set; }

        /// <summary>
        /// Id do tatamento que envolve, impostos.
        /// </summary>
        public int NFeGrupoImpostoID { get; set; }

        /// <summary>
        /// Cfop da operação Estado de São Paulo
        /// </summary>
        public string NFeCFOP1 { get; set; }

        /// <summary>
        /// Cfop em outros Estados
        /// </summary>
        public string NFeCFOP2 { get; set; }

        //Totais
        //Totais Base de Calculo e Impostos

        /// <summary>
        /// Valor total dos serviços
        /// </summary>
        public decimal NFeTotalServicos { get; set; }

        /// <summary>
        /// Valor total dos produtos
        /// </summary>
        public decimal NFeTotalProdutos { get; set; }

        /// <summary>
        /// Valor total da nf
        /// </summary>
        public decimal NFeTotalGeral { get; set; }

        /// <summary>
        /// Base de Calculo do Icms
        /// </summary>
        public decimal NFeIcmsBaseCalculo { get; set; }

        /// <summary>
        /// Total de Icms
        /// </summary>
        public decimal NFeIcmsValor { get; set; }

        /// <summary>
        /// Base de Calculo do Icms ST
        /// </summary>
        public decimal NFeIcmsSTBaseCalculo { get; set; }

        /// <summary>
        /// Total de Icms ST
        /// </summary>
        public decimal NFeIcmsSTValor { get; set; }

        /// <summary>
        /// Base de Calculo IPi
        /// </summary>
        public decimal NFeIpiBaseCalculo { get; set; }

        /// <summary>
        /// Total de IPi
        /// </summary>
        public decimal NFeIpiValor { get; set; }

        /// <summary>
        /// Base de Calculo do PIS
        /// </summary>
        public decimal NFePisBaseCalculo { get; set; }

        /// <summary>
        /// Total de PIS
        /// </summary>
        public decimal NFePisValor { get; set; }

        /// <summary>
        /// Base de Calculo do PIS ST
        /// </summary>
        public decimal NFePisSTBaseCalculo { get; set; }

        /// <summary>
        /// Total de PIS ST
        /// </summary>
        public decimal NFePisSTValor { get; set; }

        /// <summary>
        /// Base de Calculo do COFINS
        /// </summary>
        public decimal NFeCofinsBaseCalculo { get; set; }

        /// <summary>
        /// Total de COFINS
        /// </summary>
        public decimal NFeCofinsValor { get; set; }

        /// <summary>
        /// Base de Calculo do COFINS ST
        /// </summary>
        public decimal NFeCofinsSTBaseCalculo { get; set; }

        /// <summary>
        /// Total de COFINS ST
        /// </summary>
        public decimal NFeCofinsSTValor { get; set; }

        /// <summary>
        /// Base de Calculo do ISSQN
        /// </summary>
        public decimal NFeIssqnBaseCalculo { get; set; }

        /// <summary>
        /// Total de ISSQN
        /// </summary>
        public decimal NFeIssqnValor { get; set; }

        //IBPT

        /// <summary>
        /// Total de IBPT Federal
        /// </summary>
        public decimal NFeIbptTotalFederal { get; set; }

        /// <summary>
        /// Total de IBPT Estadual
        /// </summary>
        public decimal NFeIbptTotalEstadual { get; set; }

        /// <summary>
        /// Total de IBPT Municipal
        /// </summary>
        public decimal NFeIbptTotalMunicipal { get; set; }

        /// <summary>
        /// Total de IBPT
        /// </summary>
        public decimal NFeIbptTotalGeral { get; set; }

        //Transporte

        /// <summary>
        /// ID da transportadora
        /// </summary>
        public int NFeTransportadoraID { get; set; }

        /// <summary>
        /// ID do Redespacho
        /// </summary>
        public int NFeRedespachoID { get; set; }

        /// <summary>
        /// Informa se o frete por conta de 0 (emitente (1 sim); 1 destinatário (0 não) ; 2 por terceiros; 3 remetente; 4 destinatário; 9 sem frete
        /// </summary>
        public int NFeFretePorConta { get; set; }

        /// <summary>
        /// Identificação id da especie
        /// </summary>
        public int NFeEspecieID { get; set; }

        /// <summary>
        /// Peso bruto do pedido
        /// </summary>
        public decimal NFePesoBruto { get; set; }

        /// <summary>
        /// Peso Líquido do pedido
        /// </summary>
        public decimal NFePesoLiquido { get; set; }

        /// <summary>
        /// Nome do Motorista
        /// </summary>
        public string NFeMotorista { get; set; }

        /// <summary>
        /// Placa do veiculo do Motorista
        /// </summary>
        public string NFePlaca { get; set; }

        //Totais Valores

        /// <summary>
        /// Valor total do desconto
        /// </summary>
        public decimal NFeDescontoNota { get; set; }

        /// <summary>
        /// Valor total desconto de itens.
        /// </summary>
        public decimal NFeDescontoItens { get; set; }

        /// <summary>
        /// Valor total despesas.
        /// </summary>
        public decimal NFeOutrasDespesas { get; set; }

        /// <summary>
        /// Valor total seguro
        /// </summary>
        public decimal NFeValorSeguro { get; set; }

        /// <summary>
        /// Volume da nf
        /// </summary>
        public int NFeVolume { get; set; }

        /// <summary>
        /// Valor total do frete
        /// </summary>
        public decimal NFeValorFrete { get; set; }

        //Intormações complementares

        /// <summary>
        /// Informações complementares
        /// </summary>
        public string NFeInformacoesAdicionais { get; set; }

        //Nfe

        /// <summary>
        /// Chave de acesso da nf
        /// </summary>
        public string NFeChaveAcesso { get; set; }

        /// <summary>
        /// Indica o tipo de operação por forma presencial ou não
        /// </summary>
        public int NFeDestinatarioPresenteLocal { get; set; }

        /// <summary>
        /// Recibo do envio da nf
        /// </summary>
        public string NFeReciboEnvio { get; set; }

        /// <summary>
        /// Protocolo de autorização da nf
        /// </summary>
        public string NFeProtolocoAutorizacao { get; set; }

        /// <summary>
        /// Hora e data da autorização
        /// </summary>
        public DateTime NFeDataHoraAutorizacao { get; set; }

        /// <summary>
        /// Protocolo de cancelamento da nf
        /// </summary>
        public string NFeProtocoloCancelamento { get; set; }

        /// <summary>
        /// Hora e data do cancelamento
        /// </summary>
        public DateTime NFeDataHoraCancelamento { get; set; }

        //Mensagens

        /// <summary>
        /// Mensagem do IBPT.
        /// </summary>
        public string NFeMensagemIBPT { get; set; }

        /// <summary>
        /// Mensagem padrão fixa. nfe informacoes adicionais fixa
        /// </summary>
        public string NFeMensagemFixa { get; set; }

        //Código de Barras

        /// <summary>
        /// Código de barras.
        /// </summary>
        public byte NFeCodigoBarrasChaveAcesso { get; set; }

        //Partilha ICMS

        /// <summary>
        /// Total da partilha do icms fcp
        /// </summary>
        public decimal NFePartilhaIcmsTotalFCP { get; set; }

        /// <summary>
        /// Total da partilha do icms na origem
        /// </summary>
        public decimal NFePartilhaIcmsTotalOrigem { get; set; }

        /// <summary>
        /// Total da partilha do icms no destino
        /// </summary>
        public decimal NFePartilhaIcmsTotalDestino { get; set; }

        //Campos para inutilizar

        /// <summary>
        /// Motivo da inutilização da nf caso seja inutilizado;
        /// </summary>
        public string NFeMotivoInutilizacao { get; set; }

        /// <summary>
        /// Número do protocolo da inutilização
        /// </summary>
        public string NFeProtocoloInutilizacao { get; set; }

        /// <summary>
        /// Hora e data da inulitilização.
        /// </summary>
        public DateTime NFeDataHoraInutilizacao { get; set; }

    }
}
