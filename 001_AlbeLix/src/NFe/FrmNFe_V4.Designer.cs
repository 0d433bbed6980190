using System;
using System.Drawing;
using System.Windows.Forms;
using AlbeLix.Componentes;

namespace AlbeLix.NFe
{
    partial class FrmNFe_V4
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Font fonteTitulo = new Font("Tahoma", 6.75F, FontStyle.Bold);
            this.lblStatus = new Label();
            this.tabGeral = new TabControl();
            this.tabDadosPrincipais = new TabPage();
            this.tabProdutos = new TabPage();
            this.tabTotais = new TabPage();
            this.tabFaturas = new TabPage();
            this.chkPreVisualizarDanfe = new CheckBox();
            this.btnNovaNFe = new Button();
            this.btnExcluirNFe = new Button();
            this.btnSalvarNFe = new Button();
            this.label65 = new Label();
            this.label1 = new Label();
            this.txtNumeroNFe = new NumericTextBox();
            this.label2 = new Label();
            this.rbtCliente = new RadioButton();
            this.rbtFornecedor = new RadioButton();
            this.txtDestinatario = new TextBox();
            this.btnPesquisarDestinatario = new Button();
            this.lblDadosDestinatario = new Label();
            this.label4 = new Label();
            this.dtpDataEmissao = new DateTimePickerNorriVio();
            this.label5 = new Label();
            this.dtpDataSaida = new DateTimePickerNorriVio();
            this.label13 = new Label();
            this.cbbFinalidade = new ComboBoxNorriVio();
            this.label14 = new Label();
            this.cbbFormaEmissao = new ComboBoxNorriVio();
            this.label15 = new Label();
            this.txtCFOP1 = new NumericTextBox();
            this.btnPesquisarCFOP1 = new Button();
            this.txtDescricaoCFOP1 = new TextBox();
            this.label16 = new Label();
            this.txtCFOP2 = new NumericTextBox();
            this.btnPesquisarCFOP2 = new Button();
            this.txtDescricaoCFOP2 = new TextBox();
            this.label17 = new Label();
            this.cbbTabelaPreco = new ComboBoxNorriVio();
            this.label3 = new Label();
            this.txtVendedor = new TextBox();
            this.btnPesquisarVendedor = new Button();
            this.label36 = new Label();
            this.label29 = new Label();
            this.txtDescontoDosItens = new DecimalTextBox();
            this.label30 = new Label();
            this.txtDescontoDaNota = new DecimalTextBox();
            this.label31 = new Label();
            this.txtValorSeguro = new DecimalTextBox();
            this.label32 = new Label();
            this.txtOutrasDespesas = new DecimalTextBox();
            this.chkDestinatarioPresenteLocal = new CheckBox();
            this.label66 = new Label();
            this.label18 = new Label();
            this.cbbFretePorConta = new ComboBoxNorriVio();
            this.label26 = new Label();
            this.txtValorFrete = new DecimalTextBox();
            this.label19 = new Label();
            this.txtTransportadora = new TextBox();
            this.btnPesquisarTransportadora = new Button();
            this.lblDadosTransportadora = new Label();
            this.label20 = new Label();
            this.txtMotorista = new TextBoxNorriVio();
            this.label21 = new Label();
            this.txtPlaca = new MaskedTextBox();
            this.label22 = new Label();
            this.txtVolumes = new NumericTextBox();
            this.label23 = new Label();
            this.txtEspecie = new TextBoxNorriVio();
            this.btnPesquisarEspecie = new Button();
            this.label24 = new Label();
            this.txtPesoBruto = new DecimalTextBox();
            this.label25 = new Label();
            this.txtPesoLiquido = new DecimalTextBox();
            this.label28 = new Label();
            this.txtRedespacho = new TextBox();
            this.btnPesquisarRedespacho = new Button();
            this.lblDadosRedespacho = new Label();
            this.label64 = new Label();
            this.txtInformacoesAdicionais = new TextBoxNorriVio();
            this.label67 = new Label();
            this.lblBusca = new Label();
            this.txtItemCodigoOrCodigoBarras = new TextBoxNorriVio();
            this.btnPesquisarItem = new Button();
            this.label7 = new Label();
            this.txtItemDescricao = new TextBoxNorriVio();
            this.label9 = new Label();
            this.txtItemUnidadeMedida = new TextBoxNorriVio();
            this.label10 = new Label();
            this.txtItemNCM = new TextBoxNorriVio();
            this.label11 = new Label();
            this.cbbItemGrupoImposto = new ComboBoxNorriVio();
            this.label12 = new Label();
            this.txtItemQuantidade = new DecimalTextBox4();
            this.label27 = new Label();
            this.txtItemValorUnitario = new DecimalTextBox10();
            this.label8 = new Label();
            this.txtItemTotal = new DecimalTextBox();
            this.btnItemAdicionar = new Button();
            this.btnItemExcluir = new Button();
            this.gridItens = new DataGridView();
            this.NFeItemIdentificacao = new DataGridViewTextBoxColumn();
            this.NFeItemID = new DataGridViewTextBoxColumn();
            this.ItemDescricao = new DataGridViewTextBoxColumn();
            this.ItemNCM = new DataGridViewTextBoxColumn();
            this.NFeItemCFOP = new DataGridViewTextBoxColumn();
            this.NFeItemQuantidade = new DataGridViewTextBoxColumn();
            this.NFeItemValorUnitario = new DataGridViewTextBoxColumn();
            this.NFeItemValorTotal = new DataGridViewTextBoxColumn();
            this.NFeItemGrupoImpostoID = new DataGridViewTextBoxColumn();
            this.NFeItemGrupoImpostoDescricao = new DataGridViewButtonColumn();
            this.NFeItemGerarFinanceiro = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsOrigem = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsCstCsosn = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsPercentualReducaoBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsPercentual = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsValor = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsPercentualCredito = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsValorCredito = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsSTIva = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsSTPercentualIcmsInternoDestinatario = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsSTBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemIcmsSTValor = new DataGridViewTextBoxColumn();
            this.NFeItemIpiCst = new DataGridViewTextBoxColumn();
            this.NFeItemIpiBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemIpiPercentual = new DataGridViewTextBoxColumn();
            this.NFeItemIpiValor = new DataGridViewTextBoxColumn();
            this.NFeItemPisCst = new DataGridViewTextBoxColumn();
            this.NFeItemPisBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemPisPercentual = new DataGridViewTextBoxColumn();
            this.NFeItemPisValor = new DataGridViewTextBoxColumn();
            this.NFeItemCofinsCst = new DataGridViewTextBoxColumn();
            this.NFeItemCofinsBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemCofinsPercentual = new DataGridViewTextBoxColumn();
            this.NFeItemCofinsValor = new DataGridViewTextBoxColumn();
            this.NFeItemIssqnBaseCalculo = new DataGridViewTextBoxColumn();
            this.NFeItemIssqnPercentual = new DataGridViewTextBoxColumn();
            this.NFeItemIssqnValor = new DataGridViewTextBoxColumn();
            this.NFeItemValorAproximadoTributosFederal = new DataGridViewTextBoxColumn();
            this.NFeItemValorAproximadoTributosEstadual = new DataGridViewTextBoxColumn();
            this.NFeItemValorAproximadoTributosMunicipal = new DataGridViewTextBoxColumn();
            this.NFeItemValorFrete = new DataGridViewTextBoxColumn();
            this.NFeItemValorSeguro = new DataGridViewTextBoxColumn();
            this.NFeItemValorDesconto = new DataGridViewTextBoxColumn();
            this.NFeItemValorOutrasDespesas = new DataGridViewTextBoxColumn();
            this.NFeItemPeso = new DataGridViewTextBoxColumn();
            this.NFeItemTemIcmsDestino = new DataGridViewTextBoxColumn();
            this.NFeItemBaseCalculoUFDestinatario = new DataGridViewTextBoxColumn();
            this.NFeItemAliquotaInterestadual = new DataGridViewTextBoxColumn();
            this.NFeItemAliquotaInterna = new DataGridViewTextBoxColumn();
            this.NFeItemPercentualPartilha = new DataGridViewTextBoxColumn();
            this.NFeItemPercentualFCP = new DataGridViewTextBoxColumn();
            this.NFeItemValorFCP = new DataGridViewTextBoxColumn();
            this.NFeItemValorICMSDestinatario = new DataGridViewTextBoxColumn();
            this.NFeItemValorICMSRemetetente = new DataGridViewTextBoxColumn();
            this.lblItensQuantidade = new Label();
            this.label49 = new Label();
            this.label33 = new Label();
            this.txtIcmsTotalBaseCalculo = new TextBox();
            this.label34 = new Label();
            this.txtIcmsTotalValor = new TextBox();
            this.label35 = new Label();
            this.txtIcmsSTTotalBaseCalculo = new TextBox();
            this.label47 = new Label();
            this.txtIcmsSTTotalValor = new TextBox();
            this.lblCreditoIcms1 = new Label();
            this.txtIcmsTotalValorCredito = new TextBox();
            this.lblCreditoIcms2 = new Label();
            this.label50 = new Label();
            this.label53 = new Label();
            this.label46 = new Label();
            this.txtIpiTotalBaseCalculo = new TextBox();
            this.label45 = new Label();
            this.txtIpiTotalValor = new TextBox();
            this.label56 = new Label();
            this.txtIssqnTotalBaseCalculo = new TextBox();
            this.label55 = new Label();
            this.txtIssqnTotalValor = new TextBox();
            this.label51 = new Label();
            this.label52 = new Label();
            this.label40 = new Label();
            this.txtPisTotalBaseCalculo = new TextBox();
            this.label39 = new Label();
            this.txtPisTotalValor = new TextBox();
            this.label38 = new Label();
            this.txtTotalBCPISST = new TextBox();
            this.label37 = new Label();
            this.txtTotalValorPISST = new TextBox();
            this.label44 = new Label();
            this.txtCofinsTotalBaseCalculo = new TextBox();
            this.label43 = new Label();
            this.txtCofinsTotalValor = new TextBox();
            this.label42 = new Label();
            this.txtTotalBCCOFINSST = new TextBox();
            this.label41 = new Label();
            this.txtTotalValorCOFINSST = new TextBox();
            this.label54 = new Label();
            this.label70 = new Label();
            this.label61 = new Label();
            this.txtIBPTTotalFederal = new TextBox();
            this.label60 = new Label();
            this.txtIBPTTotalEstadual = new TextBox();
            this.label62 = new Label();
            this.txtIBPTTotalMunicipal = new TextBox();
            this.label63 = new Label();
            this.txtIBPTTotalGeral = new TextBox();
            this.label59 = new Label();
            this.txtPartilhaIcmsTotalFCP = new TextBox();
            this.label58 = new Label();
            this.txtPartilhaIcmsTotalOrigem = new TextBox();
            this.label57 = new Label();
            this.txtPartilhaIcmsTotalDestino = new TextBox();
            this.label71 = new Label();
            this.label48 = new Label();
            this.txtTotalProdutos = new DecimalTextBox();
            this.label68 = new Label();
            this.txtTotalServicos = new DecimalTextBox();
            this.label69 = new Label();
            this.txtTotalNota = new DecimalTextBox();
            this.btnRecalcularImposto = new Button();
            this.label74 = new Label();
            this.txtFaturaTotalGerar = new DecimalTextBox();
            this.label6 = new Label();
            this.cbbFormaPagamento = new ComboBoxNorriVio();
            this.label72 = new Label();
            this.dtpPrimeiroVencimento = new DateTimePickerNorriVio();
            this.label76 = new Label();
            this.nudQuantidadeParcelas = new NumericUpDown();
            this.btnLimparFatura = new Button();
            this.gridFatura = new DataGridView();
            this.Vencimento = new DataGridViewTextBoxColumn();
            this.FormaPagamento = new DataGridViewComboBoxColumn();
            this.Valor = new DataGridViewTextBoxColumn();
            this.Parcela = new DataGridViewTextBoxColumn();
            this.label78 = new Label();
            this.lblFaturaTotalizador = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantidadeParcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFatura)).BeginInit();
            this.tabGeral.SuspendLayout();
            this.tabDadosPrincipais.SuspendLayout();
            this.tabProdutos.SuspendLayout();
            this.tabTotais.SuspendLayout();
            this.tabFaturas.SuspendLayout();
            this.SuspendLayout();
            // lblStatus
            this.lblStatus.Location = new Point(1, 1);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(1102, 463);
            this.lblStatus.Text = "Aguarde, gerando e transmitindo a NF-e...";
            this.lblStatus.BackColor = Color.White;
            this.lblStatus.Font = new Font("Tahoma", 15.75F, FontStyle.Bold);
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // tabGeral
            this.tabGeral.Controls.AddRange(new Control[] {
            this.tabDadosPrincipais, this.tabProdutos, this.tabTotais, this.tabFaturas});
            this.tabGeral.Location = new Point(2, 2);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.Size = new Size(1100, 462);
            this.tabGeral.TabIndex = 0;
            // tabDadosPrincipais
            this.tabDadosPrincipais.Controls.AddRange(new Control[] {
            this.label65, this.label1, this.txtNumeroNFe, this.label2, this.rbtCliente,
            this.rbtFornecedor, this.txtDestinatario, this.btnPesquisarDestinatario, this.lblDadosDestinatario, this.label4,
            this.dtpDataEmissao, this.label5, this.dtpDataSaida, this.label13, this.cbbFinalidade,
            this.label14, this.cbbFormaEmissao, this.label15, this.txtCFOP1, this.btnPesquisarCFOP1,
            this.txtDescricaoCFOP1, this.label16, this.txtCFOP2, this.btnPesquisarCFOP2, this.txtDescricaoCFOP2,
            this.label17, this.cbbTabelaPreco, this.label3, this.txtVendedor, this.btnPesquisarVendedor,
            this.label36, this.label29, this.txtDescontoDosItens, this.label30, this.txtDescontoDaNota,
            this.label31, this.txtValorSeguro, this.label32, this.txtOutrasDespesas, this.chkDestinatarioPresenteLocal,
            this.label66, this.label18, this.cbbFretePorConta, this.label26, this.txtValorFrete,
            this.label19, this.txtTransportadora, this.btnPesquisarTransportadora, this.lblDadosTransportadora, this.label20,
            this.txtMotorista, this.label21, this.txtPlaca, this.label22, this.txtVolumes,
            this.label23, this.txtEspecie, this.btnPesquisarEspecie, this.label24, this.txtPesoBruto,
            this.label25, this.txtPesoLiquido, this.label28, this.txtRedespacho, this.btnPesquisarRedespacho,
            this.lblDadosRedespacho, this.label64, this.txtInformacoesAdicionais});
            this.tabDadosPrincipais.Location = new Point(4, 22);
            this.tabDadosPrincipais.Name = "tabDadosPrincipais";
            this.tabDadosPrincipais.Size = new Size(1092, 436);
            this.tabDadosPrincipais.Text = "Dados principais";
            this.tabDadosPrincipais.Padding = new Padding(3);
            this.tabDadosPrincipais.UseVisualStyleBackColor = true;
            this.tabDadosPrincipais.TabIndex = 0;
            this.tabDadosPrincipais.Click += new EventHandler(this.tabDadosPrincipais_Click);
            // tabProdutos
            this.tabProdutos.Controls.AddRange(new Control[] {
            this.label67, this.lblBusca, this.txtItemCodigoOrCodigoBarras, this.btnPesquisarItem, this.label7,
            this.txtItemDescricao, this.label9, this.txtItemUnidadeMedida, this.label10, this.txtItemNCM,
            this.label11, this.cbbItemGrupoImposto, this.label12, this.txtItemQuantidade, this.label27,
            this.txtItemValorUnitario, this.label8, this.txtItemTotal, this.btnItemAdicionar, this.btnItemExcluir,
            this.gridItens, this.lblItensQuantidade});
            this.tabProdutos.Location = new Point(4, 22);
            this.tabProdutos.Name = "tabProdutos";
            this.tabProdutos.Size = new Size(1092, 436);
            this.tabProdutos.Text = "Produtos e serviços";
            this.tabProdutos.Padding = new Padding(3);
            this.tabProdutos.UseVisualStyleBackColor = true;
            this.tabProdutos.TabIndex = 1;
            // tabTotais
            this.tabTotais.Controls.AddRange(new Control[] {
            this.label49, this.label33, this.txtIcmsTotalBaseCalculo, this.label34, this.txtIcmsTotalValor,
            this.label35, this.txtIcmsSTTotalBaseCalculo, this.label47, this.txtIcmsSTTotalValor, this.lblCreditoIcms1,
            this.txtIcmsTotalValorCredito, this.lblCreditoIcms2, this.label50, this.label53, this.label46,
            this.txtIpiTotalBaseCalculo, this.label45, this.txtIpiTotalValor, this.label56, this.txtIssqnTotalBaseCalculo,
            this.label55, this.txtIssqnTotalValor, this.label51, this.label52, this.label40,
            this.txtPisTotalBaseCalculo, this.label39, this.txtPisTotalValor, this.label38, this.txtTotalBCPISST,
            this.label37, this.txtTotalValorPISST, this.label44, this.txtCofinsTotalBaseCalculo, this.label43,
            this.txtCofinsTotalValor, this.label42, this.txtTotalBCCOFINSST, this.label41, this.txtTotalValorCOFINSST,
            this.label54, this.label70, this.label61, this.txtIBPTTotalFederal, this.label60,
            this.txtIBPTTotalEstadual, this.label62, this.txtIBPTTotalMunicipal, this.label63, this.txtIBPTTotalGeral,
            this.label59, this.txtPartilhaIcmsTotalFCP, this.label58, this.txtPartilhaIcmsTotalOrigem, this.label57,
            this.txtPartilhaIcmsTotalDestino, this.label71, this.label48, this.txtTotalProdutos, this.label68,
            this.txtTotalServicos, this.label69, this.txtTotalNota, this.btnRecalcularImposto});
            this.tabTotais.Location = new Point(4, 22);
            this.tabTotais.Name = "tabTotais";
            this.tabTotais.Size = new Size(1092, 436);
            this.tabTotais.Text = "Totais";
            this.tabTotais.Padding = new Padding(3);
            this.tabTotais.UseVisualStyleBackColor = true;
            this.tabTotais.TabIndex = 2;
            // tabFaturas
            this.tabFaturas.Controls.AddRange(new Control[] {
            this.label74, this.txtFaturaTotalGerar, this.label6, this.cbbFormaPagamento, this.label72,
            this.dtpPrimeiroVencimento, this.label76, this.nudQuantidadeParcelas, this.btnLimparFatura, this.gridFatura,
            this.label78, this.lblFaturaTotalizador});
            this.tabFaturas.Location = new Point(4, 22);
            this.tabFaturas.Name = "tabFaturas";
            this.tabFaturas.Size = new Size(1092, 436);
            this.tabFaturas.Text = "Faturas";
            this.tabFaturas.Padding = new Padding(3);
            this.tabFaturas.UseVisualStyleBackColor = true;
            this.tabFaturas.TabIndex = 3;
            // chkPreVisualizarDanfe
            this.chkPreVisualizarDanfe.Location = new Point(10, 476);
            this.chkPreVisualizarDanfe.Name = "chkPreVisualizarDanfe";
            this.chkPreVisualizarDanfe.Text = "Pré-visualizar DANFE (não transmite a NF-e)";
            this.chkPreVisualizarDanfe.AutoSize = true;
            this.chkPreVisualizarDanfe.UseVisualStyleBackColor = true;
            this.chkPreVisualizarDanfe.TabIndex = 1;
            // btnNovaNFe
            this.btnNovaNFe.Location = new Point(700, 470);
            this.btnNovaNFe.Name = "btnNovaNFe";
            this.btnNovaNFe.Size = new Size(128, 28);
            this.btnNovaNFe.Text = "Nova NF-e [ F2 ]";
            this.btnNovaNFe.UseVisualStyleBackColor = true;
            this.btnNovaNFe.TabIndex = 2;
            this.btnNovaNFe.Click += new EventHandler(this.btnNovaNFe_Click);
            // btnExcluirNFe
            this.btnExcluirNFe.Location = new Point(834, 470);
            this.btnExcluirNFe.Name = "btnExcluirNFe";
            this.btnExcluirNFe.Size = new Size(128, 28);
            this.btnExcluirNFe.Text = "Excluir [ F3 ]";
            this.btnExcluirNFe.UseVisualStyleBackColor = true;
            this.btnExcluirNFe.TabIndex = 3;
            this.btnExcluirNFe.Click += new EventHandler(this.btnExcluirNFe_Click);
            // btnSalvarNFe
            this.btnSalvarNFe.Location = new Point(968, 470);
            this.btnSalvarNFe.Name = "btnSalvarNFe";
            this.btnSalvarNFe.Size = new Size(128, 28);
            this.btnSalvarNFe.Text = "Salvar [ F7 ]";
            this.btnSalvarNFe.UseVisualStyleBackColor = true;
            this.btnSalvarNFe.TabIndex = 4;
            this.btnSalvarNFe.Click += new EventHandler(this.btnSalvarNFe_Click);
            // label65
            this.label65.Location = new Point(6, 6);
            this.label65.Name = "label65";
            this.label65.Size = new Size(1080, 15);
            this.label65.Text = " DADOS DA NF-E";
            this.label65.BackColor = Color.LightBlue;
            this.label65.BorderStyle = BorderStyle.FixedSingle;
            this.label65.Font = fonteTitulo;
            this.label65.TextAlign = ContentAlignment.MiddleLeft;
            // label1
            this.label1.Location = new Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Text = "Número NF-e";
            this.label1.AutoSize = true;
            // txtNumeroNFe
            this.txtNumeroNFe.Location = new Point(8, 42);
            this.txtNumeroNFe.Name = "txtNumeroNFe";
            this.txtNumeroNFe.BorderStyle = BorderStyle.FixedSingle;
            this.txtNumeroNFe.Size = new Size(90, 21);
            this.txtNumeroNFe.TabIndex = 0;
            this.txtNumeroNFe.Leave += new EventHandler(this.txtNumeroNFe_Leave);
            // label2
            this.label2.Location = new Point(102, 26);
            this.label2.Name = "label2";
            this.label2.Text = "Destinatário:";
            this.label2.AutoSize = true;
            // rbtCliente
            this.rbtCliente.Location = new Point(180, 24);
            this.rbtCliente.Name = "rbtCliente";
            this.rbtCliente.Size = new Size(64, 17);
            this.rbtCliente.Text = "Cliente";
            this.rbtCliente.Checked = true;
            this.rbtCliente.TabStop = true;
            this.rbtCliente.UseVisualStyleBackColor = true;
            this.rbtCliente.TabIndex = 1;
            this.rbtCliente.CheckedChanged += new EventHandler(this.rbtCliente_CheckedChanged);
            // rbtFornecedor
            this.rbtFornecedor.Location = new Point(250, 24);
            this.rbtFornecedor.Name = "rbtFornecedor";
            this.rbtFornecedor.Size = new Size(90, 17);
            this.rbtFornecedor.Text = "Fornecedor";
            this.rbtFornecedor.UseVisualStyleBackColor = true;
            this.rbtFornecedor.TabIndex = 2;
            this.rbtFornecedor.CheckedChanged += new EventHandler(this.rbtFornecedor_CheckedChanged);
            // txtDestinatario
            this.txtDestinatario.Location = new Point(104, 42);
            this.txtDestinatario.Name = "txtDestinatario";
            this.txtDestinatario.Size = new Size(360, 21);
            this.txtDestinatario.ReadOnly = true;
            this.txtDestinatario.TabStop = false;
            this.txtDestinatario.TabIndex = 3;
            // btnPesquisarDestinatario
            this.btnPesquisarDestinatario.Location = new Point(466, 41);
            this.btnPesquisarDestinatario.Name = "btnPesquisarDestinatario";
            this.btnPesquisarDestinatario.Size = new Size(28, 23);
            this.btnPesquisarDestinatario.Text = "...";
            this.btnPesquisarDestinatario.UseVisualStyleBackColor = true;
            this.btnPesquisarDestinatario.TabIndex = 4;
            this.btnPesquisarDestinatario.Click += new EventHandler(this.btnPesquisarDestinatario_Click);
            // lblDadosDestinatario
            this.lblDadosDestinatario.Location = new Point(104, 66);
            this.lblDadosDestinatario.Name = "lblDadosDestinatario";
            this.lblDadosDestinatario.Size = new Size(390, 15);
            this.lblDadosDestinatario.Text = "";
            // label4
            this.label4.Location = new Point(498, 26);
            this.label4.Name = "label4";
            this.label4.Text = "Data de emissão";
            this.label4.AutoSize = true;
            // dtpDataEmissao
            this.dtpDataEmissao.Location = new Point(500, 42);
            this.dtpDataEmissao.Name = "dtpDataEmissao";
            this.dtpDataEmissao.Size = new Size(100, 21);
            this.dtpDataEmissao.Format = DateTimePickerFormat.Short;
            this.dtpDataEmissao.TabIndex = 5;
            // label5
            this.label5.Location = new Point(604, 26);
            this.label5.Name = "label5";
            this.label5.Text = "Data de saída";
            this.label5.AutoSize = true;
            // dtpDataSaida
            this.dtpDataSaida.Location = new Point(606, 42);
            this.dtpDataSaida.Name = "dtpDataSaida";
            this.dtpDataSaida.Size = new Size(100, 21);
            this.dtpDataSaida.Format = DateTimePickerFormat.Short;
            this.dtpDataSaida.TabIndex = 6;
            // label13
            this.label13.Location = new Point(710, 26);
            this.label13.Name = "label13";
            this.label13.Text = "Finalidade";
            this.label13.AutoSize = true;
            // cbbFinalidade
            this.cbbFinalidade.Location = new Point(712, 42);
            this.cbbFinalidade.Name = "cbbFinalidade";
            this.cbbFinalidade.Size = new Size(180, 21);
            this.cbbFinalidade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbFinalidade.FormattingEnabled = true;
            this.cbbFinalidade.Items.AddRange(new object[] {
            "1 - NF-e normal",
            "2 - NF-e complementar",
            "4 - Devolução de mercadoria"});
            this.cbbFinalidade.TabIndex = 7;
            // label14
            this.label14.Location = new Point(896, 26);
            this.label14.Name = "label14";
            this.label14.Text = "Forma de emissão";
            this.label14.AutoSize = true;
            // cbbFormaEmissao
            this.cbbFormaEmissao.Location = new Point(898, 42);
            this.cbbFormaEmissao.Name = "cbbFormaEmissao";
            this.cbbFormaEmissao.Size = new Size(186, 21);
            this.cbbFormaEmissao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbFormaEmissao.FormattingEnabled = true;
            this.cbbFormaEmissao.Items.AddRange(new object[] {
            "1 - Emissão normal",
            "2 - Contingência FS-IA",
            "3 - Contingência SCAN",
            "4 - Contingência EPEC",
            "5 - Contingência FS-DA",
            "6 - Contingência SVC-AN",
            "7 - Contingência SVC-RS"});
            this.cbbFormaEmissao.TabIndex = 8;
            // label15
            this.label15.Location = new Point(6, 86);
            this.label15.Name = "label15";
            this.label15.Text = "Operação fiscal 1 (CFOP)";
            this.label15.AutoSize = true;
            // txtCFOP1
            this.txtCFOP1.Location = new Point(8, 102);
            this.txtCFOP1.Name = "txtCFOP1";
            this.txtCFOP1.BorderStyle = BorderStyle.FixedSingle;
            this.txtCFOP1.Size = new Size(60, 21);
            this.txtCFOP1.TabIndex = 9;
            this.txtCFOP1.Leave += new EventHandler(this.txtCFOP1_Leave);
            // btnPesquisarCFOP1
            this.btnPesquisarCFOP1.Location = new Point(70, 101);
            this.btnPesquisarCFOP1.Name = "btnPesquisarCFOP1";
            this.btnPesquisarCFOP1.Size = new Size(28, 23);
            this.btnPesquisarCFOP1.Text = "...";
            this.btnPesquisarCFOP1.UseVisualStyleBackColor = true;
            this.btnPesquisarCFOP1.TabIndex = 10;
            this.btnPesquisarCFOP1.Click += new EventHandler(this.btnPesquisarCFOP1_Click);
            // txtDescricaoCFOP1
            this.txtDescricaoCFOP1.Location = new Point(100, 102);
            this.txtDescricaoCFOP1.Name = "txtDescricaoCFOP1";
            this.txtDescricaoCFOP1.Size = new Size(300, 21);
            this.txtDescricaoCFOP1.ReadOnly = true;
            this.txtDescricaoCFOP1.TabStop = false;
            this.txtDescricaoCFOP1.TabIndex = 11;
            // label16
            this.label16.Location = new Point(406, 86);
            this.label16.Name = "label16";
            this.label16.Text = "Operação fiscal 2 (CFOP)";
            this.label16.AutoSize = true;
            // txtCFOP2
            this.txtCFOP2.Location = new Point(408, 102);
            this.txtCFOP2.Name = "txtCFOP2";
            this.txtCFOP2.BorderStyle = BorderStyle.FixedSingle;
            this.txtCFOP2.Size = new Size(60, 21);
            this.txtCFOP2.TabIndex = 12;
            this.txtCFOP2.Leave += new EventHandler(this.txtCFOP2_Leave);
            // btnPesquisarCFOP2
            this.btnPesquisarCFOP2.Location = new Point(470, 101);
            this.btnPesquisarCFOP2.Name = "btnPesquisarCFOP2";
            this.btnPesquisarCFOP2.Size = new Size(28, 23);
            this.btnPesquisarCFOP2.Text = "...";
            this.btnPesquisarCFOP2.UseVisualStyleBackColor = true;
            this.btnPesquisarCFOP2.TabIndex = 13;
            this.btnPesquisarCFOP2.Click += new EventHandler(this.btnPesquisarCFOP2_Click);
            // txtDescricaoCFOP2
            this.txtDescricaoCFOP2.Location = new Point(500, 102);
            this.txtDescricaoCFOP2.Name = "txtDescricaoCFOP2";
            this.txtDescricaoCFOP2.Size = new Size(300, 21);
            this.txtDescricaoCFOP2.ReadOnly = true;
            this.txtDescricaoCFOP2.TabStop = false;
            this.txtDescricaoCFOP2.TabIndex = 14;
            // label17
            this.label17.Location = new Point(806, 86);
            this.label17.Name = "label17";
            this.label17.Text = "Tabela de preço";
            this.label17.AutoSize = true;
            // cbbTabelaPreco
            this.cbbTabelaPreco.Location = new Point(808, 102);
            this.cbbTabelaPreco.Name = "cbbTabelaPreco";
            this.cbbTabelaPreco.Size = new Size(276, 21);
            this.cbbTabelaPreco.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbTabelaPreco.FormattingEnabled = true;
            this.cbbTabelaPreco.TabIndex = 15;
            // label3
            this.label3.Location = new Point(6, 132);
            this.label3.Name = "label3";
            this.label3.Text = "Vendedor";
            this.label3.AutoSize = true;
            // txtVendedor
            this.txtVendedor.Location = new Point(8, 148);
            this.txtVendedor.Name = "txtVendedor";
            this.txtVendedor.Size = new Size(360, 21);
            this.txtVendedor.ReadOnly = true;
            this.txtVendedor.TabStop = false;
            this.txtVendedor.TabIndex = 16;
            // btnPesquisarVendedor
            this.btnPesquisarVendedor.Location = new Point(370, 147);
            this.btnPesquisarVendedor.Name = "btnPesquisarVendedor";
            this.btnPesquisarVendedor.Size = new Size(28, 23);
            this.btnPesquisarVendedor.Text = "...";
            this.btnPesquisarVendedor.UseVisualStyleBackColor = true;
            this.btnPesquisarVendedor.TabIndex = 17;
            // label36
            this.label36.Location = new Point(6, 180);
            this.label36.Name = "label36";
            this.label36.Size = new Size(1080, 15);
            this.label36.Text = " VALORES";
            this.label36.BackColor = Color.LightBlue;
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Font = fonteTitulo;
            this.label36.TextAlign = ContentAlignment.MiddleLeft;
            // label29
            this.label29.Location = new Point(6, 200);
            this.label29.Name = "label29";
            this.label29.Text = "Desconto dos itens";
            this.label29.AutoSize = true;
            // txtDescontoDosItens
            this.txtDescontoDosItens.Location = new Point(8, 216);
            this.txtDescontoDosItens.Name = "txtDescontoDosItens";
            this.txtDescontoDosItens.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescontoDosItens.Size = new Size(120, 21);
            this.txtDescontoDosItens.Text = "0,00";
            this.txtDescontoDosItens.TabIndex = 18;
            this.txtDescontoDosItens.Leave += new EventHandler(this.txtDescontoDosItens_Leave);
            // label30
            this.label30.Location = new Point(132, 200);
            this.label30.Name = "label30";
            this.label30.Text = "Desconto da nota";
            this.label30.AutoSize = true;
            // txtDescontoDaNota
            this.txtDescontoDaNota.Location = new Point(134, 216);
            this.txtDescontoDaNota.Name = "txtDescontoDaNota";
            this.txtDescontoDaNota.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescontoDaNota.Size = new Size(120, 21);
            this.txtDescontoDaNota.Text = "0,00";
            this.txtDescontoDaNota.TabIndex = 19;
            this.txtDescontoDaNota.Leave += new EventHandler(this.txtDescontoDaNota_Leave);
            // label31
            this.label31.Location = new Point(258, 200);
            this.label31.Name = "label31";
            this.label31.Text = "Valor do seguro";
            this.label31.AutoSize = true;
            // txtValorSeguro
            this.txtValorSeguro.Location = new Point(260, 216);
            this.txtValorSeguro.Name = "txtValorSeguro";
            this.txtValorSeguro.BorderStyle = BorderStyle.FixedSingle;
            this.txtValorSeguro.Size = new Size(120, 21);
            this.txtValorSeguro.Text = "0,00";
            this.txtValorSeguro.TabIndex = 20;
            this.txtValorSeguro.Leave += new EventHandler(this.txtValorSeguro_Leave);
            // label32
            this.label32.Location = new Point(384, 200);
            this.label32.Name = "label32";
            this.label32.Text = "Outras despesas";
            this.label32.AutoSize = true;
            // txtOutrasDespesas
            this.txtOutrasDespesas.Location = new Point(386, 216);
            this.txtOutrasDespesas.Name = "txtOutrasDespesas";
            this.txtOutrasDespesas.BorderStyle = BorderStyle.FixedSingle;
            this.txtOutrasDespesas.Size = new Size(120, 21);
            this.txtOutrasDespesas.Text = "0,00";
            this.txtOutrasDespesas.TabIndex = 21;
            this.txtOutrasDespesas.Leave += new EventHandler(this.txtOutrasDespesas_Leave);
            // chkDestinatarioPresenteLocal
            this.chkDestinatarioPresenteLocal.Location = new Point(520, 218);
            this.chkDestinatarioPresenteLocal.Name = "chkDestinatarioPresenteLocal";
            this.chkDestinatarioPresenteLocal.Text = "Destinatário presente no local (operação presencial)";
            this.chkDestinatarioPresenteLocal.AutoSize = true;
            this.chkDestinatarioPresenteLocal.UseVisualStyleBackColor = true;
            this.chkDestinatarioPresenteLocal.TabIndex = 22;
            // label66
            this.label66.Location = new Point(6, 248);
            this.label66.Name = "label66";
            this.label66.Size = new Size(1080, 15);
            this.label66.Text = " TRANSPORTE";
            this.label66.BackColor = Color.LightBlue;
            this.label66.BorderStyle = BorderStyle.FixedSingle;
            this.label66.Font = fonteTitulo;
            this.label66.TextAlign = ContentAlignment.MiddleLeft;
            // label18
            this.label18.Location = new Point(6, 268);
            this.label18.Name = "label18";
            this.label18.Text = "Frete por conta";
            this.label18.AutoSize = true;
            // cbbFretePorConta
            this.cbbFretePorConta.Location = new Point(8, 284);
            this.cbbFretePorConta.Name = "cbbFretePorConta";
            this.cbbFretePorConta.Size = new Size(300, 21);
            this.cbbFretePorConta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbFretePorConta.FormattingEnabled = true;
            this.cbbFretePorConta.Items.AddRange(new object[] {
            "0 - Contratação do frete por conta do remetente (CIF)",
            "1 - Contratação do frete por conta do destinatário (FOB)",
            "2 - Contratação do frete por conta de terceiros",
            "3 - Transporte próprio por conta do remetente",
            "4 - Transporte próprio por conta do destinatário",
            "9 - Sem ocorrência de transporte"});
            this.cbbFretePorConta.TabIndex = 23;
            this.cbbFretePorConta.SelectedIndexChanged += new EventHandler(this.cbbFretePorConta_SelectedIndexChanged);
            // label26
            this.label26.Location = new Point(312, 268);
            this.label26.Name = "label26";
            this.label26.Text = "Valor do frete";
            this.label26.AutoSize = true;
            // txtValorFrete
            this.txtValorFrete.Location = new Point(314, 284);
            this.txtValorFrete.Name = "txtValorFrete";
            this.txtValorFrete.BorderStyle = BorderStyle.FixedSingle;
            this.txtValorFrete.Size = new Size(100, 21);
            this.txtValorFrete.Text = "0,00";
            this.txtValorFrete.TabIndex = 24;
            this.txtValorFrete.Leave += new EventHandler(this.txtValorFrete_Leave);
            // label19
            this.label19.Location = new Point(418, 268);
            this.label19.Name = "label19";
            this.label19.Text = "Transportadora";
            this.label19.AutoSize = true;
            // txtTransportadora
            this.txtTransportadora.Location = new Point(420, 284);
            this.txtTransportadora.Name = "txtTransportadora";
            this.txtTransportadora.Size = new Size(330, 21);
            this.txtTransportadora.ReadOnly = true;
            this.txtTransportadora.TabStop = false;
            this.txtTransportadora.TabIndex = 25;
            // btnPesquisarTransportadora
            this.btnPesquisarTransportadora.Location = new Point(752, 283);
            this.btnPesquisarTransportadora.Name = "btnPesquisarTransportadora";
            this.btnPesquisarTransportadora.Size = new Size(28, 23);
            this.btnPesquisarTransportadora.Text = "...";
            this.btnPesquisarTransportadora.UseVisualStyleBackColor = true;
            this.btnPesquisarTransportadora.TabIndex = 26;
            this.btnPesquisarTransportadora.Click += new EventHandler(this.btnPesquisarTransportadora_Click);
            // lblDadosTransportadora
            this.lblDadosTransportadora.Location = new Point(420, 308);
            this.lblDadosTransportadora.Name = "lblDadosTransportadora";
            this.lblDadosTransportadora.Size = new Size(360, 15);
            this.lblDadosTransportadora.Text = "";
            // label20
            this.label20.Location = new Point(786, 268);
            this.label20.Name = "label20";
            this.label20.Text = "Motorista";
            this.label20.AutoSize = true;
            // txtMotorista
            this.txtMotorista.Location = new Point(788, 284);
            this.txtMotorista.Name = "txtMotorista";
            this.txtMotorista.BorderStyle = BorderStyle.FixedSingle;
            this.txtMotorista.Size = new Size(200, 21);
            this.txtMotorista.TabIndex = 27;
            // label21
            this.label21.Location = new Point(992, 268);
            this.label21.Name = "label21";
            this.label21.Text = "Placa";
            this.label21.AutoSize = true;
            // txtPlaca
            this.txtPlaca.Location = new Point(994, 284);
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Size = new Size(90, 21);
            this.txtPlaca.Mask = "AAA-AAAA";
            this.txtPlaca.PromptChar = ' ';
            this.txtPlaca.TabIndex = 28;
            this.txtPlaca.KeyDown += new KeyEventHandler(this.txtPlaca_KeyDown);
            // label22
            this.label22.Location = new Point(6, 326);
            this.label22.Name = "label22";
            this.label22.Text = "Volumes";
            this.label22.AutoSize = true;
            // txtVolumes
            this.txtVolumes.Location = new Point(8, 342);
            this.txtVolumes.Name = "txtVolumes";
            this.txtVolumes.BorderStyle = BorderStyle.FixedSingle;
            this.txtVolumes.Size = new Size(80, 21);
            this.txtVolumes.TabIndex = 29;
            // label23
            this.label23.Location = new Point(92, 326);
            this.label23.Name = "label23";
            this.label23.Text = "Espécie";
            this.label23.AutoSize = true;
            // txtEspecie
            this.txtEspecie.Location = new Point(94, 342);
            this.txtEspecie.Name = "txtEspecie";
            this.txtEspecie.BorderStyle = BorderStyle.FixedSingle;
            this.txtEspecie.Size = new Size(220, 21);
            this.txtEspecie.ReadOnly = true;
            this.txtEspecie.TabStop = false;
            this.txtEspecie.TabIndex = 30;
            // btnPesquisarEspecie
            this.btnPesquisarEspecie.Location = new Point(316, 341);
            this.btnPesquisarEspecie.Name = "btnPesquisarEspecie";
            this.btnPesquisarEspecie.Size = new Size(28, 23);
            this.btnPesquisarEspecie.Text = "...";
            this.btnPesquisarEspecie.UseVisualStyleBackColor = true;
            this.btnPesquisarEspecie.TabIndex = 31;
            this.btnPesquisarEspecie.Click += new EventHandler(this.btnPesquisarEspecie_Click);
            // label24
            this.label24.Location = new Point(348, 326);
            this.label24.Name = "label24";
            this.label24.Text = "Peso bruto";
            this.label24.AutoSize = true;
            // txtPesoBruto
            this.txtPesoBruto.Location = new Point(350, 342);
            this.txtPesoBruto.Name = "txtPesoBruto";
            this.txtPesoBruto.BorderStyle = BorderStyle.FixedSingle;
            this.txtPesoBruto.Size = new Size(100, 21);
            this.txtPesoBruto.Text = "0,00";
            this.txtPesoBruto.TabIndex = 32;
            // label25
            this.label25.Location = new Point(454, 326);
            this.label25.Name = "label25";
            this.label25.Text = "Peso líquido";
            this.label25.AutoSize = true;
            // txtPesoLiquido
            this.txtPesoLiquido.Location = new Point(456, 342);
            this.txtPesoLiquido.Name = "txtPesoLiquido";
            this.txtPesoLiquido.BorderStyle = BorderStyle.FixedSingle;
            this.txtPesoLiquido.Size = new Size(100, 21);
            this.txtPesoLiquido.Text = "0,00";
            this.txtPesoLiquido.TabIndex = 33;
            // label28
            this.label28.Location = new Point(560, 326);
            this.label28.Name = "label28";
            this.label28.Text = "Redespacho";
            this.label28.AutoSize = true;
            // txtRedespacho
            this.txtRedespacho.Location = new Point(562, 342);
            this.txtRedespacho.Name = "txtRedespacho";
            this.txtRedespacho.Size = new Size(330, 21);
            this.txtRedespacho.ReadOnly = true;
            this.txtRedespacho.TabStop = false;
            this.txtRedespacho.TabIndex = 34;
            // btnPesquisarRedespacho
            this.btnPesquisarRedespacho.Location = new Point(894, 341);
            this.btnPesquisarRedespacho.Name = "btnPesquisarRedespacho";
            this.btnPesquisarRedespacho.Size = new Size(28, 23);
            this.btnPesquisarRedespacho.Text = "...";
            this.btnPesquisarRedespacho.UseVisualStyleBackColor = true;
            this.btnPesquisarRedespacho.TabIndex = 35;
            this.btnPesquisarRedespacho.Click += new EventHandler(this.btnPesquisarRedespacho_Click);
            // lblDadosRedespacho
            this.lblDadosRedespacho.Location = new Point(562, 366);
            this.lblDadosRedespacho.Name = "lblDadosRedespacho";
            this.lblDadosRedespacho.Size = new Size(360, 15);
            this.lblDadosRedespacho.Text = "";
            // label64
            this.label64.Location = new Point(6, 386);
            this.label64.Name = "label64";
            this.label64.Text = "Informações adicionais";
            this.label64.AutoSize = true;
            // txtInformacoesAdicionais
            this.txtInformacoesAdicionais.Location = new Point(8, 402);
            this.txtInformacoesAdicionais.Name = "txtInformacoesAdicionais";
            this.txtInformacoesAdicionais.BorderStyle = BorderStyle.FixedSingle;
            this.txtInformacoesAdicionais.Size = new Size(1076, 28);
            this.txtInformacoesAdicionais.Multiline = true;
            this.txtInformacoesAdicionais.TabIndex = 36;
            this.txtInformacoesAdicionais.Leave += new EventHandler(this.txtInformacoesAdicionais_Leave);
            // label67
            this.label67.Location = new Point(6, 6);
            this.label67.Name = "label67";
            this.label67.Size = new Size(1080, 15);
            this.label67.Text = " ADICIONAR ITEM";
            this.label67.BackColor = Color.LightBlue;
            this.label67.BorderStyle = BorderStyle.FixedSingle;
            this.label67.Font = fonteTitulo;
            this.label67.TextAlign = ContentAlignment.MiddleLeft;
            // lblBusca
            this.lblBusca.Location = new Point(6, 26);
            this.lblBusca.Name = "lblBusca";
            this.lblBusca.Text = "Código interno";
            this.lblBusca.AutoSize = true;
            // txtItemCodigoOrCodigoBarras
            this.txtItemCodigoOrCodigoBarras.Location = new Point(8, 42);
            this.txtItemCodigoOrCodigoBarras.Name = "txtItemCodigoOrCodigoBarras";
            this.txtItemCodigoOrCodigoBarras.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemCodigoOrCodigoBarras.Size = new Size(110, 21);
            this.txtItemCodigoOrCodigoBarras.TabIndex = 0;
            this.txtItemCodigoOrCodigoBarras.Leave += new EventHandler(this.txtItemCodigoOrCodigoBarras_Leave);
            // btnPesquisarItem
            this.btnPesquisarItem.Location = new Point(120, 41);
            this.btnPesquisarItem.Name = "btnPesquisarItem";
            this.btnPesquisarItem.Size = new Size(28, 23);
            this.btnPesquisarItem.Text = "...";
            this.btnPesquisarItem.UseVisualStyleBackColor = true;
            this.btnPesquisarItem.TabIndex = 1;
            this.btnPesquisarItem.Click += new EventHandler(this.btnPesquisarItem_Click);
            // label7
            this.label7.Location = new Point(150, 26);
            this.label7.Name = "label7";
            this.label7.Text = "Descrição";
            this.label7.AutoSize = true;
            // txtItemDescricao
            this.txtItemDescricao.Location = new Point(152, 42);
            this.txtItemDescricao.Name = "txtItemDescricao";
            this.txtItemDescricao.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemDescricao.Size = new Size(330, 21);
            this.txtItemDescricao.ReadOnly = true;
            this.txtItemDescricao.TabStop = false;
            this.txtItemDescricao.TabIndex = 2;
            // label9
            this.label9.Location = new Point(486, 26);
            this.label9.Name = "label9";
            this.label9.Text = "Unidade";
            this.label9.AutoSize = true;
            // txtItemUnidadeMedida
            this.txtItemUnidadeMedida.Location = new Point(488, 42);
            this.txtItemUnidadeMedida.Name = "txtItemUnidadeMedida";
            this.txtItemUnidadeMedida.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemUnidadeMedida.Size = new Size(50, 21);
            this.txtItemUnidadeMedida.ReadOnly = true;
            this.txtItemUnidadeMedida.TabStop = false;
            this.txtItemUnidadeMedida.TabIndex = 3;
            // label10
            this.label10.Location = new Point(542, 26);
            this.label10.Name = "label10";
            this.label10.Text = "NCM";
            this.label10.AutoSize = true;
            // txtItemNCM
            this.txtItemNCM.Location = new Point(544, 42);
            this.txtItemNCM.Name = "txtItemNCM";
            this.txtItemNCM.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemNCM.Size = new Size(80, 21);
            this.txtItemNCM.ReadOnly = true;
            this.txtItemNCM.TabStop = false;
            this.txtItemNCM.TabIndex = 4;
            // label11
            this.label11.Location = new Point(628, 26);
            this.label11.Name = "label11";
            this.label11.Text = "Grupo de imposto";
            this.label11.AutoSize = true;
            // cbbItemGrupoImposto
            this.cbbItemGrupoImposto.Location = new Point(630, 42);
            this.cbbItemGrupoImposto.Name = "cbbItemGrupoImposto";
            this.cbbItemGrupoImposto.Size = new Size(454, 21);
            this.cbbItemGrupoImposto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbItemGrupoImposto.FormattingEnabled = true;
            this.cbbItemGrupoImposto.TabIndex = 5;
            // label12
            this.label12.Location = new Point(6, 70);
            this.label12.Name = "label12";
            this.label12.Text = "Quantidade";
            this.label12.AutoSize = true;
            // txtItemQuantidade
            this.txtItemQuantidade.Location = new Point(8, 86);
            this.txtItemQuantidade.Name = "txtItemQuantidade";
            this.txtItemQuantidade.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemQuantidade.Size = new Size(110, 21);
            this.txtItemQuantidade.Text = "0,0000";
            this.txtItemQuantidade.TabIndex = 6;
            this.txtItemQuantidade.Leave += new EventHandler(this.txtItemQuantidade_Leave);
            // label27
            this.label27.Location = new Point(122, 70);
            this.label27.Name = "label27";
            this.label27.Text = "Valor unitário";
            this.label27.AutoSize = true;
            // txtItemValorUnitario
            this.txtItemValorUnitario.Location = new Point(124, 86);
            this.txtItemValorUnitario.Name = "txtItemValorUnitario";
            this.txtItemValorUnitario.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemValorUnitario.Size = new Size(150, 21);
            this.txtItemValorUnitario.Text = "0,0000000000";
            this.txtItemValorUnitario.TabIndex = 7;
            this.txtItemValorUnitario.Leave += new EventHandler(this.txtItemValorUnitario_Leave);
            // label8
            this.label8.Location = new Point(278, 70);
            this.label8.Name = "label8";
            this.label8.Text = "Total do item";
            this.label8.AutoSize = true;
            // txtItemTotal
            this.txtItemTotal.Location = new Point(280, 86);
            this.txtItemTotal.Name = "txtItemTotal";
            this.txtItemTotal.BorderStyle = BorderStyle.FixedSingle;
            this.txtItemTotal.Size = new Size(110, 21);
            this.txtItemTotal.Text = "0,00";
            this.txtItemTotal.ReadOnly = true;
            this.txtItemTotal.TabStop = false;
            this.txtItemTotal.TabIndex = 8;
            // btnItemAdicionar
            this.btnItemAdicionar.Location = new Point(396, 84);
            this.btnItemAdicionar.Name = "btnItemAdicionar";
            this.btnItemAdicionar.Size = new Size(110, 25);
            this.btnItemAdicionar.Text = "Adicionar item";
            this.btnItemAdicionar.UseVisualStyleBackColor = true;
            this.btnItemAdicionar.TabIndex = 9;
            this.btnItemAdicionar.Click += new EventHandler(this.btnItemAdicionar_Click);
            // btnItemExcluir
            this.btnItemExcluir.Location = new Point(512, 84);
            this.btnItemExcluir.Name = "btnItemExcluir";
            this.btnItemExcluir.Size = new Size(110, 25);
            this.btnItemExcluir.Text = "Remover item";
            this.btnItemExcluir.Enabled = false;
            this.btnItemExcluir.UseVisualStyleBackColor = true;
            this.btnItemExcluir.TabIndex = 10;
            this.btnItemExcluir.Click += new EventHandler(this.btnItemExcluir_Click);
            // gridItens
            this.gridItens.Location = new Point(6, 116);
            this.gridItens.Name = "gridItens";
            this.gridItens.Size = new Size(1080, 296);
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.AllowUserToDeleteRows = false;
            this.gridItens.BackgroundColor = Color.White;
            this.gridItens.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItens.Columns.AddRange(new DataGridViewColumn[] {
            this.NFeItemIdentificacao,
            this.NFeItemID,
            this.ItemDescricao,
            this.ItemNCM,
            this.NFeItemCFOP,
            this.NFeItemQuantidade,
            this.NFeItemValorUnitario,
            this.NFeItemValorTotal,
            this.NFeItemGrupoImpostoID,
            this.NFeItemGrupoImpostoDescricao,
            this.NFeItemGerarFinanceiro,
            this.NFeItemIcmsOrigem,
            this.NFeItemIcmsCstCsosn,
            this.NFeItemIcmsBaseCalculo,
            this.NFeItemIcmsPercentualReducaoBaseCalculo,
            this.NFeItemIcmsPercentual,
            this.NFeItemIcmsValor,
            this.NFeItemIcmsPercentualCredito,
            this.NFeItemIcmsValorCredito,
            this.NFeItemIcmsSTIva,
            this.NFeItemIcmsSTPercentualIcmsInternoDestinatario,
            this.NFeItemIcmsSTBaseCalculo,
            this.NFeItemIcmsSTValor,
            this.NFeItemIpiCst,
            this.NFeItemIpiBaseCalculo,
            this.NFeItemIpiPercentual,
            this.NFeItemIpiValor,
            this.NFeItemPisCst,
            this.NFeItemPisBaseCalculo,
            this.NFeItemPisPercentual,
            this.NFeItemPisValor,
            this.NFeItemCofinsCst,
            this.NFeItemCofinsBaseCalculo,
            this.NFeItemCofinsPercentual,
            this.NFeItemCofinsValor,
            this.NFeItemIssqnBaseCalculo,
            this.NFeItemIssqnPercentual,
            this.NFeItemIssqnValor,
            this.NFeItemValorAproximadoTributosFederal,
            this.NFeItemValorAproximadoTributosEstadual,
            this.NFeItemValorAproximadoTributosMunicipal,
            this.NFeItemValorFrete,
            this.NFeItemValorSeguro,
            this.NFeItemValorDesconto,
            this.NFeItemValorOutrasDespesas,
            this.NFeItemPeso,
            this.NFeItemTemIcmsDestino,
            this.NFeItemBaseCalculoUFDestinatario,
            this.NFeItemAliquotaInterestadual,
            this.NFeItemAliquotaInterna,
            this.NFeItemPercentualPartilha,
            this.NFeItemPercentualFCP,
            this.NFeItemValorFCP,
            this.NFeItemValorICMSDestinatario,
            this.NFeItemValorICMSRemetetente});
            this.gridItens.MultiSelect = false;
            this.gridItens.ReadOnly = true;
            this.gridItens.RowHeadersVisible = false;
            this.gridItens.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridItens.TabIndex = 11;
            this.gridItens.CellClick += new DataGridViewCellEventHandler(this.gridItens_CellClick);
            this.gridItens.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridItens_RowsAdded);
            this.gridItens.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.gridItens_RowsRemoved);
            this.gridItens.Sorted += new EventHandler(this.gridItens_Sorted);
            // NFeItemIdentificacao
            this.NFeItemIdentificacao.Name = "NFeItemIdentificacao";
            this.NFeItemIdentificacao.DataPropertyName = "NFeItemIdentificacao";
            this.NFeItemIdentificacao.HeaderText = "Ident.";
            // NFeItemID
            this.NFeItemID.Name = "NFeItemID";
            this.NFeItemID.DataPropertyName = "NFeItemID";
            this.NFeItemID.HeaderText = "Código";
            // ItemDescricao
            this.ItemDescricao.Name = "ItemDescricao";
            this.ItemDescricao.DataPropertyName = "ItemDescricao";
            this.ItemDescricao.HeaderText = "Descrição";
            // ItemNCM
            this.ItemNCM.Name = "ItemNCM";
            this.ItemNCM.DataPropertyName = "ItemNCM";
            this.ItemNCM.HeaderText = "NCM";
            // NFeItemCFOP
            this.NFeItemCFOP.Name = "NFeItemCFOP";
            this.NFeItemCFOP.DataPropertyName = "NFeItemCFOP";
            this.NFeItemCFOP.HeaderText = "CFOP";
            // NFeItemQuantidade
            this.NFeItemQuantidade.Name = "NFeItemQuantidade";
            this.NFeItemQuantidade.DataPropertyName = "NFeItemQuantidade";
            this.NFeItemQuantidade.HeaderText = "Quantidade";
            // NFeItemValorUnitario
            this.NFeItemValorUnitario.Name = "NFeItemValorUnitario";
            this.NFeItemValorUnitario.DataPropertyName = "NFeItemValorUnitario";
            this.NFeItemValorUnitario.HeaderText = "Valor unitário";
            // NFeItemValorTotal
            this.NFeItemValorTotal.Name = "NFeItemValorTotal";
            this.NFeItemValorTotal.DataPropertyName = "NFeItemValorTotal";
            this.NFeItemValorTotal.HeaderText = "Valor total";
            // NFeItemGrupoImpostoID
            this.NFeItemGrupoImpostoID.Name = "NFeItemGrupoImpostoID";
            this.NFeItemGrupoImpostoID.DataPropertyName = "NFeItemGrupoImpostoID";
            this.NFeItemGrupoImpostoID.HeaderText = "Grupo imposto";
            // NFeItemGrupoImpostoDescricao
            this.NFeItemGrupoImpostoDescricao.Name = "NFeItemGrupoImpostoDescricao";
            this.NFeItemGrupoImpostoDescricao.DataPropertyName = "NFeItemGrupoImpostoDescricao";
            this.NFeItemGrupoImpostoDescricao.HeaderText = "Grupo de imposto";
            // NFeItemGerarFinanceiro
            this.NFeItemGerarFinanceiro.Name = "NFeItemGerarFinanceiro";
            this.NFeItemGerarFinanceiro.DataPropertyName = "NFeItemGerarFinanceiro";
            this.NFeItemGerarFinanceiro.HeaderText = "Gera financeiro";
            // NFeItemIcmsOrigem
            this.NFeItemIcmsOrigem.Name = "NFeItemIcmsOrigem";
            this.NFeItemIcmsOrigem.DataPropertyName = "NFeItemIcmsOrigem";
            this.NFeItemIcmsOrigem.HeaderText = "Origem";
            // NFeItemIcmsCstCsosn
            this.NFeItemIcmsCstCsosn.Name = "NFeItemIcmsCstCsosn";
            this.NFeItemIcmsCstCsosn.DataPropertyName = "NFeItemIcmsCstCsosn";
            this.NFeItemIcmsCstCsosn.HeaderText = "CST/CSOSN";
            // NFeItemIcmsBaseCalculo
            this.NFeItemIcmsBaseCalculo.Name = "NFeItemIcmsBaseCalculo";
            this.NFeItemIcmsBaseCalculo.DataPropertyName = "NFeItemIcmsBaseCalculo";
            this.NFeItemIcmsBaseCalculo.HeaderText = "BC ICMS";
            // NFeItemIcmsPercentualReducaoBaseCalculo
            this.NFeItemIcmsPercentualReducaoBaseCalculo.Name = "NFeItemIcmsPercentualReducaoBaseCalculo";
            this.NFeItemIcmsPercentualReducaoBaseCalculo.DataPropertyName = "NFeItemIcmsPercentualReducaoBaseCalculo";
            this.NFeItemIcmsPercentualReducaoBaseCalculo.HeaderText = "% Red. BC ICMS";
            // NFeItemIcmsPercentual
            this.NFeItemIcmsPercentual.Name = "NFeItemIcmsPercentual";
            this.NFeItemIcmsPercentual.DataPropertyName = "NFeItemIcmsPercentual";
            this.NFeItemIcmsPercentual.HeaderText = "% ICMS";
            // NFeItemIcmsValor
            this.NFeItemIcmsValor.Name = "NFeItemIcmsValor";
            this.NFeItemIcmsValor.DataPropertyName = "NFeItemIcmsValor";
            this.NFeItemIcmsValor.HeaderText = "Valor ICMS";
            // NFeItemIcmsPercentualCredito
            this.NFeItemIcmsPercentualCredito.Name = "NFeItemIcmsPercentualCredito";
            this.NFeItemIcmsPercentualCredito.DataPropertyName = "NFeItemIcmsPercentualCredito";
            this.NFeItemIcmsPercentualCredito.HeaderText = "% Crédito ICMS";
            this.NFeItemIcmsPercentualCredito.Visible = false;
            // NFeItemIcmsValorCredito
            this.NFeItemIcmsValorCredito.Name = "NFeItemIcmsValorCredito";
            this.NFeItemIcmsValorCredito.DataPropertyName = "NFeItemIcmsValorCredito";
            this.NFeItemIcmsValorCredito.HeaderText = "Crédito ICMS";
            this.NFeItemIcmsValorCredito.Visible = false;
            // NFeItemIcmsSTIva
            this.NFeItemIcmsSTIva.Name = "NFeItemIcmsSTIva";
            this.NFeItemIcmsSTIva.DataPropertyName = "NFeItemIcmsSTIva";
            this.NFeItemIcmsSTIva.HeaderText = "IVA ST";
            // NFeItemIcmsSTPercentualIcmsInternoDestinatario
            this.NFeItemIcmsSTPercentualIcmsInternoDestinatario.Name = "NFeItemIcmsSTPercentualIcmsInternoDestinatario";
            this.NFeItemIcmsSTPercentualIcmsInternoDestinatario.DataPropertyName = "NFeItemIcmsSTPercentualIcmsInternoDestinatario";
            this.NFeItemIcmsSTPercentualIcmsInternoDestinatario.HeaderText = "% ICMS interno dest.";
            // NFeItemIcmsSTBaseCalculo
            this.NFeItemIcmsSTBaseCalculo.Name = "NFeItemIcmsSTBaseCalculo";
            this.NFeItemIcmsSTBaseCalculo.DataPropertyName = "NFeItemIcmsSTBaseCalculo";
            this.NFeItemIcmsSTBaseCalculo.HeaderText = "BC ICMS ST";
            // NFeItemIcmsSTValor
            this.NFeItemIcmsSTValor.Name = "NFeItemIcmsSTValor";
            this.NFeItemIcmsSTValor.DataPropertyName = "NFeItemIcmsSTValor";
            this.NFeItemIcmsSTValor.HeaderText = "Valor ICMS ST";
            // NFeItemIpiCst
            this.NFeItemIpiCst.Name = "NFeItemIpiCst";
            this.NFeItemIpiCst.DataPropertyName = "NFeItemIpiCst";
            this.NFeItemIpiCst.HeaderText = "CST IPI";
            // NFeItemIpiBaseCalculo
            this.NFeItemIpiBaseCalculo.Name = "NFeItemIpiBaseCalculo";
            this.NFeItemIpiBaseCalculo.DataPropertyName = "NFeItemIpiBaseCalculo";
            this.NFeItemIpiBaseCalculo.HeaderText = "BC IPI";
            // NFeItemIpiPercentual
            this.NFeItemIpiPercentual.Name = "NFeItemIpiPercentual";
            this.NFeItemIpiPercentual.DataPropertyName = "NFeItemIpiPercentual";
            this.NFeItemIpiPercentual.HeaderText = "% IPI";
            // NFeItemIpiValor
            this.NFeItemIpiValor.Name = "NFeItemIpiValor";
            this.NFeItemIpiValor.DataPropertyName = "NFeItemIpiValor";
            this.NFeItemIpiValor.HeaderText = "Valor IPI";
            // NFeItemPisCst
            this.NFeItemPisCst.Name = "NFeItemPisCst";
            this.NFeItemPisCst.DataPropertyName = "NFeItemPisCst";
            this.NFeItemPisCst.HeaderText = "CST PIS";
            // NFeItemPisBaseCalculo
            this.NFeItemPisBaseCalculo.Name = "NFeItemPisBaseCalculo";
            this.NFeItemPisBaseCalculo.DataPropertyName = "NFeItemPisBaseCalculo";
            this.NFeItemPisBaseCalculo.HeaderText = "BC PIS";
            // NFeItemPisPercentual
            this.NFeItemPisPercentual.Name = "NFeItemPisPercentual";
            this.NFeItemPisPercentual.DataPropertyName = "NFeItemPisPercentual";
            this.NFeItemPisPercentual.HeaderText = "% PIS";
            // NFeItemPisValor
            this.NFeItemPisValor.Name = "NFeItemPisValor";
            this.NFeItemPisValor.DataPropertyName = "NFeItemPisValor";
            this.NFeItemPisValor.HeaderText = "Valor PIS";
            // NFeItemCofinsCst
            this.NFeItemCofinsCst.Name = "NFeItemCofinsCst";
            this.NFeItemCofinsCst.DataPropertyName = "NFeItemCofinsCst";
            this.NFeItemCofinsCst.HeaderText = "CST COFINS";
            // NFeItemCofinsBaseCalculo
            this.NFeItemCofinsBaseCalculo.Name = "NFeItemCofinsBaseCalculo";
            this.NFeItemCofinsBaseCalculo.DataPropertyName = "NFeItemCofinsBaseCalculo";
            this.NFeItemCofinsBaseCalculo.HeaderText = "BC COFINS";
            // NFeItemCofinsPercentual
            this.NFeItemCofinsPercentual.Name = "NFeItemCofinsPercentual";
            this.NFeItemCofinsPercentual.DataPropertyName = "NFeItemCofinsPercentual";
            this.NFeItemCofinsPercentual.HeaderText = "% COFINS";
            // NFeItemCofinsValor
            this.NFeItemCofinsValor.Name = "NFeItemCofinsValor";
            this.NFeItemCofinsValor.DataPropertyName = "NFeItemCofinsValor";
            this.NFeItemCofinsValor.HeaderText = "Valor COFINS";
            // NFeItemIssqnBaseCalculo
            this.NFeItemIssqnBaseCalculo.Name = "NFeItemIssqnBaseCalculo";
            this.NFeItemIssqnBaseCalculo.DataPropertyName = "NFeItemIssqnBaseCalculo";
            this.NFeItemIssqnBaseCalculo.HeaderText = "BC ISSQN";
            // NFeItemIssqnPercentual
            this.NFeItemIssqnPercentual.Name = "NFeItemIssqnPercentual";
            this.NFeItemIssqnPercentual.DataPropertyName = "NFeItemIssqnPercentual";
            this.NFeItemIssqnPercentual.HeaderText = "% ISSQN";
            // NFeItemIssqnValor
            this.NFeItemIssqnValor.Name = "NFeItemIssqnValor";
            this.NFeItemIssqnValor.DataPropertyName = "NFeItemIssqnValor";
            this.NFeItemIssqnValor.HeaderText = "Valor ISSQN";
            // NFeItemValorAproximadoTributosFederal
            this.NFeItemValorAproximadoTributosFederal.Name = "NFeItemValorAproximadoTributosFederal";
            this.NFeItemValorAproximadoTributosFederal.DataPropertyName = "NFeItemValorAproximadoTributosFederal";
            this.NFeItemValorAproximadoTributosFederal.HeaderText = "Trib. federais";
            // NFeItemValorAproximadoTributosEstadual
            this.NFeItemValorAproximadoTributosEstadual.Name = "NFeItemValorAproximadoTributosEstadual";
            this.NFeItemValorAproximadoTributosEstadual.DataPropertyName = "NFeItemValorAproximadoTributosEstadual";
            this.NFeItemValorAproximadoTributosEstadual.HeaderText = "Trib. estaduais";
            // NFeItemValorAproximadoTributosMunicipal
            this.NFeItemValorAproximadoTributosMunicipal.Name = "NFeItemValorAproximadoTributosMunicipal";
            this.NFeItemValorAproximadoTributosMunicipal.DataPropertyName = "NFeItemValorAproximadoTributosMunicipal";
            this.NFeItemValorAproximadoTributosMunicipal.HeaderText = "Trib. municipais";
            // NFeItemValorFrete
            this.NFeItemValorFrete.Name = "NFeItemValorFrete";
            this.NFeItemValorFrete.DataPropertyName = "NFeItemValorFrete";
            this.NFeItemValorFrete.HeaderText = "Frete";
            // NFeItemValorSeguro
            this.NFeItemValorSeguro.Name = "NFeItemValorSeguro";
            this.NFeItemValorSeguro.DataPropertyName = "NFeItemValorSeguro";
            this.NFeItemValorSeguro.HeaderText = "Seguro";
            // NFeItemValorDesconto
            this.NFeItemValorDesconto.Name = "NFeItemValorDesconto";
            this.NFeItemValorDesconto.DataPropertyName = "NFeItemValorDesconto";
            this.NFeItemValorDesconto.HeaderText = "Desconto";
            // NFeItemValorOutrasDespesas
            this.NFeItemValorOutrasDespesas.Name = "NFeItemValorOutrasDespesas";
            this.NFeItemValorOutrasDespesas.DataPropertyName = "NFeItemValorOutrasDespesas";
            this.NFeItemValorOutrasDespesas.HeaderText = "Outras despesas";
            // NFeItemPeso
            this.NFeItemPeso.Name = "NFeItemPeso";
            this.NFeItemPeso.DataPropertyName = "NFeItemPeso";
            this.NFeItemPeso.HeaderText = "Peso";
            // NFeItemTemIcmsDestino
            this.NFeItemTemIcmsDestino.Name = "NFeItemTemIcmsDestino";
            this.NFeItemTemIcmsDestino.DataPropertyName = "NFeItemTemIcmsDestino";
            this.NFeItemTemIcmsDestino.HeaderText = "ICMS destino";
            // NFeItemBaseCalculoUFDestinatario
            this.NFeItemBaseCalculoUFDestinatario.Name = "NFeItemBaseCalculoUFDestinatario";
            this.NFeItemBaseCalculoUFDestinatario.DataPropertyName = "NFeItemBaseCalculoUFDestinatario";
            this.NFeItemBaseCalculoUFDestinatario.HeaderText = "BC UF destino";
            // NFeItemAliquotaInterestadual
            this.NFeItemAliquotaInterestadual.Name = "NFeItemAliquotaInterestadual";
            this.NFeItemAliquotaInterestadual.DataPropertyName = "NFeItemAliquotaInterestadual";
            this.NFeItemAliquotaInterestadual.HeaderText = "Alíq. interestadual";
            // NFeItemAliquotaInterna
            this.NFeItemAliquotaInterna.Name = "NFeItemAliquotaInterna";
            this.NFeItemAliquotaInterna.DataPropertyName = "NFeItemAliquotaInterna";
            this.NFeItemAliquotaInterna.HeaderText = "Alíq. interna";
            // NFeItemPercentualPartilha
            this.NFeItemPercentualPartilha.Name = "NFeItemPercentualPartilha";
            this.NFeItemPercentualPartilha.DataPropertyName = "NFeItemPercentualPartilha";
            this.NFeItemPercentualPartilha.HeaderText = "% Partilha";
            // NFeItemPercentualFCP
            this.NFeItemPercentualFCP.Name = "NFeItemPercentualFCP";
            this.NFeItemPercentualFCP.DataPropertyName = "NFeItemPercentualFCP";
            this.NFeItemPercentualFCP.HeaderText = "% FCP";
            // NFeItemValorFCP
            this.NFeItemValorFCP.Name = "NFeItemValorFCP";
            this.NFeItemValorFCP.DataPropertyName = "NFeItemValorFCP";
            this.NFeItemValorFCP.HeaderText = "Valor FCP";
            // NFeItemValorICMSDestinatario
            this.NFeItemValorICMSDestinatario.Name = "NFeItemValorICMSDestinatario";
            this.NFeItemValorICMSDestinatario.DataPropertyName = "NFeItemValorICMSDestinatario";
            this.NFeItemValorICMSDestinatario.HeaderText = "ICMS UF destino";
            // NFeItemValorICMSRemetetente
            this.NFeItemValorICMSRemetetente.Name = "NFeItemValorICMSRemetetente";
            this.NFeItemValorICMSRemetetente.DataPropertyName = "NFeItemValorICMSRemetetente";
            this.NFeItemValorICMSRemetetente.HeaderText = "ICMS UF origem";
            // lblItensQuantidade
            this.lblItensQuantidade.Location = new Point(6, 414);
            this.lblItensQuantidade.Name = "lblItensQuantidade";
            this.lblItensQuantidade.Size = new Size(1080, 15);
            this.lblItensQuantidade.Text = "0 PRODUTOS E SERVIÇOS INCLUSOS!";
            this.lblItensQuantidade.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblItensQuantidade.TextAlign = ContentAlignment.MiddleRight;
            // label49
            this.label49.Location = new Point(6, 6);
            this.label49.Name = "label49";
            this.label49.Size = new Size(1080, 15);
            this.label49.Text = " ICMS";
            this.label49.BackColor = Color.LightBlue;
            this.label49.BorderStyle = BorderStyle.FixedSingle;
            this.label49.Font = fonteTitulo;
            this.label49.TextAlign = ContentAlignment.MiddleLeft;
            // label33
            this.label33.Location = new Point(6, 26);
            this.label33.Name = "label33";
            this.label33.Text = "Base de cálculo ICMS";
            this.label33.AutoSize = true;
            // txtIcmsTotalBaseCalculo
            this.txtIcmsTotalBaseCalculo.Location = new Point(8, 42);
            this.txtIcmsTotalBaseCalculo.Name = "txtIcmsTotalBaseCalculo";
            this.txtIcmsTotalBaseCalculo.Size = new Size(170, 21);
            this.txtIcmsTotalBaseCalculo.Text = "0,00";
            this.txtIcmsTotalBaseCalculo.ReadOnly = true;
            this.txtIcmsTotalBaseCalculo.TabStop = false;
            this.txtIcmsTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtIcmsTotalBaseCalculo.TabIndex = 0;
            // label34
            this.label34.Location = new Point(188, 26);
            this.label34.Name = "label34";
            this.label34.Text = "Valor do ICMS";
            this.label34.AutoSize = true;
            // txtIcmsTotalValor
            this.txtIcmsTotalValor.Location = new Point(190, 42);
            this.txtIcmsTotalValor.Name = "txtIcmsTotalValor";
            this.txtIcmsTotalValor.Size = new Size(170, 21);
            this.txtIcmsTotalValor.Text = "0,00";
            this.txtIcmsTotalValor.ReadOnly = true;
            this.txtIcmsTotalValor.TabStop = false;
            this.txtIcmsTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtIcmsTotalValor.TabIndex = 1;
            // label35
            this.label35.Location = new Point(370, 26);
            this.label35.Name = "label35";
            this.label35.Text = "Base de cálculo ICMS ST";
            this.label35.AutoSize = true;
            // txtIcmsSTTotalBaseCalculo
            this.txtIcmsSTTotalBaseCalculo.Location = new Point(372, 42);
            this.txtIcmsSTTotalBaseCalculo.Name = "txtIcmsSTTotalBaseCalculo";
            this.txtIcmsSTTotalBaseCalculo.Size = new Size(170, 21);
            this.txtIcmsSTTotalBaseCalculo.Text = "0,00";
            this.txtIcmsSTTotalBaseCalculo.ReadOnly = true;
            this.txtIcmsSTTotalBaseCalculo.TabStop = false;
            this.txtIcmsSTTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtIcmsSTTotalBaseCalculo.TabIndex = 2;
            // label47
            this.label47.Location = new Point(552, 26);
            this.label47.Name = "label47";
            this.label47.Text = "Valor do ICMS ST";
            this.label47.AutoSize = true;
            // txtIcmsSTTotalValor
            this.txtIcmsSTTotalValor.Location = new Point(554, 42);
            this.txtIcmsSTTotalValor.Name = "txtIcmsSTTotalValor";
            this.txtIcmsSTTotalValor.Size = new Size(170, 21);
            this.txtIcmsSTTotalValor.Text = "0,00";
            this.txtIcmsSTTotalValor.ReadOnly = true;
            this.txtIcmsSTTotalValor.TabStop = false;
            this.txtIcmsSTTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtIcmsSTTotalValor.TabIndex = 3;
            // lblCreditoIcms1
            this.lblCreditoIcms1.Location = new Point(734, 26);
            this.lblCreditoIcms1.Name = "lblCreditoIcms1";
            this.lblCreditoIcms1.Text = "Crédito de ICMS";
            this.lblCreditoIcms1.AutoSize = true;
            this.lblCreditoIcms1.Visible = false;
            // txtIcmsTotalValorCredito
            this.txtIcmsTotalValorCredito.Location = new Point(736, 42);
            this.txtIcmsTotalValorCredito.Name = "txtIcmsTotalValorCredito";
            this.txtIcmsTotalValorCredito.Size = new Size(170, 21);
            this.txtIcmsTotalValorCredito.Text = "0,00";
            this.txtIcmsTotalValorCredito.ReadOnly = true;
            this.txtIcmsTotalValorCredito.TabStop = false;
            this.txtIcmsTotalValorCredito.TextAlign = HorizontalAlignment.Right;
            this.txtIcmsTotalValorCredito.Visible = false;
            this.txtIcmsTotalValorCredito.TabIndex = 4;
            // lblCreditoIcms2
            this.lblCreditoIcms2.Location = new Point(912, 46);
            this.lblCreditoIcms2.Name = "lblCreditoIcms2";
            this.lblCreditoIcms2.Text = "(Simples Nacional - art. 23 LC 123/06)";
            this.lblCreditoIcms2.AutoSize = true;
            this.lblCreditoIcms2.Visible = false;
            // label50
            this.label50.Location = new Point(6, 72);
            this.label50.Name = "label50";
            this.label50.Size = new Size(540, 15);
            this.label50.Text = " IPI";
            this.label50.BackColor = Color.LightBlue;
            this.label50.BorderStyle = BorderStyle.FixedSingle;
            this.label50.Font = fonteTitulo;
            this.label50.TextAlign = ContentAlignment.MiddleLeft;
            // label53
            this.label53.Location = new Point(552, 72);
            this.label53.Name = "label53";
            this.label53.Size = new Size(534, 15);
            this.label53.Text = " ISSQN";
            this.label53.BackColor = Color.LightBlue;
            this.label53.BorderStyle = BorderStyle.FixedSingle;
            this.label53.Font = fonteTitulo;
            this.label53.TextAlign = ContentAlignment.MiddleLeft;
            // label46
            this.label46.Location = new Point(6, 92);
            this.label46.Name = "label46";
            this.label46.Text = "Base de cálculo IPI";
            this.label46.AutoSize = true;
            // txtIpiTotalBaseCalculo
            this.txtIpiTotalBaseCalculo.Location = new Point(8, 108);
            this.txtIpiTotalBaseCalculo.Name = "txtIpiTotalBaseCalculo";
            this.txtIpiTotalBaseCalculo.Size = new Size(170, 21);
            this.txtIpiTotalBaseCalculo.Text = "0,00";
            this.txtIpiTotalBaseCalculo.ReadOnly = true;
            this.txtIpiTotalBaseCalculo.TabStop = false;
            this.txtIpiTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtIpiTotalBaseCalculo.TabIndex = 5;
            // label45
            this.label45.Location = new Point(188, 92);
            this.label45.Name = "label45";
            this.label45.Text = "Valor do IPI";
            this.label45.AutoSize = true;
            // txtIpiTotalValor
            this.txtIpiTotalValor.Location = new Point(190, 108);
            this.txtIpiTotalValor.Name = "txtIpiTotalValor";
            this.txtIpiTotalValor.Size = new Size(170, 21);
            this.txtIpiTotalValor.Text = "0,00";
            this.txtIpiTotalValor.ReadOnly = true;
            this.txtIpiTotalValor.TabStop = false;
            this.txtIpiTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtIpiTotalValor.TabIndex = 6;
            // label56
            this.label56.Location = new Point(552, 92);
            this.label56.Name = "label56";
            this.label56.Text = "Base de cálculo ISSQN";
            this.label56.AutoSize = true;
            // txtIssqnTotalBaseCalculo
            this.txtIssqnTotalBaseCalculo.Location = new Point(554, 108);
            this.txtIssqnTotalBaseCalculo.Name = "txtIssqnTotalBaseCalculo";
            this.txtIssqnTotalBaseCalculo.Size = new Size(170, 21);
            this.txtIssqnTotalBaseCalculo.Text = "0,00";
            this.txtIssqnTotalBaseCalculo.ReadOnly = true;
            this.txtIssqnTotalBaseCalculo.TabStop = false;
            this.txtIssqnTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtIssqnTotalBaseCalculo.TabIndex = 7;
            // label55
            this.label55.Location = new Point(734, 92);
            this.label55.Name = "label55";
            this.label55.Text = "Valor do ISSQN";
            this.label55.AutoSize = true;
            // txtIssqnTotalValor
            this.txtIssqnTotalValor.Location = new Point(736, 108);
            this.txtIssqnTotalValor.Name = "txtIssqnTotalValor";
            this.txtIssqnTotalValor.Size = new Size(170, 21);
            this.txtIssqnTotalValor.Text = "0,00";
            this.txtIssqnTotalValor.ReadOnly = true;
            this.txtIssqnTotalValor.TabStop = false;
            this.txtIssqnTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtIssqnTotalValor.TabIndex = 8;
            // label51
            this.label51.Location = new Point(6, 138);
            this.label51.Name = "label51";
            this.label51.Size = new Size(540, 15);
            this.label51.Text = " PIS";
            this.label51.BackColor = Color.LightBlue;
            this.label51.BorderStyle = BorderStyle.FixedSingle;
            this.label51.Font = fonteTitulo;
            this.label51.TextAlign = ContentAlignment.MiddleLeft;
            // label52
            this.label52.Location = new Point(552, 138);
            this.label52.Name = "label52";
            this.label52.Size = new Size(534, 15);
            this.label52.Text = " COFINS";
            this.label52.BackColor = Color.LightBlue;
            this.label52.BorderStyle = BorderStyle.FixedSingle;
            this.label52.Font = fonteTitulo;
            this.label52.TextAlign = ContentAlignment.MiddleLeft;
            // label40
            this.label40.Location = new Point(6, 158);
            this.label40.Name = "label40";
            this.label40.Text = "BC PIS";
            this.label40.AutoSize = true;
            // txtPisTotalBaseCalculo
            this.txtPisTotalBaseCalculo.Location = new Point(8, 174);
            this.txtPisTotalBaseCalculo.Name = "txtPisTotalBaseCalculo";
            this.txtPisTotalBaseCalculo.Size = new Size(124, 21);
            this.txtPisTotalBaseCalculo.Text = "0,00";
            this.txtPisTotalBaseCalculo.ReadOnly = true;
            this.txtPisTotalBaseCalculo.TabStop = false;
            this.txtPisTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtPisTotalBaseCalculo.TabIndex = 9;
            // label39
            this.label39.Location = new Point(140, 158);
            this.label39.Name = "label39";
            this.label39.Text = "Valor PIS";
            this.label39.AutoSize = true;
            // txtPisTotalValor
            this.txtPisTotalValor.Location = new Point(142, 174);
            this.txtPisTotalValor.Name = "txtPisTotalValor";
            this.txtPisTotalValor.Size = new Size(124, 21);
            this.txtPisTotalValor.Text = "0,00";
            this.txtPisTotalValor.ReadOnly = true;
            this.txtPisTotalValor.TabStop = false;
            this.txtPisTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtPisTotalValor.TabIndex = 10;
            // label38
            this.label38.Location = new Point(274, 158);
            this.label38.Name = "label38";
            this.label38.Text = "BC PIS ST";
            this.label38.AutoSize = true;
            // txtTotalBCPISST
            this.txtTotalBCPISST.Location = new Point(276, 174);
            this.txtTotalBCPISST.Name = "txtTotalBCPISST";
            this.txtTotalBCPISST.Size = new Size(124, 21);
            this.txtTotalBCPISST.Text = "0,00";
            this.txtTotalBCPISST.ReadOnly = true;
            this.txtTotalBCPISST.TabStop = false;
            this.txtTotalBCPISST.TextAlign = HorizontalAlignment.Right;
            this.txtTotalBCPISST.TabIndex = 11;
            // label37
            this.label37.Location = new Point(408, 158);
            this.label37.Name = "label37";
            this.label37.Text = "Valor PIS ST";
            this.label37.AutoSize = true;
            // txtTotalValorPISST
            this.txtTotalValorPISST.Location = new Point(410, 174);
            this.txtTotalValorPISST.Name = "txtTotalValorPISST";
            this.txtTotalValorPISST.Size = new Size(124, 21);
            this.txtTotalValorPISST.Text = "0,00";
            this.txtTotalValorPISST.ReadOnly = true;
            this.txtTotalValorPISST.TabStop = false;
            this.txtTotalValorPISST.TextAlign = HorizontalAlignment.Right;
            this.txtTotalValorPISST.TabIndex = 12;
            // label44
            this.label44.Location = new Point(552, 158);
            this.label44.Name = "label44";
            this.label44.Text = "BC COFINS";
            this.label44.AutoSize = true;
            // txtCofinsTotalBaseCalculo
            this.txtCofinsTotalBaseCalculo.Location = new Point(554, 174);
            this.txtCofinsTotalBaseCalculo.Name = "txtCofinsTotalBaseCalculo";
            this.txtCofinsTotalBaseCalculo.Size = new Size(124, 21);
            this.txtCofinsTotalBaseCalculo.Text = "0,00";
            this.txtCofinsTotalBaseCalculo.ReadOnly = true;
            this.txtCofinsTotalBaseCalculo.TabStop = false;
            this.txtCofinsTotalBaseCalculo.TextAlign = HorizontalAlignment.Right;
            this.txtCofinsTotalBaseCalculo.TabIndex = 13;
            // label43
            this.label43.Location = new Point(686, 158);
            this.label43.Name = "label43";
            this.label43.Text = "Valor COFINS";
            this.label43.AutoSize = true;
            // txtCofinsTotalValor
            this.txtCofinsTotalValor.Location = new Point(688, 174);
            this.txtCofinsTotalValor.Name = "txtCofinsTotalValor";
            this.txtCofinsTotalValor.Size = new Size(124, 21);
            this.txtCofinsTotalValor.Text = "0,00";
            this.txtCofinsTotalValor.ReadOnly = true;
            this.txtCofinsTotalValor.TabStop = false;
            this.txtCofinsTotalValor.TextAlign = HorizontalAlignment.Right;
            this.txtCofinsTotalValor.TabIndex = 14;
            // label42
            this.label42.Location = new Point(820, 158);
            this.label42.Name = "label42";
            this.label42.Text = "BC COFINS ST";
            this.label42.AutoSize = true;
            // txtTotalBCCOFINSST
            this.txtTotalBCCOFINSST.Location = new Point(822, 174);
            this.txtTotalBCCOFINSST.Name = "txtTotalBCCOFINSST";
            this.txtTotalBCCOFINSST.Size = new Size(124, 21);
            this.txtTotalBCCOFINSST.Text = "0,00";
            this.txtTotalBCCOFINSST.ReadOnly = true;
            this.txtTotalBCCOFINSST.TabStop = false;
            this.txtTotalBCCOFINSST.TextAlign = HorizontalAlignment.Right;
            this.txtTotalBCCOFINSST.TabIndex = 15;
            // label41
            this.label41.Location = new Point(954, 158);
            this.label41.Name = "label41";
            this.label41.Text = "Valor COFINS ST";
            this.label41.AutoSize = true;
            // txtTotalValorCOFINSST
            this.txtTotalValorCOFINSST.Location = new Point(956, 174);
            this.txtTotalValorCOFINSST.Name = "txtTotalValorCOFINSST";
            this.txtTotalValorCOFINSST.Size = new Size(124, 21);
            this.txtTotalValorCOFINSST.Text = "0,00";
            this.txtTotalValorCOFINSST.ReadOnly = true;
            this.txtTotalValorCOFINSST.TabStop = false;
            this.txtTotalValorCOFINSST.TextAlign = HorizontalAlignment.Right;
            this.txtTotalValorCOFINSST.TabIndex = 16;
            // label54
            this.label54.Location = new Point(6, 204);
            this.label54.Name = "label54";
            this.label54.Size = new Size(540, 15);
            this.label54.Text = " TRIBUTOS APROXIMADOS (IBPT)";
            this.label54.BackColor = Color.LightBlue;
            this.label54.BorderStyle = BorderStyle.FixedSingle;
            this.label54.Font = fonteTitulo;
            this.label54.TextAlign = ContentAlignment.MiddleLeft;
            // label70
            this.label70.Location = new Point(552, 204);
            this.label70.Name = "label70";
            this.label70.Size = new Size(534, 15);
            this.label70.Text = " PARTILHA DO ICMS";
            this.label70.BackColor = Color.LightBlue;
            this.label70.BorderStyle = BorderStyle.FixedSingle;
            this.label70.Font = fonteTitulo;
            this.label70.TextAlign = ContentAlignment.MiddleLeft;
            // label61
            this.label61.Location = new Point(6, 224);
            this.label61.Name = "label61";
            this.label61.Text = "Federais";
            this.label61.AutoSize = true;
            // txtIBPTTotalFederal
            this.txtIBPTTotalFederal.Location = new Point(8, 240);
            this.txtIBPTTotalFederal.Name = "txtIBPTTotalFederal";
            this.txtIBPTTotalFederal.Size = new Size(124, 21);
            this.txtIBPTTotalFederal.Text = "0,00";
            this.txtIBPTTotalFederal.ReadOnly = true;
            this.txtIBPTTotalFederal.TabStop = false;
            this.txtIBPTTotalFederal.TextAlign = HorizontalAlignment.Right;
            this.txtIBPTTotalFederal.TabIndex = 17;
            // label60
            this.label60.Location = new Point(140, 224);
            this.label60.Name = "label60";
            this.label60.Text = "Estaduais";
            this.label60.AutoSize = true;
            // txtIBPTTotalEstadual
            this.txtIBPTTotalEstadual.Location = new Point(142, 240);
            this.txtIBPTTotalEstadual.Name = "txtIBPTTotalEstadual";
            this.txtIBPTTotalEstadual.Size = new Size(124, 21);
            this.txtIBPTTotalEstadual.Text = "0,00";
            this.txtIBPTTotalEstadual.ReadOnly = true;
            this.txtIBPTTotalEstadual.TabStop = false;
            this.txtIBPTTotalEstadual.TextAlign = HorizontalAlignment.Right;
            this.txtIBPTTotalEstadual.TabIndex = 18;
            // label62
            this.label62.Location = new Point(274, 224);
            this.label62.Name = "label62";
            this.label62.Text = "Municipais";
            this.label62.AutoSize = true;
            // txtIBPTTotalMunicipal
            this.txtIBPTTotalMunicipal.Location = new Point(276, 240);
            this.txtIBPTTotalMunicipal.Name = "txtIBPTTotalMunicipal";
            this.txtIBPTTotalMunicipal.Size = new Size(124, 21);
            this.txtIBPTTotalMunicipal.Text = "0,00";
            this.txtIBPTTotalMunicipal.ReadOnly = true;
            this.txtIBPTTotalMunicipal.TabStop = false;
            this.txtIBPTTotalMunicipal.TextAlign = HorizontalAlignment.Right;
            this.txtIBPTTotalMunicipal.TabIndex = 19;
            // label63
            this.label63.Location = new Point(408, 224);
            this.label63.Name = "label63";
            this.label63.Text = "Total";
            this.label63.AutoSize = true;
            // txtIBPTTotalGeral
            this.txtIBPTTotalGeral.Location = new Point(410, 240);
            this.txtIBPTTotalGeral.Name = "txtIBPTTotalGeral";
            this.txtIBPTTotalGeral.Size = new Size(124, 21);
            this.txtIBPTTotalGeral.Text = "0,00";
            this.txtIBPTTotalGeral.ReadOnly = true;
            this.txtIBPTTotalGeral.TabStop = false;
            this.txtIBPTTotalGeral.TextAlign = HorizontalAlignment.Right;
            this.txtIBPTTotalGeral.TabIndex = 20;
            // label59
            this.label59.Location = new Point(552, 224);
            this.label59.Name = "label59";
            this.label59.Text = "FCP";
            this.label59.AutoSize = true;
            // txtPartilhaIcmsTotalFCP
            this.txtPartilhaIcmsTotalFCP.Location = new Point(554, 240);
            this.txtPartilhaIcmsTotalFCP.Name = "txtPartilhaIcmsTotalFCP";
            this.txtPartilhaIcmsTotalFCP.Size = new Size(124, 21);
            this.txtPartilhaIcmsTotalFCP.Text = "0,00";
            this.txtPartilhaIcmsTotalFCP.ReadOnly = true;
            this.txtPartilhaIcmsTotalFCP.TabStop = false;
            this.txtPartilhaIcmsTotalFCP.TextAlign = HorizontalAlignment.Right;
            this.txtPartilhaIcmsTotalFCP.TabIndex = 21;
            // label58
            this.label58.Location = new Point(686, 224);
            this.label58.Name = "label58";
            this.label58.Text = "ICMS UF origem";
            this.label58.AutoSize = true;
            // txtPartilhaIcmsTotalOrigem
            this.txtPartilhaIcmsTotalOrigem.Location = new Point(688, 240);
            this.txtPartilhaIcmsTotalOrigem.Name = "txtPartilhaIcmsTotalOrigem";
            this.txtPartilhaIcmsTotalOrigem.Size = new Size(124, 21);
            this.txtPartilhaIcmsTotalOrigem.Text = "0,00";
            this.txtPartilhaIcmsTotalOrigem.ReadOnly = true;
            this.txtPartilhaIcmsTotalOrigem.TabStop = false;
            this.txtPartilhaIcmsTotalOrigem.TextAlign = HorizontalAlignment.Right;
            this.txtPartilhaIcmsTotalOrigem.TabIndex = 22;
            // label57
            this.label57.Location = new Point(820, 224);
            this.label57.Name = "label57";
            this.label57.Text = "ICMS UF destino";
            this.label57.AutoSize = true;
            // txtPartilhaIcmsTotalDestino
            this.txtPartilhaIcmsTotalDestino.Location = new Point(822, 240);
            this.txtPartilhaIcmsTotalDestino.Name = "txtPartilhaIcmsTotalDestino";
            this.txtPartilhaIcmsTotalDestino.Size = new Size(124, 21);
            this.txtPartilhaIcmsTotalDestino.Text = "0,00";
            this.txtPartilhaIcmsTotalDestino.ReadOnly = true;
            this.txtPartilhaIcmsTotalDestino.TabStop = false;
            this.txtPartilhaIcmsTotalDestino.TextAlign = HorizontalAlignment.Right;
            this.txtPartilhaIcmsTotalDestino.TabIndex = 23;
            // label71
            this.label71.Location = new Point(6, 270);
            this.label71.Name = "label71";
            this.label71.Size = new Size(1080, 15);
            this.label71.Text = " TOTAIS DA NOTA";
            this.label71.BackColor = Color.LightBlue;
            this.label71.BorderStyle = BorderStyle.FixedSingle;
            this.label71.Font = fonteTitulo;
            this.label71.TextAlign = ContentAlignment.MiddleLeft;
            // label48
            this.label48.Location = new Point(6, 290);
            this.label48.Name = "label48";
            this.label48.Text = "Total dos produtos";
            this.label48.AutoSize = true;
            // txtTotalProdutos
            this.txtTotalProdutos.Location = new Point(8, 306);
            this.txtTotalProdutos.Name = "txtTotalProdutos";
            this.txtTotalProdutos.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalProdutos.Size = new Size(170, 21);
            this.txtTotalProdutos.Text = "0,00";
            this.txtTotalProdutos.ReadOnly = true;
            this.txtTotalProdutos.TabStop = false;
            this.txtTotalProdutos.TextAlign = HorizontalAlignment.Right;
            this.txtTotalProdutos.TabIndex = 24;
            // label68
            this.label68.Location = new Point(188, 290);
            this.label68.Name = "label68";
            this.label68.Text = "Total dos serviços";
            this.label68.AutoSize = true;
            // txtTotalServicos
            this.txtTotalServicos.Location = new Point(190, 306);
            this.txtTotalServicos.Name = "txtTotalServicos";
            this.txtTotalServicos.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalServicos.Size = new Size(170, 21);
            this.txtTotalServicos.Text = "0,00";
            this.txtTotalServicos.ReadOnly = true;
            this.txtTotalServicos.TabStop = false;
            this.txtTotalServicos.TextAlign = HorizontalAlignment.Right;
            this.txtTotalServicos.TabIndex = 25;
            // label69
            this.label69.Location = new Point(370, 290);
            this.label69.Name = "label69";
            this.label69.Text = "Total da nota";
            this.label69.AutoSize = true;
            // txtTotalNota
            this.txtTotalNota.Location = new Point(372, 306);
            this.txtTotalNota.Name = "txtTotalNota";
            this.txtTotalNota.BorderStyle = BorderStyle.FixedSingle;
            this.txtTotalNota.Size = new Size(170, 21);
            this.txtTotalNota.Text = "0,00";
            this.txtTotalNota.ReadOnly = true;
            this.txtTotalNota.TabStop = false;
            this.txtTotalNota.TextAlign = HorizontalAlignment.Right;
            this.txtTotalNota.TabIndex = 26;
            // btnRecalcularImposto
            this.btnRecalcularImposto.Location = new Point(920, 302);
            this.btnRecalcularImposto.Name = "btnRecalcularImposto";
            this.btnRecalcularImposto.Size = new Size(164, 28);
            this.btnRecalcularImposto.Text = "Recalcular impostos";
            this.btnRecalcularImposto.UseVisualStyleBackColor = true;
            this.btnRecalcularImposto.TabIndex = 27;
            this.btnRecalcularImposto.Click += new EventHandler(this.btnRecalcularImposto_Click);
            // label74
            this.label74.Location = new Point(6, 10);
            this.label74.Name = "label74";
            this.label74.Text = "Total a gerar";
            this.label74.AutoSize = true;
            // txtFaturaTotalGerar
            this.txtFaturaTotalGerar.Location = new Point(8, 26);
            this.txtFaturaTotalGerar.Name = "txtFaturaTotalGerar";
            this.txtFaturaTotalGerar.BorderStyle = BorderStyle.FixedSingle;
            this.txtFaturaTotalGerar.Size = new Size(120, 21);
            this.txtFaturaTotalGerar.Text = "0,00";
            this.txtFaturaTotalGerar.ReadOnly = true;
            this.txtFaturaTotalGerar.TabStop = false;
            this.txtFaturaTotalGerar.TabIndex = 0;
            // label6
            this.label6.Location = new Point(132, 10);
            this.label6.Name = "label6";
            this.label6.Text = "Forma de pagamento";
            this.label6.AutoSize = true;
            // cbbFormaPagamento
            this.cbbFormaPagamento.Location = new Point(134, 26);
            this.cbbFormaPagamento.Name = "cbbFormaPagamento";
            this.cbbFormaPagamento.Size = new Size(220, 21);
            this.cbbFormaPagamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbFormaPagamento.FormattingEnabled = true;
            this.cbbFormaPagamento.Items.AddRange(new object[] {
            "01 - Dinheiro",
            "02 - Cheque",
            "03 - Cartão de Crédito",
            "04 - Cartão de Débito",
            "05 - Crédito Loja",
            "10 - Vale Alimentação",
            "11 - Vale Refeição",
            "12 - Vale Presente",
            "13 - Vale Combustível",
            "14 - Duplicata Mercantil",
            "15 - Boleto Bancário",
            "90 - Sem pagamento",
            "99 - Outros"});
            this.cbbFormaPagamento.TabIndex = 1;
            // label72
            this.label72.Location = new Point(358, 10);
            this.label72.Name = "label72";
            this.label72.Text = "Primeiro vencimento";
            this.label72.AutoSize = true;
            // dtpPrimeiroVencimento
            this.dtpPrimeiroVencimento.Location = new Point(360, 26);
            this.dtpPrimeiroVencimento.Name = "dtpPrimeiroVencimento";
            this.dtpPrimeiroVencimento.Size = new Size(110, 21);
            this.dtpPrimeiroVencimento.Format = DateTimePickerFormat.Short;
            this.dtpPrimeiroVencimento.TabIndex = 2;
            this.dtpPrimeiroVencimento.Leave += new EventHandler(this.dtpPrimeiroVencimento_Leave);
            // label76
            this.label76.Location = new Point(474, 10);
            this.label76.Name = "label76";
            this.label76.Text = "Parcelas";
            this.label76.AutoSize = true;
            // nudQuantidadeParcelas
            this.nudQuantidadeParcelas.Location = new Point(476, 26);
            this.nudQuantidadeParcelas.Name = "nudQuantidadeParcelas";
            this.nudQuantidadeParcelas.Size = new Size(70, 21);
            this.nudQuantidadeParcelas.TabIndex = 3;
            this.nudQuantidadeParcelas.ValueChanged += new EventHandler(this.nudQuantidadeParcelas_ValueChanged);
            // btnLimparFatura
            this.btnLimparFatura.Location = new Point(552, 24);
            this.btnLimparFatura.Name = "btnLimparFatura";
            this.btnLimparFatura.Size = new Size(110, 25);
            this.btnLimparFatura.Text = "Limpar";
            this.btnLimparFatura.UseVisualStyleBackColor = true;
            this.btnLimparFatura.TabIndex = 4;
            this.btnLimparFatura.Click += new EventHandler(this.btnLimparFatura_Click);
            // gridFatura
            this.gridFatura.Location = new Point(6, 56);
            this.gridFatura.Name = "gridFatura";
            this.gridFatura.Size = new Size(656, 340);
            this.gridFatura.AllowUserToAddRows = false;
            this.gridFatura.AllowUserToDeleteRows = false;
            this.gridFatura.BackgroundColor = Color.White;
            this.gridFatura.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFatura.Columns.AddRange(new DataGridViewColumn[] {
            this.Vencimento,
            this.FormaPagamento,
            this.Valor,
            this.Parcela});
            this.gridFatura.MultiSelect = false;
            this.gridFatura.RowHeadersVisible = false;
            this.gridFatura.TabIndex = 5;
            this.gridFatura.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridFatura_CellBeginEdit);
            this.gridFatura.CellEndEdit += new DataGridViewCellEventHandler(this.gridFatura_CellEndEdit);
            // Vencimento
            this.Vencimento.Name = "Vencimento";
            this.Vencimento.HeaderText = "Vencimento";
            // FormaPagamento
            this.FormaPagamento.Name = "FormaPagamento";
            this.FormaPagamento.HeaderText = "Forma de pagamento";
            this.FormaPagamento.Items.AddRange(new object[] {
            "01 - Dinheiro",
            "02 - Cheque",
            "03 - Cartão de Crédito",
            "04 - Cartão de Débito",
            "05 - Crédito Loja",
            "10 - Vale Alimentação",
            "11 - Vale Refeição",
            "12 - Vale Presente",
            "13 - Vale Combustível",
            "14 - Duplicata Mercantil",
            "15 - Boleto Bancário",
            "90 - Sem pagamento",
            "99 - Outros"});
            this.FormaPagamento.Width = 200;
            // Valor
            this.Valor.Name = "Valor";
            this.Valor.HeaderText = "Valor";
            // Parcela
            this.Parcela.Name = "Parcela";
            this.Parcela.HeaderText = "Parcela";
            this.Parcela.ReadOnly = true;
            // label78
            this.label78.Location = new Point(440, 404);
            this.label78.Name = "label78";
            this.label78.Text = "Total das parcelas:";
            this.label78.AutoSize = true;
            // lblFaturaTotalizador
            this.lblFaturaTotalizador.Location = new Point(556, 400);
            this.lblFaturaTotalizador.Name = "lblFaturaTotalizador";
            this.lblFaturaTotalizador.Size = new Size(106, 20);
            this.lblFaturaTotalizador.Text = "0,00";
            this.lblFaturaTotalizador.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.lblFaturaTotalizador.TextAlign = ContentAlignment.MiddleRight;
            // FrmNFe_V4
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1104, 506);
            this.Controls.AddRange(new Control[] {
            this.lblStatus, this.tabGeral, this.chkPreVisualizarDanfe, this.btnNovaNFe, this.btnExcluirNFe, this.btnSalvarNFe});
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmNFe_V4";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Emitir NF-e";
            this.Load += new EventHandler(this.FrmNFe_Load);
            this.KeyDown += new KeyEventHandler(this.FrmNFe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantidadeParcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFatura)).EndInit();
            this.tabGeral.ResumeLayout(false);
            this.tabDadosPrincipais.ResumeLayout(false);
            this.tabDadosPrincipais.PerformLayout();
            this.tabProdutos.ResumeLayout(false);
            this.tabProdutos.PerformLayout();
            this.tabTotais.ResumeLayout(false);
            this.tabTotais.PerformLayout();
            this.tabFaturas.ResumeLayout(false);
            this.tabFaturas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
