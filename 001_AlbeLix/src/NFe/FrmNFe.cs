/*
 * Backs a Windows Forms screen for building an electronic invoice (NFe) with ICMS, IPI, PIS,
 * COFINS and ISSQN data per item. It keeps the chosen recipient, main tax group, carrier and other
 * IDs in private fields, holds item data in DataTables, and creates one data-access control object
 * per entity together with the form. CriarDataTableItens defines the in-memory item table, whose
 * column names mirror the item grid's column fields. The recipient lookup opens either the client
 * or the supplier management dialog, depending on the radio buttons, and copies the picked ID and
 * name back before reloading the recipient details; switching the radio buttons wipes that
 * selection. FrmNFe_KeyDown maps function keys to the same click handlers used by the New, Save
 * and Delete buttons, and only acts while the matching button is enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelviRo.Classes;
using GarbeTra;
using MessagingToolkit.Barcode;
using System.Drawing.Imaging;
using System.Drawing;
using MelviRo.ClassesComuns;
using System.IO;

namespace AlbeLix.NFe
{
    public partial class FrmNFe : Form
    {
        /// <summary>
        /// Recipient data table; it starts null, so any code reading it has to check for null
        /// before touching rows or columns.
        /// </summary>
        private DataTable dtDestinatario = null;
        /// <summary>
        /// Starts null like the other tables here; nothing in the constructor fills it, so it stays
        /// null until some method assigns it.
        /// </summary>
        private DataTable dtItemAdicionar = null;
        /// <summary>
        /// Item rows of the invoice; null until CriarDataTableItens runs, and each call replaces it
        /// with a new empty table.
        /// </summary>
        private DataTable dtItens = null;
        private DataTable dtGrupoImpostoPrincipal = null;
        /// <summary>
        /// Each data-access control is created once per form instance by these field initializers.
        /// Initializers run before the constructor body, so the controls already exist when
        /// InitializeComponent is called, and every method of the form shares these same instances.
        /// </summary>
        tabelasPrecosControl _objTabelasPrecosControl = new tabelasPrecosControl();
        clientesControl _objClientesControl = new clientesControl();
        fornecedoresControl _objFornecedoresControl = new fornecedoresControl();
        transportadorasControl _objTransportadora = new transportadorasControl();
        tributacao_GrupoImpostoControl _objGrupoImpostosControl = new tributacao_GrupoImpostoControl();
        itensControl _objItensControl = new itensControl();
        itensPrecosVendasControl _objPrecoVendaControl = new itensPrecosVendasControl();

        /// <summary>
        /// Tax calculation control, created with the form and shared by all its methods like the
        /// other controls above.
        /// </summary>
        calculosImpostosControl _objCalcularImpostoControl = new calculosImpostosControl();

        /// <summary>
        /// Invoice and invoice-item controls, one instance each for the whole lifetime of the form.
        /// </summary>
        nfeControl _objNFeControl = new nfeControl();
        nfeItensControl _objNFeItensControl = new nfeItensControl();
        nfeFinalidadeEmissaoControl _objNFeFinalidadeControl = new nfeFinalidadeEmissaoControl();

        nfeFaturaControl _objFaturaControl = new nfeFaturaControl();

        /// <summary>
        /// Selected recipient ID, where 0 means none chosen. The lookup dialog sets it, and either
        /// recipient-type radio button resets it to 0 whenever its checked state changes.
        /// </summary>
        private int _destinatarioID = 0;
        /// <summary>
        /// Main tax group, carrier, redispatch and species IDs all start at 0, the same "none
        /// chosen" value used for the recipient.
        /// </summary>
        private int _grupoImpostoPrincipalID = 0;
        private int _transportadoraID = 0;
        private int _redespachoID = 0;
        private int _especieID = 0;
        /// <summary>
        /// _ambienteID and _serie start at 1 rather than 0; they keep these values until something
        /// assigns them.
        /// </summary>
        private int _ambienteID = 1;
        private int _serie = 1;
        /// <summary>
        /// Starts true when the form is created.
        /// </summary>
        private bool _salvando = true;
        /// <summary>
        /// Starts at 0; dataTemp starts empty and valorTemp at zero.
        /// </summary>
        private int _buscaItemPor = 0;
        private string dataTemp = string.Empty;
        private decimal valorTemp = 0;
        #region Campos

        /// <summary>
        /// Control fields of the form. The handlers below use rbtCliente, rbtFornecedor,
        /// txtDestinatario, lblDadosDestinatario, dtpDataEmissao and the New, Save and Delete
        /// buttons by name, so renaming any of these means updating those handlers too.
        /// </summary>
        private System.Windows.Forms.TabControl tabGeral;
        private System.Windows.Forms.TabPage tabDadosPrincipais;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTransportadora;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFormaEmissao;
        private System.Windows.Forms.TextBox txtDescricaoCFOP1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtFornecedor;
        private System.Windows.Forms.RadioButton rbtCliente;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVendedor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDestinatario;
        private System.Windows.Forms.TabPage tabProdutos;
        private System.Windows.Forms.Label label27;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFinalidade;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBusca;
        private System.Windows.Forms.TabPage tabTotais;
        private System.Windows.Forms.TextBox txtIBPTTotalGeral;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtIBPTTotalMunicipal;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtIBPTTotalEstadual;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtIBPTTotalFederal;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtIpiTotalValor;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtIpiTotalBaseCalculo;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtTotalValorCOFINSST;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtTotalBCCOFINSST;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtCofinsTotalValor;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtCofinsTotalBaseCalculo;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtTotalValorPISST;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtTotalBCPISST;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtPisTotalValor;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtPisTotalBaseCalculo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtIcmsSTTotalValor;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtIcmsSTTotalBaseCalculo;
        private System.Windows.Forms.TextBox txtIcmsTotalValor;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtIcmsTotalBaseCalculo;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label28;
        private AlbeLix.Componentes.NumericTextBox txtNumeroNFe;
        private System.Windows.Forms.Label label30;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataSaida;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataEmissao;
        private AlbeLix.Componentes.NumericTextBox txtCFOP2;
        private System.Windows.Forms.TextBox txtDescricaoCFOP2;
        private System.Windows.Forms.Label label29;
        private AlbeLix.Componentes.NumericTextBox txtCFOP1;
        private AlbeLix.Componentes.DecimalTextBox txtValorSeguro;
        private AlbeLix.Componentes.DecimalTextBox txtOutrasDespesas;
        private AlbeLix.Componentes.DecimalTextBox txtDescontoDosItens;
        private AlbeLix.Componentes.DecimalTextBox txtDescontoDaNota;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbTabelaPreco;
        private System.Windows.Forms.TextBox txtRedespacho;
        private System.Windows.Forms.Label label66;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbFretePorConta;
        private AlbeLix.Componentes.NumericTextBox txtVolumes;
        private System.Windows.Forms.MaskedTextBox txtPlaca;
        private AlbeLix.Componentes.TextBoxNorriVio txtMotorista;
        private AlbeLix.Componentes.DecimalTextBox txtValorFrete;
        private AlbeLix.Componentes.DecimalTextBox txtPesoLiquido;
        private AlbeLix.Componentes.DecimalTextBox txtPesoBruto;
        private AlbeLix.Componentes.TextBoxNorriVio txtInformacoesAdicionais;
        private AlbeLix.Componentes.TextBoxNorriVio txtEspecie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkPreVisualizarDanfe;
        private System.Windows.Forms.Button btnExcluirNFe;
        private System.Windows.Forms.Button btnNovaNFe;
        private System.Windows.Forms.Button btnSalvarNFe;
        /// <summary>
        /// The search buttons are declared public, unlike most controls here, so code outside the
        /// form can reach them; narrowing their access affects any such callers.
        /// </summary>
        public System.Windows.Forms.Button btnPesquisarDestinatario;
        public System.Windows.Forms.Button btnPesquisarCFOP1;
        public System.Windows.Forms.Button btnPesquisarCFOP2;
        public System.Windows.Forms.Button btnPesquisarTransportadora;
        public System.Windows.Forms.Button btnPesquisarVendedor;
        public System.Windows.Forms.Button btnPesquisarRedespacho;
        public System.Windows.Forms.Button btnPesquisarItem;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemDescricao;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemCodigoOrCodigoBarras;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemUnidadeMedida;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemNCM;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbItemGrupoImposto;
        private AlbeLix.Componentes.DecimalTextBox4 txtItemQuantidade;
        private AlbeLix.Componentes.DecimalTextBox txtItemTotal;
        private AlbeLix.Componentes.DecimalTextBox10 txtItemValorUnitario;
        /// <summary>
        /// Item add and delete buttons are public as well, like the search buttons.
        /// </summary>
        public System.Windows.Forms.Button btnItemExcluir;
        public System.Windows.Forms.Button btnItemAdicionar;
        private System.Windows.Forms.Label lblItensQuantidade;
        private System.Windows.Forms.DataGridView gridItens;
        public System.Windows.Forms.Button btnPesquisarEspecie;
        private System.Windows.Forms.Label lblDadosDestinatario;
        private System.Windows.Forms.Label lblDadosRedespacho;
        private System.Windows.Forms.Label lblDadosTransportadora;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private AlbeLix.Componentes.DecimalTextBox txtTotalNota;
        private AlbeLix.Componentes.DecimalTextBox txtTotalServicos;
        private AlbeLix.Componentes.DecimalTextBox txtTotalProdutos;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button btnRecalcularImposto;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtIssqnTotalValor;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtIssqnTotalBaseCalculo;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtPartilhaIcmsTotalDestino;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtPartilhaIcmsTotalOrigem;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtPartilhaIcmsTotalFCP;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox chkDestinatarioPresenteLocal;
        /// <summary>
        /// Public, so the status label can be written from outside the form.
        /// </summary>
        public System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabPage tabFaturas;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.DataGridView gridFatura;
        private AlbeLix.Componentes.DecimalTextBox txtFaturaTotalGerar;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.NumericUpDown nudQuantidadeParcelas;
        private System.Windows.Forms.Label label72;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpPrimeiroVencimento;
        private System.Windows.Forms.Label lblFaturaTotalizador;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parcela;
        private System.Windows.Forms.Button btnLimparFatura;
        /// <summary>
        /// These grid column fields carry exactly the names of the dtItens columns built in
        /// CriarDataTableItens, one for one, including the Remetetente spelling. Keep the two lists
        /// matched when adding, removing or renaming a column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIdentificacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNCM;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemCFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemQuantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorUnitario;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemGrupoImpostoID;
        /// <summary>
        /// The tax-group description is a button column, unlike the text columns around it, so its
        /// cells render as clickable buttons rather than plain text.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn NFeItemGrupoImpostoDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemGerarFinanceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsCstCsosn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsPercentualReducaoBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsPercentualCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsValorCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsSTIva;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsSTPercentualIcmsInternoDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsSTBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIcmsSTValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIpiCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIpiBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIpiPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIpiValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPisCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPisBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPisPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPisValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemCofinsCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemCofinsBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemCofinsPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemCofinsValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIssqnBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIssqnPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemIssqnValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorAproximadoTributosFederal;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorAproximadoTributosEstadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorAproximadoTributosMunicipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorFrete;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorSeguro;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorDesconto;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorOutrasDespesas;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPeso;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemTemIcmsDestino;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemBaseCalculoUFDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemAliquotaInterestadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemAliquotaInterna;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPercentualPartilha;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemPercentualFCP;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorFCP;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorICMSDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeItemValorICMSRemetetente;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor
        public FrmNFe()
        {
            // Runs first so the form's controls exist before anything after it in the constructor
            // uses them.
            InitializeComponent();

            // Only the presence of integra.png next to the executable is checked. The file itself
            // is never read, and the icon always comes from an embedded resource: integra when the
            // file exists, play_favicon otherwise. StartupPath has no trailing separator, hence
            // the leading backslash in the appended name.
            if (System.IO.File.Exists(Application.StartupPath + "\\integra.png")) { Icon = Properties.Resources.integra; }
            else { Icon = Properties.Resources.play_favicon; }
        }
        #endregion

        #region Metodos...
        /// <summary>
        /// Builds a fresh item table, so any earlier rows are dropped because the field is replaced
        /// rather than cleared. The columns are typed: NFeItemIdentificacao is Int32,
        /// NFeItemTemIcmsDestino is bool, descriptions and codes such as NCM, CFOP, CST and origin
        /// are strings, and all quantities, prices, bases, rates and amounts are decimal.
        /// </summary>
        private void CriarDataTableItens()
        {
            dtItens = new DataTable();
            dtItens.Columns.Add("NFeItemIdentificacao", typeof(Int32));
            // A ReadOnly DataColumn only blocks changes once the row has been added to the table.
            // NFeItemIdentificacao and NFeItemID therefore have to be set while the row is still
            // detached; assigning them afterwards throws ReadOnlyException.
            dtItens.Columns["NFeItemIdentificacao"].ReadOnly = true;

            dtItens.Columns.Add("NFeItemID", typeof(string));
            dtItens.Columns["NFeItemID"].ReadOnly = true;

            dtItens.Columns.Add("ItemDescricao", typeof(string));
            // Every column from here on is editable. None of them has a default value, so a cell
            // that is never set holds DBNull, and casting it straight to decimal or bool throws
            // InvalidCastException.
            dtItens.Columns["ItemDescricao"].ReadOnly = false;

            dtItens.Columns.Add("ItemNCM", typeof(string));
            dtItens.Columns["ItemNCM"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemCFOP", typeof(string));
            dtItens.Columns["NFeItemCFOP"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemQuantidade", typeof(decimal));
            dtItens.Columns["NFeItemQuantidade"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorUnitario", typeof(decimal));
            dtItens.Columns["NFeItemValorUnitario"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorTotal", typeof(decimal));
            dtItens.Columns["NFeItemValorTotal"].ReadOnly = false;

            // The tax-group ID is stored as text, not a number, so comparing it with the integer
            // _grupoImpostoPrincipalID needs a conversion on one side.
            dtItens.Columns.Add("NFeItemGrupoImpostoID", typeof(string));
            dtItens.Columns["NFeItemGrupoImpostoID"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemGrupoImpostoDescricao", typeof(string));
            dtItens.Columns["NFeItemGrupoImpostoDescricao"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemGerarFinanceiro", typeof(string));
            dtItens.Columns["NFeItemGerarFinanceiro"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsOrigem", typeof(string));
            dtItens.Columns["NFeItemIcmsOrigem"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsCstCsosn", typeof(string));
            dtItens.Columns["NFeItemIcmsCstCsosn"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemIcmsBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsPercentualReducaoBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemIcmsPercentualReducaoBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsPercentual", typeof(decimal));
            dtItens.Columns["NFeItemIcmsPercentual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsValor", typeof(decimal));
            dtItens.Columns["NFeItemIcmsValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsPercentualCredito", typeof(decimal));
            dtItens.Columns["NFeItemIcmsPercentualCredito"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsValorCredito", typeof(decimal));
            dtItens.Columns["NFeItemIcmsValorCredito"].ReadOnly = false;

            // In the table the ST base comes before the IVA column, while the grid fields list IVA
            // first. Lookups by column name work either way, but positional column indexes differ
            // between the table and the grid.
            dtItens.Columns.Add("NFeItemIcmsSTBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemIcmsSTBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsSTIva", typeof(decimal));
            dtItens.Columns["NFeItemIcmsSTIva"].ReadOnly = false;


            dtItens.Columns.Add("NFeItemIcmsSTPercentualIcmsInternoDestinatario", typeof(decimal));
            dtItens.Columns["NFeItemIcmsSTPercentualIcmsInternoDestinatario"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIcmsSTValor", typeof(decimal));
            dtItens.Columns["NFeItemIcmsSTValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIpiCst", typeof(string));
            dtItens.Columns["NFeItemIpiCst"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIpiBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemIpiBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIpiPercentual", typeof(decimal));
            dtItens.Columns["NFeItemIpiPercentual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIpiValor", typeof(decimal));
            dtItens.Columns["NFeItemIpiValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPisCst", typeof(string));
            dtItens.Columns["NFeItemPisCst"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPisBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemPisBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPisPercentual", typeof(decimal));
            dtItens.Columns["NFeItemPisPercentual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPisValor", typeof(decimal));
            dtItens.Columns["NFeItemPisValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemCofinsCst", typeof(string));
            dtItens.Columns["NFeItemCofinsCst"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemCofinsBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemCofinsBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemCofinsPercentual", typeof(decimal));
            dtItens.Columns["NFeItemCofinsPercentual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemCofinsValor", typeof(decimal));
            dtItens.Columns["NFeItemCofinsValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIssqnBaseCalculo", typeof(decimal));
            dtItens.Columns["NFeItemIssqnBaseCalculo"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIssqnPercentual", typeof(decimal));
            dtItens.Columns["NFeItemIssqnPercentual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemIssqnValor", typeof(decimal));
            dtItens.Columns["NFeItemIssqnValor"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorAproximadoTributosFederal", typeof(decimal));
            dtItens.Columns["NFeItemValorAproximadoTributosFederal"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorAproximadoTributosEstadual", typeof(decimal));
            dtItens.Columns["NFeItemValorAproximadoTributosEstadual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorAproximadoTributosMunicipal", typeof(decimal));
            dtItens.Columns["NFeItemValorAproximadoTributosMunicipal"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorFrete", typeof(decimal));
            dtItens.Columns["NFeItemValorFrete"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorSeguro", typeof(decimal));
            dtItens.Columns["NFeItemValorSeguro"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorDesconto", typeof(decimal));
            dtItens.Columns["NFeItemValorDesconto"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorOutrasDespesas", typeof(decimal));
            dtItens.Columns["NFeItemValorOutrasDespesas"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPeso", typeof(decimal));
            dtItens.Columns["NFeItemPeso"].ReadOnly = false;

            // The only bool column; a new row holds DBNull here until it is set, so test for
            // DBNull before casting it to bool.
            dtItens.Columns.Add("NFeItemTemIcmsDestino", typeof(bool));
            dtItens.Columns["NFeItemTemIcmsDestino"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemBaseCalculoUFDestinatario", typeof(decimal));
            dtItens.Columns["NFeItemBaseCalculoUFDestinatario"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemAliquotaInterestadual", typeof(decimal));
            dtItens.Columns["NFeItemAliquotaInterestadual"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemAliquotaInterna", typeof(decimal));
            dtItens.Columns["NFeItemAliquotaInterna"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPercentualPartilha", typeof(decimal));
            dtItens.Columns["NFeItemPercentualPartilha"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemPercentualFCP", typeof(decimal));
            dtItens.Columns["NFeItemPercentualFCP"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorFCP", typeof(decimal));
            dtItens.Columns["NFeItemValorFCP"].ReadOnly = false;

            dtItens.Columns.Add("NFeItemValorICMSDestinatario", typeof(decimal));
            dtItens.Columns["NFeItemValorICMSDestinatario"].ReadOnly = false;

            // The column name is spelled Remetetente, matching the grid field, and any code
            // reading or writing it must use that exact string.
            dtItens.Columns.Add("NFeItemValorICMSRemetetente", typeof(decimal));
            dtItens.Columns["NFeItemValorICMSRemetetente"].ReadOnly = false;
        }
        #endregion

        #region Eventos do Formulario

        /// <summary>
        /// Shortcut keys: Esc closes the form, F2 starts a new NFe, F7 saves and F3 deletes. Each
        /// key checks the Enabled flag of the matching button, so the keyboard follows the same
        /// state as the buttons. Esc is gated on the Save button, so while saving is disabled Esc
        /// does nothing. The else-if chain runs at most one action per key press.
        /// </summary>
        private void FrmNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && btnSalvarNFe.Enabled) Close();
            else if (e.KeyCode == Keys.F2 && btnNovaNFe.Enabled) this.btnNovaNFe_Click(sender, e);
            else if (e.KeyCode == Keys.F7 && btnSalvarNFe.Enabled) this.btnSalvarNFe_Click(sender, e);
            else if (e.KeyCode == Keys.F3 && btnExcluirNFe.Enabled) this.btnExcluirNFe_Click(sender, e);
        }
        #endregion

        #region Eventos da formulário

        /// <summary>
        /// Looks up the recipient among clients or suppliers, depending on rbtCliente. It then
        /// refreshes the recipient details and moves the focus to the issue date.
        /// </summary>
        private void btnPesquisarDestinatario_Click(object sender, EventArgs e)
        {
            if (rbtCliente.Checked)
            {
                // The true argument goes to the management form's constructor. The chosen client
                // is read back from that form's public fields after the modal dialog closes.
                Cadastros.FrmGerenciamentoClientes frm = new Cadastros.FrmGerenciamentoClientes(true);
                // ShowDialog blocks until the dialog closes, so the fields read next hold its
                // final state. ShowInTaskbar false keeps the dialog off the taskbar.
                frm.ShowInTaskbar = false; frm.ShowDialog();

                // The ID and name are copied whatever the dialog result was, so the previous
                // selection is always replaced by the values the dialog holds when it closes.
                _destinatarioID = frm._clienteID;
                txtDestinatario.Text = frm._clienteNome;
            }
            else
            {
                // Same flow as the client branch, but it reads _fornecedorID and _fornecedorNome
                // from the supplier dialog instead.
                Cadastros.FrmGerenciamentoFornecedores frm = new Cadastros.FrmGerenciamentoFornecedores(true);
                frm.ShowInTaskbar = false; frm.ShowDialog();

                _destinatarioID = frm._fornecedorID;
                txtDestinatario.Text = frm._fornecedorNome;
            }

            // Runs only after _destinatarioID and txtDestinatario have been updated, so it works
            // with the newly chosen recipient rather than the previous one.
            CarregarDadosDestinatarios();

            // Moves the cursor to the issue date, the next field to fill after choosing the
            // recipient.
            this.dtpDataEmissao.Focus();
        }

        /// <summary>
        /// CheckedChanged fires both when a button becomes checked and when it becomes unchecked.
        /// Switching between client and supplier therefore runs this handler and
        /// rbtFornecedor_CheckedChanged once each. Both clear the same state, so the order does not
        /// matter, and a client ID can never stay selected while supplier mode is active, or the
        /// reverse.
        /// </summary>
        private void rbtCliente_CheckedChanged(object sender, EventArgs e)
        {
            _destinatarioID = 0;
            lblDadosDestinatario.Text = string.Empty;
            txtDestinatario.Clear();
        }

        /// <summary>
        /// Identical reset to rbtCliente_CheckedChanged. Keep the two the same so the state ends up
        /// consistent whichever handler fires last.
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
