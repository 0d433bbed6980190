/*
 * Collects the documents that a given NF-e refers to, across three tabs: NF-e access keys, CT-e
 * access keys, and fiscal coupons identified by model, ECF number and COO. On Load, when the note
 * number is positive, it fetches the stored references of each kind through _objFinalidadeControl
 * and fills the matching grid. The user then adds or removes rows by hand. Confirming, by button
 * or F7, needs at least one row in any grid; it then sets _confirmouOperacao and closes. Nothing
 * is saved here: the grids and the flag are public fields.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelviRo.Classes;

namespace AlbeLix.NFe
{
    public class FrmFinalidadesExtras : Form
    {
        #region VARIAVEIS GERAIS

        private TabControl tabPrincipal;
        private TabPage tabNFe;
        public Button btnNFeRemover;
        public Button btnNFeAdicionar;
        public DataGridView gridNFe;
        private Label label38;
        private MaskedTextBox txtNFeChaveAcesso;
        private TabPage tabCTe;
        public Button btnCTeRemover;
        public Button btnCTeAdicionar;
        public DataGridView gridCTe;
        private Label label4;
        private MaskedTextBox txtCTeChaveAcesso;
        private TabPage tabCupomFiscal;
        public Button btnRemoverECF;
        public DataGridView gridCupomFiscal;
        private DataGridViewTextBoxColumn Modelo;
        private DataGridViewTextBoxColumn NumeroECF;
        private DataGridViewTextBoxColumn NumeroCOO;
        public Button btnAdicionarECF;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbModelo;
        private Label label1;
        private Label label2;
        private Label label3;
        private AlbeLix.Componentes.NumericTextBox txtNumeroECF;
        private AlbeLix.Componentes.NumericTextBox txtNumeroCOO;
        public Button btnSalvar;
        private DataGridViewTextBoxColumn NFeChaveAcesso;
        private DataGridViewTextBoxColumn CTeChaveAcesso;
        /// <summary>
        /// Stays 0 unless the constructor is given a positive number; 0 or less makes Load skip all
        /// three queries, so the grids start empty.
        /// </summary>
        private int _numeroNFe = 0;
        private nfeFinalidadeEmissaoControl _objFinalidadeControl = new nfeFinalidadeEmissaoControl();

        /// <summary>
        /// True only after a confirm that passed the empty check. Escape or closing the window
        /// leaves it false.
        /// </summary>
        public bool _confirmouOperacao = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public FrmFinalidadesExtras(int paramNumeroNFe)
        {
            InitializeComponent();

            // The icon depends only on whether integra.png sits in the executable's folder.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
                Icon = global::AlbeLix.Properties.Resources.integra;
            else
                Icon = global::AlbeLix.Properties.Resources.play_favicon;

            // Assigned after InitializeComponent but before the form is shown, so the Load handler
            // already sees the number.
            _numeroNFe = paramNumeroNFe;
        }
        #region EVENTOS

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // The grids have AllowUserToAddRows off, so Count holds only real entries and no blank
            // new-row placeholder.
            if (gridNFe.Rows.Count.Equals(0) && gridCTe.Rows.Count.Equals(0) && gridCupomFiscal.Rows.Count.Equals(0))
            {
                MessageBox.Show("Por favor informe os documentos de devolução/retorno!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                _confirmouOperacao = true;
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box or grid has focus.
        /// </summary>
        private void FrmFinalidadesExtras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F7)
                btnSalvar_Click(sender, e);
        }

        private void btnNFeAdicionar_Click(object sender, EventArgs e)
        {
            // Stripping spaces removes the mask's separator spaces, so only the typed digits are
            // counted. For example, a key with 43 digits gives 43 and is rejected with that count
            // shown.
            int quantidade = txtNFeChaveAcesso.Text.Replace(" ", "").TrimStart().TrimEnd().Length;

            if (txtNFeChaveAcesso.Text.Replace(" ", "").TrimStart().TrimEnd().Length != 44)
            {
                MessageBox.Show("Chave de acesso incorreta, por favor verifique a quantidade de caracteres!" +
                                "\n\nQuantidade de caracteres esperados : 44" +
                                "\nQuantidade de caracteres digitados : " + quantidade, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtNFeChaveAcesso.Focus();
                return;
            }
            else
            {
                // The row stores the box's Text as displayed, not the stripped value counted
                // above.
                gridNFe.Rows.Add(txtNFeChaveAcesso.Text);
                txtNFeChaveAcesso.Text = string.Empty;
                txtNFeChaveAcesso.Focus();
            }
        }

        private void btnNFeRemover_Click(object sender, EventArgs e)
        {
            // Removes the row holding the current cell. The count check only keeps an empty grid
            // from being touched.
            if (gridNFe.Rows.Count > 0)
                gridNFe.Rows.Remove(gridNFe.Rows[gridNFe.CurrentRow.Index]);
        }

        private void btnCTeAdicionar_Click(object sender, EventArgs e)
        {
            // Same 44-digit check as the NF-e tab, applied to the CT-e box.
            int quantidade = txtCTeChaveAcesso.Text.Replace(" ", "").TrimStart().TrimEnd().Length;

            if (txtCTeChaveAcesso.Text.Replace(" ", "").TrimStart().TrimEnd().Length != 44)
            {
                MessageBox.Show("Chave de acesso incorreta, por favor verifique a quantidade de caracteres!" +
                                "\n\nQuantidade de caracteres esperados : 44" +
                                "\nQuantidade de caracteres digitados : " + quantidade, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);

                txtCTeChaveAcesso.Focus();
                return;
            }
            else
            {
                gridCTe.Rows.Add(txtCTeChaveAcesso.Text);
                txtCTeChaveAcesso.Text = string.Empty;
                txtCTeChaveAcesso.Focus();
            }
        }

        private void btnCTeRemover_Click(object sender, EventArgs e)
        {
            if (gridCTe.Rows.Count > 0)
                gridCTe.Rows.Remove(gridCTe.Rows[gridCTe.CurrentRow.Index]);
        }

        private void btnAdicionarECF_Click(object sender, EventArgs e)
        {
            // The combo is a DropDownList with one item, so its Text stays empty until the user
            // picks that item.
            if (string.IsNullOrEmpty(cbbModelo.Text))
            {
                MessageBox.Show("Por favor informe o modelo!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbModelo.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtNumeroECF.Text) || txtNumeroECF.Text.Equals("0"))
            {
                MessageBox.Show("Por favor informe o numero do ECF!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeroECF.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtNumeroCOO.Text) || txtNumeroCOO.Text.Equals("0"))
            {
                MessageBox.Show("Por favor informe o numero do COO!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeroCOO.Focus();
                return;
            }
            else
            {
                // Only the first two characters of the model are kept, e.g. "2D - CUPOM FISCAL"
                // becomes "2D". Only the COO is cleared afterwards, so several coupons from the
                // same ECF can be entered in a row.
                gridCupomFiscal.Rows.Add(cbbModelo.Text.Substring(0, 2), txtNumeroECF.Text, txtNumeroCOO.Text);
                txtNumeroCOO.Clear();
                txtNumeroCOO.Focus();
            }

        }

        private void btnRemoverECF_Click(object sender, EventArgs e)
        {
            if (gridCupomFiscal.Rows.Count > 0)
                gridCupomFiscal.Rows.Remove(gridCupomFiscal.Rows[gridCupomFiscal.CurrentRow.Index]);
        }

        private void FrmFinalidadesExtras_Load(object sender, EventArgs e)
        {
            // The three queries differ only in their last argument ("NFe", "CTe", "ECF"). Each
            // uses the company code from the first row of dtEmpresaLogada and the environment from
            // the first row of dtConfiguracao.
            if (_numeroNFe > 0)
            {
                DataTable dtFinalidadesNFe = new DataTable();
                DataTable dtFinalidadesCTe = new DataTable();
                DataTable dtFinalidadesECF = new DataTable();

                dtFinalidadesNFe = _objFinalidadeControl.PesquisarRegistros(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _numeroNFe, Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), "NFe");
                foreach (DataRow dr in dtFinalidadesNFe.Rows)
                {
                    gridNFe.Rows.Add(dr["FinalidadeChaveAcesso"].ToString());
                }

                dtFinalidadesCTe = _objFinalidadeControl.PesquisarRegistros(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _numeroNFe, Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), "CTe");
                foreach (DataRow dr in dtFinalidadesCTe.Rows)
                {
                    gridCTe.Rows.Add(dr["FinalidadeChaveAcesso"].ToString());
                }

                dtFinalidadesECF = _objFinalidadeControl.PesquisarRegistros(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _numeroNFe, Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), "ECF");
                foreach (DataRow dr in dtFinalidadesECF.Rows)
                {
                    // ECF rows fill the three grid columns in the same order the add button uses:
                    // model, ECF number, COO.
                    gridCupomFiscal.Rows.Add(dr["FinalidadeCupomFiscalModelo"].ToString(), dr["FinalidadeNumeroECF"].ToString(), dr["FinalidadeNumeroCupom"].ToString());
                }
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region INITIALIZECOMPONENT
        /// <summary>
        /// Designer layout: both key boxes use a 44-digit mask, the ECF and COO boxes are limited
        /// to 3 and 6 characters, and the Load, KeyDown and button handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinalidadesExtras));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tabNFe = new System.Windows.Forms.TabPage();
            this.btnNFeRemover = new System.Windows.Forms.Button();
            this.btnNFeAdicionar = new System.Windows.Forms.Button();
            this.gridNFe = new System.Windows.Forms.DataGridView();
            this.label38 = new System.Windows.Forms.Label();
            this.txtNFeChaveAcesso = new System.Windows.Forms.MaskedTextBox();
            this.tabCTe = new System.Windows.Forms.TabPage();
            this.btnCTeRemover = new System.Windows.Forms.Button();
            this.btnCTeAdicionar = new System.Windows.Forms.Button();
            this.gridCTe = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCTeChaveAcesso = new System.Windows.Forms.MaskedTextBox();
            this.tabCupomFiscal = new System.Windows.Forms.TabPage();
            this.btnRemoverECF = new System.Windows.Forms.Button();
            this.gridCupomFiscal = new System.Windows.Forms.DataGridView();
            this.Modelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroECF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroCOO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdicionarECF = new System.Windows.Forms.Button();
            this.cbbModelo = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumeroECF = new AlbeLix.Componentes.NumericTextBox();
            this.txtNumeroCOO = new AlbeLix.Componentes.NumericTextBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.NFeChaveAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CTeChaveAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPrincipal.SuspendLayout();
            this.tabNFe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFe)).BeginInit();
            this.tabCTe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCTe)).BeginInit();
            this.tabCupomFiscal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCupomFiscal)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tabNFe);
            this.tabPrincipal.Controls.Add(this.tabCTe);
            this.tabPrincipal.Controls.Add(this.tabCupomFiscal);
            this.tabPrincipal.Location = new System.Drawing.Point(8, 9);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(445, 240);
            this.tabPrincipal.TabIndex = 225;
            // 
            // tabNFe
            // 
            this.tabNFe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabNFe.Controls.Add(this.btnNFeRemover);
            this.tabNFe.Controls.Add(this.btnNFeAdicionar);
            this.tabNFe.Controls.Add(this.gridNFe);
            this.tabNFe.Controls.Add(this.label38);
            this.tabNFe.Controls.Add(this.txtNFeChaveAcesso);
            this.tabNFe.Location = new System.Drawing.Point(4, 22);
            this.tabNFe.Name = "tabNFe";
            this.tabNFe.Padding = new System.Windows.Forms.Padding(3);
            this.tabNFe.Size = new System.Drawing.Size(437, 214);
            this.tabNFe.TabIndex = 0;
            this.tabNFe.Text = "NF-e";
            this.tabNFe.UseVisualStyleBackColor = true;
            // 
            // btnNFeRemover
            // 
            this.btnNFeRemover.BackColor = System.Drawing.Color.Transparent;
            this.btnNFeRemover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNFeRemover.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnNFeRemover.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNFeRemover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNFeRemover.Image = ((System.Drawing.Image)(resources.GetObject("btnNFeRemover.Image")));
            this.btnNFeRemover.Location = new System.Drawing.Point(399, 19);
            this.btnNFeRemover.Name = "btnNFeRemover";
            this.btnNFeRemover.Size = new System.Drawing.Size(31, 28);
            this.btnNFeRemover.TabIndex = 217;
            this.btnNFeRemover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNFeRemover.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNFeRemover.UseVisualStyleBackColor = false;
            this.btnNFeRemover.Click += new System.EventHandler(this.btnNFeRemover_Click);
            // 
            // btnNFeAdicionar
            // 
            this.btnNFeAdicionar.BackColor = System.Drawing.Color.Transparent;
            this.btnNFeAdicionar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNFeAdicionar.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnNFeAdicionar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNFeAdicionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNFeAdicionar.Image = ((System.Drawing.Image)(resources.GetObject("btnNFeAdicionar.Image")));
            this.btnNFeAdicionar.Location = new System.Drawing.Point(363, 19);
            this.btnNFeAdicionar.Name = "btnNFeAdicionar";
            this.btnNFeAdicionar.Size = new System.Drawing.Size(31, 28);
            this.btnNFeAdicionar.TabIndex = 1;
            this.btnNFeAdicionar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNFeAdicionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNFeAdicionar.UseVisualStyleBackColor = false;
            this.btnNFeAdicionar.Click += new System.EventHandler(this.btnNFeAdicionar_Click);
            // 
            // gridNFe
            // 
            this.gridNFe.AllowUserToAddRows = false;
            this.gridNFe.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.gridNFe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridNFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NFeChaveAcesso});
            this.gridNFe.Location = new System.Drawing.Point(6, 51);
            this.gridNFe.Name = "gridNFe";
            this.gridNFe.ReadOnly = true;
            this.gridNFe.RowHeadersWidth = 20;
            this.gridNFe.RowTemplate.Height = 23;
            this.gridNFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNFe.Size = new System.Drawing.Size(424, 154);
            this.gridNFe.TabIndex = 214;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(5, 8);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 13);
            this.label38.TabIndex = 212;
            this.label38.Text = "Chave de Acesso";
            // 
            // txtNFeChaveAcesso
            // 
            this.txtNFeChaveAcesso.Location = new System.Drawing.Point(6, 24);
            this.txtNFeChaveAcesso.Mask = "0000 0000 0000 0000 0000 0000 0000 0000 0000 0000 0000";
            this.txtNFeChaveAcesso.Name = "txtNFeChaveAcesso";
            this.txtNFeChaveAcesso.Size = new System.Drawing.Size(315, 21);
            this.txtNFeChaveAcesso.TabIndex = 0;
            this.txtNFeChaveAcesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabCTe
            // 
            this.tabCTe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCTe.Controls.Add(this.btnCTeRemover);
            this.tabCTe.Controls.Add(this.btnCTeAdicionar);
            this.tabCTe.Controls.Add(this.gridCTe);
            this.tabCTe.Controls.Add(this.label4);
            this.tabCTe.Controls.Add(this.txtCTeChaveAcesso);
            this.tabCTe.Location = new System.Drawing.Point(4, 22);
            this.tabCTe.Name = "tabCTe";
            this.tabCTe.Padding = new System.Windows.Forms.Padding(3);
            this.tabCTe.Size = new System.Drawing.Size(437, 214);
            this.tabCTe.TabIndex = 1;
            this.tabCTe.Text = "CT-e";
            this.tabCTe.UseVisualStyleBackColor = true;
            // 
            // btnCTeRemover
            // 
            this.btnCTeRemover.BackColor = System.Drawing.Color.Transparent;
            this.btnCTeRemover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCTeRemover.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCTeRemover.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCTeRemover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCTeRemover.Image = ((System.Drawing.Image)(resources.GetObject("btnCTeRemover.Image")));
            this.btnCTeRemover.Location = new System.Drawing.Point(398, 16);
            this.btnCTeRemover.Name = "btnCTeRemover";
            this.btnCTeRemover.Size = new System.Drawing.Size(31, 28);
            this.btnCTeRemover.TabIndex = 222;
            this.btnCTeRemover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCTeRemover.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCTeRemover.UseVisualStyleBackColor = false;
            this.btnCTeRemover.Click += new System.EventHandler(this.btnCTeRemover_Click);
            // 
            // btnCTeAdicionar
            // 
            this.btnCTeAdicionar.BackColor = System.Drawing.Color.Transparent;
            this.btnCTeAdicionar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCTeAdicionar.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCTeAdicionar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCTeAdicionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCTeAdicionar.Image = ((System.Drawing.Image)(resources.GetObject("btnCTeAdicionar.Image")));
            this.btnCTeAdicionar.Location = new System.Drawing.Point(364, 16);
            this.btnCTeAdicionar.Name = "btnCTeAdicionar";
            this.btnCTeAdicionar.Size = new System.Drawing.Size(31, 28);
            this.btnCTeAdicionar.TabIndex = 221;
            this.btnCTeAdicionar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCTeAdicionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCTeAdicionar.UseVisualStyleBackColor = false;
            this.btnCTeAdicionar.Click += new System.EventHandler(this.btnCTeAdicionar_Click);
            // 
            // gridCTe
            // 
            this.gridCTe.AllowUserToAddRows = false;
            this.gridCTe.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
            this.gridCTe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridCTe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCTe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CTeChaveAcesso});
            this.gridCTe.Location = new System.Drawing.Point(6, 48);
            this.gridCTe.Name = "gridCTe";
            this.gridCTe.ReadOnly = true;
            this.gridCTe.RowHeadersWidth = 23;
            this.gridCTe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCTe.Size = new System.Drawing.Size(423, 158);
            this.gridCTe.TabIndex = 218;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 216;
            this.label4.Text = "Chave de Acesso";
            // 
            // txtCTeChaveAcesso
            // 
            this.txtCTeChaveAcesso.Location = new System.Drawing.Point(6, 21);
            this.txtCTeChaveAcesso.Mask = "0000 0000 0000 0000 0000 0000 0000 0000 0000 0000 0000";
            this.txtCTeChaveAcesso.Name = "txtCTeChaveAcesso";
            this.txtCTeChaveAcesso.Size = new System.Drawing.Size(319, 21);
            this.txtCTeChaveAcesso.TabIndex = 215;
            this.txtCTeChaveAcesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabCupomFiscal
            // 
            this.tabCupomFiscal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabCupomFiscal.Controls.Add(this.btnRemoverECF);
            this.tabCupomFiscal.Controls.Add(this.gridCupomFiscal);
            this.tabCupomFiscal.Controls.Add(this.btnAdicionarECF);
            this.tabCupomFiscal.Controls.Add(this.cbbModelo);
            this.tabCupomFiscal.Controls.Add(this.label1);
            this.tabCupomFiscal.Controls.Add(this.label2);
            this.tabCupomFiscal.Controls.Add(this.label3);
            this.tabCupomFiscal.Controls.Add(this.txtNumeroECF);
            this.tabCupomFiscal.Controls.Add(this.txtNumeroCOO);
            this.tabCupomFiscal.Location = new System.Drawing.Point(4, 22);
            this.tabCupomFiscal.Name = "tabCupomFiscal";
            this.tabCupomFiscal.Padding = new System.Windows.Forms.Padding(3);
            this.tabCupomFiscal.Size = new System.Drawing.Size(437, 214);
            this.tabCupomFiscal.TabIndex = 2;
            this.tabCupomFiscal.Text = "Cupom Fiscal";
            this.tabCupomFiscal.UseVisualStyleBackColor = true;
            // 
            // btnRemoverECF
            // 
            this.btnRemoverECF.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoverECF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoverECF.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnRemoverECF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRemoverECF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoverECF.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoverECF.Image")));
            this.btnRemoverECF.Location = new System.Drawing.Point(400, 18);
            this.btnRemoverECF.Name = "btnRemoverECF";
            this.btnRemoverECF.Size = new System.Drawing.Size(31, 28);
            this.btnRemoverECF.TabIndex = 224;
            this.btnRemoverECF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoverECF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoverECF.UseVisualStyleBackColor = false;
            this.btnRemoverECF.Click += new System.EventHandler(this.btnRemoverECF_Click);
            // 
            // gridCupomFiscal
            // 
            this.gridCupomFiscal.AllowUserToAddRows = false;
            this.gridCupomFiscal.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            this.gridCupomFiscal.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridCupomFiscal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCupomFiscal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Modelo,
            this.NumeroECF,
            this.NumeroCOO});
            this.gridCupomFiscal.Location = new System.Drawing.Point(6, 50);
            this.gridCupomFiscal.Name = "gridCupomFiscal";
            this.gridCupomFiscal.ReadOnly = true;
            this.gridCupomFiscal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCupomFiscal.Size = new System.Drawing.Size(425, 156);
            this.gridCupomFiscal.TabIndex = 223;
            // 
            // Modelo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Modelo.DefaultCellStyle = dataGridViewCellStyle3;
            this.Modelo.HeaderText = "Modelo";
            this.Modelo.Name = "Modelo";
            this.Modelo.ReadOnly = true;
            // 
            // NumeroECF
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumeroECF.DefaultCellStyle = dataGridViewCellStyle4;
            this.NumeroECF.HeaderText = "Numero do ECF";
            this.NumeroECF.Name = "NumeroECF";
            this.NumeroECF.ReadOnly = true;
            this.NumeroECF.Width = 130;
            // 
            // NumeroCOO
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumeroCOO.DefaultCellStyle = dataGridViewCellStyle7;
            this.NumeroCOO.HeaderText = "Numero do COO";
            this.NumeroCOO.Name = "NumeroCOO";
            this.NumeroCOO.ReadOnly = true;
            this.NumeroCOO.Width = 130;
            // 
            // btnAdicionarECF
            // 
            this.btnAdicionarECF.BackColor = System.Drawing.Color.Transparent;
            this.btnAdicionarECF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdicionarECF.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnAdicionarECF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdicionarECF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdicionarECF.Image = ((System.Drawing.Image)(resources.GetObject("btnAdicionarECF.Image")));
            this.btnAdicionarECF.Location = new System.Drawing.Point(368, 18);
            this.btnAdicionarECF.Name = "btnAdicionarECF";
            this.btnAdicionarECF.Size = new System.Drawing.Size(31, 28);
            this.btnAdicionarECF.TabIndex = 222;
            this.btnAdicionarECF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdicionarECF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdicionarECF.UseVisualStyleBackColor = false;
            this.btnAdicionarECF.Click += new System.EventHandler(this.btnAdicionarECF_Click);
            // 
            // cbbModelo
            // 
            this.cbbModelo.BackColor = System.Drawing.Color.White;
            this.cbbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModelo.FormattingEnabled = true;
            this.cbbModelo.Items.AddRange(new object[] {
            "2D - CUPOM FISCAL"});
            this.cbbModelo.Location = new System.Drawing.Point(6, 23);
            this.cbbModelo.Name = "cbbModelo";
            this.cbbModelo.Size = new System.Drawing.Size(154, 21);
            this.cbbModelo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Modelo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "N° ECF";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "N° COO";
            // 
            // txtNumeroECF
            // 
            this.txtNumeroECF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroECF.Location = new System.Drawing.Point(166, 23);
            this.txtNumeroECF.MaxLength = 3;
            this.txtNumeroECF.Name = "txtNumeroECF";
            this.txtNumeroECF.Size = new System.Drawing.Size(81, 21);
            this.txtNumeroECF.TabIndex = 4;
            this.txtNumeroECF.Text = "1";
            this.txtNumeroECF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroECF.ValorInteiro = 0;
            // 
            // txtNumeroCOO
            // 
            this.txtNumeroCOO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroCOO.Location = new System.Drawing.Point(253, 23);
            this.txtNumeroCOO.MaxLength = 6;
            this.txtNumeroCOO.Name = "txtNumeroCOO";
            this.txtNumeroCOO.Size = new System.Drawing.Size(110, 21);
            this.txtNumeroCOO.TabIndex = 5;
            this.txtNumeroCOO.Text = "0";
            this.txtNumeroCOO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroCOO.ValorInteiro = 0;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.Transparent;
            this.btnSalvar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalvar.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSalvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSalvar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(161, 254);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(130, 31);
            this.btnSalvar.TabIndex = 226;
            this.btnSalvar.Text = "   Confirmar [ F7 ]";
            this.btnSalvar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // NFeChaveAcesso
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NFeChaveAcesso.DefaultCellStyle = dataGridViewCellStyle6;
            this.NFeChaveAcesso.HeaderText = "Chave de acesso";
            this.NFeChaveAcesso.Name = "NFeChaveAcesso";
            this.NFeChaveAcesso.ReadOnly = true;
            this.NFeChaveAcesso.Width = 380;
            // 
            // CTeChaveAcesso
            // 
            this.CTeChaveAcesso.HeaderText = "Chave de acesso";
            this.CTeChaveAcesso.Name = "CTeChaveAcesso";
            this.CTeChaveAcesso.ReadOnly = true;
            this.CTeChaveAcesso.Width = 380;
            // 
            // FrmFinalidadesExtras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 291);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.tabPrincipal);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmFinalidadesExtras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devolução / Retorno / NF-e Complementar";
            this.Load += new System.EventHandler(this.FrmFinalidadesExtras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFinalidadesExtras_KeyDown);
            this.tabPrincipal.ResumeLayout(false);
            this.tabNFe.ResumeLayout(false);
            this.tabNFe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFe)).EndInit();
            this.tabCTe.ResumeLayout(false);
            this.tabCTe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCTe)).EndInit();
            this.tabCupomFiscal.ResumeLayout(false);
            this.tabCupomFiscal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCupomFiscal)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
