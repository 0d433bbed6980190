/*
 * Windows Forms screen for entering an NFe: it keeps one controller object per related register
 * (price tables, clients, suppliers, carriers, tax groups, items, NFe, NFe items, issue purposes,
 * invoices), the designer controls, and the form's working state as plain fields. The constructor
 * builds the controls, selects the first payment-form entry and picks the window icon.
 * CriarDataTableItens replaces dtItens with an empty, typed schema for the NFe item lines. Picking
 * the recipient fills _destinatarioID and the recipient text box from a modal client or supplier
 * chooser and then calls CarregarDadosDestinatarios. Toggling the client/supplier radio buttons
 * clears that choice again.
 */
using MelviRo.Classes;
using MelviRo.ClassesComuns;
using AlbeLix;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        /// <summary>
        /// Each controller is created once, when the form is constructed, and lives as long as this
        /// form instance; the form shares no controller with other forms.
        /// </summary>
        private tabelasPrecosControl _objTabelasPrecosControl = new tabelasPrecosControl();
        private clientesControl _objClientesControl = new clientesControl();
        private fornecedoresControl _objFornecedoresControl = new fornecedoresControl();
        private transportadorasControl _objTransportadora = new transportadorasControl();
        private tributacao_GrupoImpostoControl _objGrupoImpostosControl = new tributacao_GrupoImpostoControl();
        private itensControl _objItensControl = new itensControl();
        private itensPrecosVendasControl _objPrecoVendaControl = new itensPrecosVendasControl();
        private calculosImpostosControl _objCalcularImpostoControl = new calculosImpostosControl();
        /// <summary>
        /// Controller for the NFe header; the item lines have their own controller in the next
        /// field.
        /// </summary>
        private nfeControl _objNFeControl = new nfeControl();
        private nfeItensControl _objNFeItensControl = new nfeItensControl();
        private nfeFinalidadeEmissaoControl _objNFeFinalidadeControl = new nfeFinalidadeEmissaoControl();
        private nfeFaturaControl _objFaturaControl = new nfeFaturaControl();

        /// <summary>
        /// The four tables start null; of these, only dtItens is assigned here, by
        /// CriarDataTableItens, so reading dtItens before that call gives a NullReferenceException.
        /// </summary>
        private DataTable dtDestinatario;
        /// <summary>
        /// Starts null like the other tables; nothing here assigns it.
        /// </summary>
        private DataTable dtItemAdicionar;
        private DataTable dtItens;
        /// <summary>
        /// Starts null; like _grupoImpostoPrincipalID, it is only declared here.
        /// </summary>
        private DataTable dtGrupoImpostoPrincipal;
        /// <summary>
        /// 0 means no recipient is chosen. btnPesquisarDestinatario_Click sets it from the chooser
        /// dialog, and either radio button handler resets it to 0.
        /// </summary>
        private int _destinatarioID = 0;
        /// <summary>
        /// Starts at 0, which stands for no main tax group chosen, in the same way as the other ID
        /// fields.
        /// </summary>
        private int _grupoImpostoPrincipalID = 0;
        /// <summary>
        /// Carrier and redispatch IDs start at 0, which stands for none chosen, like
        /// _destinatarioID.
        /// </summary>
        private int _transportadoraID = 0;
        /// <summary>
        /// Kept apart from _transportadoraID, so a note can hold one carrier and a separate
        /// redispatch party.
        /// </summary>
        private int _redespachoID = 0;
        private int _especieID = 0;
        /// <summary>
        /// Starting values for the form's state fields. _ambienteID starts at 1 and _serie at 1,
        /// unlike the ID fields above, which start at 0.
        /// </summary>
        private int _ambienteID = 1;
        private int _serie = 1;
        /// <summary>
        /// Starts true when the form is created; nothing here reads it or changes it.
        /// </summary>
        private bool _salvando = true;
        private int _buscaItemPor = 0;
        /// <summary>
        /// Text for the redispatch party starts empty; lblDadosRedespacho is the label that can
        /// show such data on screen.
        /// </summary>
        private string _dadosRedespacho = string.Empty;

        #region DATA_FATURA
        /// <summary>
        /// Working pair grouped under the DATA_FATURA region; they start as empty text and zero and
        /// are changed only by code outside these members.
        /// </summary>
        private string dataTemp = string.Empty;
        private decimal valorTemp = 0;
        #endregion

        #region Controles
        /// <summary>
        /// Designer container for the form's components; it stays null here until the designer code
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabGeral;
        private TabPage tabDadosPrincipais;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label19;
        private TextBox txtTransportadora;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private TextBox txtDescricaoCFOP1;
        private Label label2;
        private RadioButton rbtFornecedor;
        private RadioButton rbtCliente;
        private Label label3;
        private TextBox txtVendedor;
        private Label label5;
        private Label label1;
        private TextBox txtDestinatario;
        private TabPage tabProdutos;
        private Label label27;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label7;
        private Label lblBusca;
        private TabPage tabTotais;
        private TextBox txtIBPTTotalGeral;
        private Label label63;
        private TextBox txtIBPTTotalMunicipal;
        private Label label62;
        private TextBox txtIBPTTotalEstadual;
        private Label label60;
        private TextBox txtIBPTTotalFederal;
        private Label label61;
        private TextBox txtIpiTotalValor;
        private Label label45;
        private TextBox txtIpiTotalBaseCalculo;
        private Label label46;
        private TextBox txtTotalValorCOFINSST;
        private Label label41;
        private TextBox txtTotalBCCOFINSST;
        private Label label42;
        private TextBox txtCofinsTotalValor;
        private Label label43;
        private TextBox txtCofinsTotalBaseCalculo;
        private Label label44;
        private TextBox txtTotalValorPISST;
        private Label label37;
        private TextBox txtTotalBCPISST;
        private Label label38;
        private TextBox txtPisTotalValor;
        private Label label39;
        private TextBox txtPisTotalBaseCalculo;
        private Label label40;
        private TextBox txtIcmsSTTotalValor;
        private Label label35;
        private TextBox txtIcmsSTTotalBaseCalculo;
        private TextBox txtIcmsTotalValor;
        private Label label34;
        private TextBox txtIcmsTotalBaseCalculo;
        private Label label33;
        private Label label28;
        /// <summary>
        /// Custom numeric and decimal input controls from AlbeLix.Componentes are declared by their
        /// concrete types, so code can use their own members as well as the TextBox ones.
        /// </summary>
        private AlbeLix.Componentes.NumericTextBox txtNumeroNFe;
        private Label label30;
        private TextBox txtDescricaoCFOP2;
        private Label label29;
        private AlbeLix.Componentes.DecimalTextBox txtValorSeguro;
        private AlbeLix.Componentes.DecimalTextBox txtOutrasDespesas;
        private AlbeLix.Componentes.DecimalTextBox txtDescontoDosItens;
        private AlbeLix.Componentes.DecimalTextBox txtDescontoDaNota;
        private Label label65;
        private Label label64;
        private Label label32;
        private Label label31;
        private TextBox txtRedespacho;
        private Label label66;
        private Label label4;
        private CheckBox chkPreVisualizarDanfe;
        private Button btnExcluirNFe;
        private Button btnNovaNFe;
        private Button btnSalvarNFe;
        /// <summary>
        /// The search buttons are public, unlike most controls here, so code outside the form can
        /// reach them directly.
        /// </summary>
        public Button btnPesquisarDestinatario;
        public Button btnPesquisarCFOP1;
        public Button btnPesquisarCFOP2;
        public Button btnPesquisarTransportadora;
        public Button btnPesquisarVendedor;
        public Button btnPesquisarRedespacho;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFormaEmissao;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFinalidade;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataSaida;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataEmissao;
        private AlbeLix.Componentes.NumericTextBox txtCFOP2;
        private AlbeLix.Componentes.NumericTextBox txtCFOP1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbTabelaPreco;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFretePorConta;
        private AlbeLix.Componentes.NumericTextBox txtVolumes;
        private MaskedTextBox txtPlaca;
        private AlbeLix.Componentes.TextBoxNorriVio txtMotorista;
        private AlbeLix.Componentes.DecimalTextBox txtValorFrete;
        private AlbeLix.Componentes.DecimalTextBox txtPesoLiquido;
        private AlbeLix.Componentes.DecimalTextBox txtPesoBruto;
        private AlbeLix.Componentes.TextBoxNorriVio txtInformacoesAdicionais;
        private AlbeLix.Componentes.TextBoxNorriVio txtEspecie;
        public Button btnPesquisarItem;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemDescricao;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemCodigoOrCodigoBarras;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemUnidadeMedida;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemNCM;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbItemGrupoImposto;
        /// <summary>
        /// Quantity, total and unit price use three different decimal text box classes; keep each
        /// field's declared type when editing the designer code.
        /// </summary>
        private AlbeLix.Componentes.DecimalTextBox4 txtItemQuantidade;
        private AlbeLix.Componentes.DecimalTextBox txtItemTotal;
        private AlbeLix.Componentes.DecimalTextBox10 txtItemValorUnitario;
        public Button btnItemExcluir;
        public Button btnItemAdicionar;
        private Label lblItensQuantidade;
        /// <summary>
        /// Grid for the NFe item lines; its column fields below carry the same names as the dtItens
        /// columns.
        /// </summary>
        private DataGridView gridItens;
        public Button btnPesquisarEspecie;
        private Label lblDadosDestinatario;
        private Label lblDadosRedespacho;
        private Label lblDadosTransportadora;
        private Label label8;
        private Label label67;
        private Label label68;
        private Label label69;
        private AlbeLix.Componentes.DecimalTextBox txtTotalNota;
        private AlbeLix.Componentes.DecimalTextBox txtTotalServicos;
        private AlbeLix.Componentes.DecimalTextBox txtTotalProdutos;
        private Label label48;
        private Label label47;
        private Label label70;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Button btnRecalcularImposto;
        private Label label55;
        private TextBox txtIssqnTotalValor;
        private Label label56;
        private TextBox txtIssqnTotalBaseCalculo;
        private Label label57;
        private TextBox txtPartilhaIcmsTotalDestino;
        private Label label58;
        private TextBox txtPartilhaIcmsTotalOrigem;
        private Label label59;
        private TextBox txtPartilhaIcmsTotalFCP;
        private Label label71;
        private Label label36;
        private CheckBox chkDestinatarioPresenteLocal;
        public Label lblStatus;
        private TabPage tabFaturas;
        private Label label78;
        /// <summary>
        /// Installment grid on the invoices tab, with columns for due date, payment form, value and
        /// installment number.
        /// </summary>
        private DataGridView gridFatura;
        private AlbeLix.Componentes.DecimalTextBox txtFaturaTotalGerar;
        private Label label74;
        private Label label76;
        /// <summary>
        /// Installment count and first due date sit next to the fatura grid on the invoices tab.
        /// </summary>
        private NumericUpDown nudQuantidadeParcelas;
        private Label label72;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpPrimeiroVencimento;
        private Label lblFaturaTotalizador;
        private Button btnLimparFatura;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFormaPagamento;
        private Label label6;
        /// <summary>
        /// Columns of gridFatura: a combo box column for the payment form and text columns for due
        /// date, value and installment number.
        /// </summary>
        private DataGridViewTextBoxColumn Vencimento;
        private DataGridViewComboBoxColumn FormaPagamento;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn Parcela;
        /// <summary>
        /// Columns of gridItens, one for each dtItens column; NFeItemGrupoImpostoDescricao is a
        /// button column, so clicking a cell raises a grid click, not text editing.
        /// </summary>
        private DataGridViewTextBoxColumn NFeItemIdentificacao;
        private DataGridViewTextBoxColumn NFeItemID;
        private DataGridViewTextBoxColumn ItemDescricao;
        private DataGridViewTextBoxColumn ItemNCM;
        private DataGridViewTextBoxColumn NFeItemCFOP;
        private DataGridViewTextBoxColumn NFeItemQuantidade;
        private DataGridViewTextBoxColumn NFeItemValorUnitario;
        private DataGridViewTextBoxColumn NFeItemValorTotal;
        private DataGridViewTextBoxColumn NFeItemGrupoImpostoID;
        private DataGridViewButtonColumn NFeItemGrupoImpostoDescricao;
        private DataGridViewTextBoxColumn NFeItemGerarFinanceiro;
        private DataGridViewTextBoxColumn NFeItemIcmsOrigem;
        private DataGridViewTextBoxColumn NFeItemIcmsCstCsosn;
        private DataGridViewTextBoxColumn NFeItemIcmsBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemIcmsPercentualReducaoBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemIcmsPercentual;
        private DataGridViewTextBoxColumn NFeItemIcmsValor;
        private DataGridViewTextBoxColumn NFeItemIcmsPercentualCredito;
        private DataGridViewTextBoxColumn NFeItemIcmsValorCredito;
        private DataGridViewTextBoxColumn NFeItemIcmsSTIva;
        private DataGridViewTextBoxColumn NFeItemIcmsSTPercentualIcmsInternoDestinatario;
        private DataGridViewTextBoxColumn NFeItemIcmsSTBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemIcmsSTValor;
        private DataGridViewTextBoxColumn NFeItemIpiCst;
        private DataGridViewTextBoxColumn NFeItemIpiBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemIpiPercentual;
        private DataGridViewTextBoxColumn NFeItemIpiValor;
        private DataGridViewTextBoxColumn NFeItemPisCst;
        private DataGridViewTextBoxColumn NFeItemPisBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemPisPercentual;
        private DataGridViewTextBoxColumn NFeItemPisValor;
        private DataGridViewTextBoxColumn NFeItemCofinsCst;
        private DataGridViewTextBoxColumn NFeItemCofinsBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemCofinsPercentual;
        private DataGridViewTextBoxColumn NFeItemCofinsValor;
        private DataGridViewTextBoxColumn NFeItemIssqnBaseCalculo;
        private DataGridViewTextBoxColumn NFeItemIssqnPercentual;
        private DataGridViewTextBoxColumn NFeItemIssqnValor;
        private DataGridViewTextBoxColumn NFeItemValorAproximadoTributosFederal;
        private DataGridViewTextBoxColumn NFeItemValorAproximadoTributosEstadual;
        private DataGridViewTextBoxColumn NFeItemValorAproximadoTributosMunicipal;
        private DataGridViewTextBoxColumn NFeItemValorFrete;
        private DataGridViewTextBoxColumn NFeItemValorSeguro;
        private DataGridViewTextBoxColumn NFeItemValorDesconto;
        private DataGridViewTextBoxColumn NFeItemValorOutrasDespesas;
        private DataGridViewTextBoxColumn NFeItemPeso;
        private DataGridViewTextBoxColumn NFeItemTemIcmsDestino;
        private DataGridViewTextBoxColumn NFeItemBaseCalculoUFDestinatario;
        private DataGridViewTextBoxColumn NFeItemAliquotaInterestadual;
        private DataGridViewTextBoxColumn NFeItemAliquotaInterna;
        private DataGridViewTextBoxColumn NFeItemPercentualPartilha;
        private DataGridViewTextBoxColumn NFeItemPercentualFCP;
        private DataGridViewTextBoxColumn NFeItemValorFCP;
        private DataGridViewTextBoxColumn NFeItemValorICMSDestinatario;
        private DataGridViewTextBoxColumn NFeItemValorICMSRemetetente;
        private TextBox txtIcmsTotalValorCredito;
        private Label lblCreditoIcms2;
        private Label lblCreditoIcms1;
        #endregion

        /// <summary>
        /// The constructor needs no arguments and does no database work; it sets up controls and
        /// the icon only.
        /// </summary>
        public FrmNFe_V4()
        {
            // Must run first: it creates every control, so the lines after it would throw a
            // NullReferenceException without it.
            InitializeComponent();
            // Selects the first payment form; if the combo box had no items, setting index 0 would
            // throw ArgumentOutOfRangeException.
            cbbFormaPagamento.SelectedIndex = 0;

            // Only whether integra.png exists in the executable's folder matters here; the file is
            // never read, and the icon always comes from an embedded resource.
            if (System.IO.File.Exists(Application.StartupPath + @"\integra.png"))
            {
                // Branding icon, used when the marker file is present.
                this.Icon = AlbeLix.Properties.Resources.integra;
            }
            else
            {
                // Fallback icon, used when the marker file is absent.
                this.Icon = AlbeLix.Properties.Resources.play_favicon;
            }
        }

        #region Eventos
        /// <summary>
        /// Builds a fresh schema of typed columns for the item lines. Calling it again drops
        /// dtItens and all its rows, so any grid or code still holding the old table keeps the
        /// stale copy.
        /// </summary>
        private void CriarDataTableItens()
        {
            // A new instance, not Clear(), so earlier rows and columns do not carry over.
            dtItens = new DataTable();
            // Type.GetType with full names gives the same types as typeof(int), typeof(string),
            // typeof(decimal) and typeof(bool).
            dtItens.Columns.Add("NFeItemIdentificacao", Type.GetType("System.Int32"));
            // The two identifying columns are read-only: once a row is in the table, writing to
            // them throws a ReadOnlyException, so their values must be set before the row is
            // added.
            dtItens.Columns["NFeItemIdentificacao"].ReadOnly = true;
            // NFeItemID is text, not an integer, while NFeItemIdentificacao is Int32; compare them
            // by the matching type.
            dtItens.Columns.Add("NFeItemID", Type.GetType("System.String"));
            dtItens.Columns["NFeItemID"].ReadOnly = true;
            dtItens.Columns.Add("ItemDescricao", Type.GetType("System.String"));
            // ReadOnly = false is already the DataColumn default; the explicit lines only record
            // which columns may be edited.
            dtItens.Columns["ItemDescricao"].ReadOnly = false;
            dtItens.Columns.Add("ItemNCM", Type.GetType("System.String"));
            dtItens.Columns["ItemNCM"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemCFOP", Type.GetType("System.String"));
            dtItens.Columns["NFeItemCFOP"].ReadOnly = false;
            // Quantities, prices, bases, rates and tax values use System.Decimal, which keeps
            // exact decimal fractions; for example 0.1 + 0.2 is exactly 0.3, where double would
            // give a rounding error.
            dtItens.Columns.Add("NFeItemQuantidade", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemQuantidade"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorUnitario", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorUnitario"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorTotal", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorTotal"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemGrupoImpostoID", Type.GetType("System.String"));
            dtItens.Columns["NFeItemGrupoImpostoID"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemGrupoImpostoDescricao", Type.GetType("System.String"));
            dtItens.Columns["NFeItemGrupoImpostoDescricao"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemGerarFinanceiro", Type.GetType("System.String"));
            dtItens.Columns["NFeItemGerarFinanceiro"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsOrigem", Type.GetType("System.String"));
            dtItens.Columns["NFeItemIcmsOrigem"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsCstCsosn", Type.GetType("System.String"));
            dtItens.Columns["NFeItemIcmsCstCsosn"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsPercentualReducaoBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsPercentualReducaoBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsPercentual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsPercentual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsPercentualCredito", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsPercentualCredito"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsValorCredito", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsValorCredito"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsSTBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsSTBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsSTIva", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsSTIva"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsSTPercentualIcmsInternoDestinatario", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsSTPercentualIcmsInternoDestinatario"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIcmsSTValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIcmsSTValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIpiCst", Type.GetType("System.String"));
            dtItens.Columns["NFeItemIpiCst"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIpiBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIpiBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIpiPercentual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIpiPercentual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIpiValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIpiValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPisCst", Type.GetType("System.String"));
            dtItens.Columns["NFeItemPisCst"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPisBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPisBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPisPercentual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPisPercentual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPisValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPisValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemCofinsCst", Type.GetType("System.String"));
            dtItens.Columns["NFeItemCofinsCst"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemCofinsBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemCofinsBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemCofinsPercentual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemCofinsPercentual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemCofinsValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemCofinsValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIssqnBaseCalculo", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIssqnBaseCalculo"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIssqnPercentual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIssqnPercentual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemIssqnValor", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemIssqnValor"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorAproximadoTributosFederal", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorAproximadoTributosFederal"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorAproximadoTributosEstadual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorAproximadoTributosEstadual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorAproximadoTributosMunicipal", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorAproximadoTributosMunicipal"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorFrete", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorFrete"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorSeguro", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorSeguro"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorDesconto", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorDesconto"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorOutrasDespesas", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorOutrasDespesas"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPeso", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPeso"].ReadOnly = false;
            // The only Boolean column; unset rows hold DBNull, not false, so check for DBNull
            // before casting.
            dtItens.Columns.Add("NFeItemTemIcmsDestino", Type.GetType("System.Boolean"));
            dtItens.Columns["NFeItemTemIcmsDestino"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemBaseCalculoUFDestinatario", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemBaseCalculoUFDestinatario"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemAliquotaInterestadual", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemAliquotaInterestadual"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemAliquotaInterna", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemAliquotaInterna"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPercentualPartilha", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPercentualPartilha"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemPercentualFCP", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemPercentualFCP"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorFCP", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorFCP"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorICMSDestinatario", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorICMSDestinatario"].ReadOnly = false;
            dtItens.Columns.Add("NFeItemValorICMSRemetetente", Type.GetType("System.Decimal"));
            dtItens.Columns["NFeItemValorICMSRemetetente"].ReadOnly = false;
        }
        #endregion

        /// <summary>
        /// Keyboard shortcuts map to the buttons: Esc closes, F2 new, F7 save, F3 delete. Each
        /// works only while its button is enabled, so a key cannot start an action that the screen
        /// currently blocks.
        /// </summary>
        private void FrmNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape depends on the Save button, not a close button, so the form cannot be closed
            // with Esc while saving is disabled. The else-if chain runs at most one action per key
            // press.
            if (e.KeyCode == Keys.Escape && btnSalvarNFe.Enabled)
                this.Close();
            else if (e.KeyCode == Keys.F2 && btnNovaNFe.Enabled)
                btnNovaNFe_Click(sender, e);
            else if (e.KeyCode == Keys.F7 && btnSalvarNFe.Enabled)
                btnSalvarNFe_Click(sender, e);
            else if (e.KeyCode == Keys.F3 && btnExcluirNFe.Enabled)
                btnExcluirNFe_Click(sender, e);
        }

        #region PesquisasDadosNFe
        /// <summary>
        /// Chooses which register to search by the radio buttons. The chooser is modal, so the code
        /// after ShowDialog runs only once the user closes it, and then copies the chosen ID and
        /// name into the form.
        /// </summary>
        private void btnPesquisarDestinatario_Click(object sender, EventArgs e)
        {
            // Any state other than client checked, including neither radio checked, opens the
            // supplier chooser.
            if (rbtCliente.Checked)
            {
                AlbeLix.Cadastros.FrmGerenciamentoClientes frm = new AlbeLix.Cadastros.FrmGerenciamentoClientes(true);
                frm.ShowInTaskbar = false;
                // The dialog result is not inspected; the ID and name fields are read from the
                // dialog as they stand after it closes.
                frm.ShowDialog();
                // Both branches write the same _destinatarioID, so clients and suppliers share one
                // ID field. The radio button state is what tells the two kinds of ID apart.
                this._destinatarioID = frm._clienteID;
                txtDestinatario.Text = frm._clienteNome;
            }
            else
            {
                // The supplier chooser is built with the same true argument and shown modally,
                // just like the client chooser.
                AlbeLix.Cadastros.FrmGerenciamentoFornecedores frm = new AlbeLix.Cadastros.FrmGerenciamentoFornecedores(true);
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                // Supplier ID and name overwrite any earlier client choice.
                this._destinatarioID = frm._fornecedorID;
                txtDestinatario.Text = frm._fornecedorNome;
            }

            // Runs after either branch, so the details of the newly chosen recipient load into the
            // form.
            CarregarDadosDestinatarios();
            // Moves focus to the emission date, the next field to fill once a recipient is set.
            dtpDataEmissao.Focus();
        }

        /// <summary>
        /// Clears the chosen recipient. Otherwise a client ID could stay in _destinatarioID while
        /// supplier is selected, or the reverse. CheckedChanged fires when a radio button is
        /// checked and when it is unchecked.
        /// </summary>
        private void rbtCliente_CheckedChanged(object sender, EventArgs e)
        {
            // Resets the ID to its unset value of 0, so a recipient must be chosen again for the
            // new register.
            _destinatarioID = 0;
            // Clears the detail label as well as the text box, so no text from the old recipient
            // is left on screen.
            lblDadosDestinatario.Text = string.Empty;
            txtDestinatario.Clear();
        }

        /// <summary>
        /// Same reset as rbtCliente_CheckedChanged; change both handlers together so the two
        /// registers keep the same behaviour.
        /// </summary>
        private void rbtFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            _destinatarioID = 0;
            lblDadosDestinatario.Text = string.Empty;
            txtDestinatario.Clear();
        }
        #endregion
    }
}
