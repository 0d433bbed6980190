/*
 * Lists the units of measure returned by the control object in a read-only grid, narrows the list
 * by description as the user types, and opens FrmUnidadeMedida to create or change a unit or asks
 * before deleting one. Data goes from PesquisarUnidadesDataSource into a DataTable that is wrapped
 * by the BindingSource bs, which the grid and the search filter share. Each reload builds a new bs
 * without a filter, so the rows are not filtered again until the search text changes. In
 * external-search mode, double-clicking a row or pressing Enter on it stores that row's code and
 * description in the public properties and closes the form. The caller then reads those
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelviRo.Classes;


namespace AlbeLix.Cadastros
{
    public class FrmGerenciamentoUnidadesMedidas : Form
    {
        #region CONTROLES
        /// <summary>
        /// Replaced on each reload. If it is still null when the text changes, the filter
        /// assignment throws inside the try and the exception is ignored.
        /// </summary>
        private BindingSource bs;
        private AlbeLix.Componentes.TextBoxNorriVio txtConteudoBuscar;
        private Label lblNovaBusca;
        public Button btnAlterarUnidadeMedida;
        public Button btnNovaUnidadeMedida;
        private Label lblResultadosEncontrado;
        private Label label1;
        private DataGridView gridUnidades;
        private DataGridViewTextBoxColumn UnidadeID;
        private DataGridViewTextBoxColumn UnidadeDescricao;
        public Button btnExcluirUnidade;
        private IContainer components = null;
        #endregion
        #region ATRIBUTOS PRIVADOS
        private unidadesMedidasControl _objUnidadesControl = new unidadesMedidasControl();
        /// <summary>
        /// When true, picking a row returns it to the caller instead of opening the edit form.
        /// </summary>
        private bool _pesquisaExterna = false;
        #endregion
        #region PROPRIEDADES PUBLICAS
        /// <summary>
        /// Set only in external-search mode when a row is picked. Otherwise it keeps the int
        /// default of 0, and the description stays null.
        /// </summary>
        public int _unidadeID { get; set; }
        public string _unidadeDescricao { get; set; }
        #endregion
        #region CONSTRUTOR
        /// <summary>
        /// paramPesquisaExterna switches between picker mode (true) and normal management (false).
        /// InitializeComponent must run before the icon is set, because the designer builds the
        /// form's controls.
        /// </summary>
        public FrmGerenciamentoUnidadesMedidas(bool paramPesquisaExterna)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.play_favicon;
            _pesquisaExterna = paramPesquisaExterna;
        }
        #endregion
        #region EVENTOS
        /// <summary>
        /// Evento do clique no botão "Nova unidade".
        /// </summary>
        private void btnNovaUnidadeMedida_Click(object sender, EventArgs e)
        {
            FrmUnidadeMedida _frmUnidadeMedida = new FrmUnidadeMedida();
            _frmUnidadeMedida.ShowInTaskbar = false;
            _frmUnidadeMedida.Text = "Nova unidade de medida";
            _frmUnidadeMedida.ShowDialog();
            _frmUnidadeMedida.Dispose();
            // Reloads only when the child form reports that it saved something, so cancelling
            // skips a new query.
            if (_frmUnidadeMedida._executouOperacao) CarregarUnidadesMedidas();
            txtConteudoBuscar.Focus();
        }
        /// <summary>
        /// Carrega as unidades de medidas cadastradas no gridview.
        /// </summary>
        void CarregarUnidadesMedidas()
        {
            DataTable _dtbUnidades = _objUnidadesControl.PesquisarUnidadesDataSource();
            bs = new BindingSource();
            bs.DataSource = _dtbUnidades;
            gridUnidades.DataSource = bs;
            // AllowUserToAddRows is false, so no blank new row is counted. For example, three
            // records give "3 UNIDADES DE MEDIDAS ENCONTRADAS!".
            lblResultadosEncontrado.Text = gridUnidades.Rows.Count.ToString() + " UNIDADES DE MEDIDAS ENCONTRADAS!";
            // Editing and deleting read the current row, so both buttons are disabled when the
            // list is empty.
            btnAlterarUnidadeMedida.Enabled = btnExcluirUnidade.Enabled = (gridUnidades.Rows.Count > 0);
        }
        /// <summary>
        /// Evento executado no carregamento do form.
        /// </summary>
        private void FrmGerenciamentoUnidadesMedidas_Load(object sender, EventArgs e)
        {
            CarregarUnidadesMedidas();
        }
        /// <summary>
        /// Evento de pressionamento de teclas do text box de busca da descrição.
        /// </summary>
        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down or Enter moves focus into the grid. Setting SuppressKeyPress stops the text box
            // from also handling the key.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                gridUnidades.Focus();
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Evento de tecla de atalho.
        /// </summary>
        private void FrmGerenciamentoUnidadesMedidas_KeyDown(object sender, KeyEventArgs e)
        {
            // These shortcuts work from any control because KeyPreview is true. F3 and F4 check
            // Enabled so they cannot act on an empty list.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F5)
            {
                txtConteudoBuscar.Clear();
                txtConteudoBuscar.Focus();
            }
            else if (e.KeyCode == Keys.F2)
                btnNovaUnidadeMedida_Click(sender, e);
            else if (e.KeyCode == Keys.F3 && btnAlterarUnidadeMedida.Enabled)
                btnAlterarUnidadeMedida_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirUnidade.Enabled)
                btnExcluirUnidade_Click(sender, e);
        }
        /// <summary>
        /// Evento do botão alterar unidade.
        /// </summary>
        private void btnAlterarUnidadeMedida_Click(object sender, EventArgs e)
        {
            FrmUnidadeMedida _frmUnidadeMedida = new FrmUnidadeMedida();
            _frmUnidadeMedida.ShowInTaskbar = false;
            // Reads the code of the current row. The button is enabled only when rows exist, which
            // lets this line assume a row is selected.
            _frmUnidadeMedida._unidadeID = Convert.ToInt32(gridUnidades.Rows[gridUnidades.CurrentRow.Index].Cells["UnidadeID"].Value);
            _frmUnidadeMedida.Text = "Alterando unidade de medida";
            _frmUnidadeMedida.ShowDialog();
            _frmUnidadeMedida.Dispose();
            if (_frmUnidadeMedida._executouOperacao) CarregarUnidadesMedidas();
            txtConteudoBuscar.Focus();
        }
        #endregion
        #region DUPLO CLIQUE DO GRID
        private void gridUnidades_DoubleClick(object sender, EventArgs e)
        {
            // An empty grid ignores the double-click, so CurrentRow is never read without rows.
            if (gridUnidades.Rows.Count > 0)
            {
                if (_pesquisaExterna.Equals(false))
                {
                    btnAlterarUnidadeMedida_Click(sender, e);
                }
                else
                {
                    // Picker mode copies the selected row into the public properties before Close,
                    // so the caller can read them after the dialog returns.
                    _unidadeID = Convert.ToInt32(gridUnidades.Rows[gridUnidades.CurrentRow.Index].Cells["UnidadeID"].Value);
                    _unidadeDescricao = gridUnidades.Rows[gridUnidades.CurrentRow.Index].Cells["UnidadeDescricao"].Value.ToString();
                    Close();
                }
            }
        }
       
        #endregion
        #region TEXT CHANGED DO CONTEUDO A BUSCAR
        /// <summary>
        /// Evento de mudança de conteudo a buscar.
        /// </summary>
        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled so the typed text stays inside the LIKE string
                // literal. For example, typing kg gives "UnidadeDescricao LIKE '%kg%'", and typing
                // a'b gives '%a''b%'. Any exception, such as one from special characters in the
                // expression, is swallowed.
                bs.Filter = string.Format("UnidadeDescricao LIKE '%{0}%'", txtConteudoBuscar.Text.Replace("'", "''"));
                // Checked again after filtering, because a filter can leave no visible rows.
                btnAlterarUnidadeMedida.Enabled = btnExcluirUnidade.Enabled = (gridUnidades.Rows.Count > 0);
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region EVENTOS
        /// <summary>
        /// Evento do botão excluir unidade.
        /// </summary>
        private void btnExcluirUnidade_Click(object sender, EventArgs e)
        {
            // Shows the description of the current row in the question, and only Yes deletes.
            if (MessageBox.Show(
                      "Deseja realmente excluir a unidade de medida '" +
                      gridUnidades.Rows[gridUnidades.CurrentRow.Index].Cells["UnidadeDescricao"].Value.ToString() +
                      "' selecionada?", "Pergunta do sistema",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                unidadesMedidasInfo _objInfoUnidade = new unidadesMedidasInfo();
                _objInfoUnidade.UnidadeID = Convert.ToInt32(
                    gridUnidades.Rows[gridUnidades.CurrentRow.Index].Cells["UnidadeID"].Value);
                // The list is reloaded only when Excluir returns true.
                if (this._objUnidadesControl.Excluir(_objInfoUnidade)) CarregarUnidadesMedidas();
                txtConteudoBuscar.Focus();
            }
        }
        /// <summary>
        /// Evento de pressionamento de tecla do grid.
        /// </summary>
        private void gridUnidades_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid acts like a double-click: it edits in normal mode and picks the
            // row in external mode.
            if (e.KeyCode == Keys.Return) gridUnidades_DoubleClick(sender, e);
        }
        #endregion
        #region DESIGNER
        /// <summary>
        /// Frees the designer's components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and wires the controls. Each column's DataPropertyName must match a DataTable
        /// column (UnidadeID, UnidadeDescricao), because the cell lookups by column name and the
        /// filter depend on those names. KeyPreview set here is what sends shortcut keys to the
        /// form's KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGerenciamentoUnidadesMedidas));
            this.lblNovaBusca = new Label();
            this.btnAlterarUnidadeMedida = new Button();
            this.btnNovaUnidadeMedida = new Button();
            this.lblResultadosEncontrado = new Label();
            this.label1 = new Label();
            this.gridUnidades = new DataGridView();
            this.UnidadeID = new DataGridViewTextBoxColumn();
            this.UnidadeDescricao = new DataGridViewTextBoxColumn();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            this.btnExcluirUnidade = new Button();
            ((ISupportInitialize)(this.gridUnidades)).BeginInit();
            this.SuspendLayout();
            // lblNovaBusca
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = Color.Transparent;
            this.lblNovaBusca.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = Color.Blue;
            this.lblNovaBusca.Location = new Point(447, 24);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new Size(101, 11);
            this.lblNovaBusca.TabIndex = 375;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // btnAlterarUnidadeMedida
            this.btnAlterarUnidadeMedida.Enabled = false;
            this.btnAlterarUnidadeMedida.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarUnidadeMedida.Image = ((Image)(resources.GetObject("btnAlterarUnidadeMedida.Image")));
            this.btnAlterarUnidadeMedida.Location = new Point(171, 307);
            this.btnAlterarUnidadeMedida.Name = "btnAlterarUnidadeMedida";
            this.btnAlterarUnidadeMedida.Size = new Size(160, 35);
            this.btnAlterarUnidadeMedida.TabIndex = 374;
            this.btnAlterarUnidadeMedida.Text = "  Alterar unidade [ F3 ]";
            this.btnAlterarUnidadeMedida.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAlterarUnidadeMedida.UseVisualStyleBackColor = true;
            this.btnAlterarUnidadeMedida.Click += new EventHandler(this.btnAlterarUnidadeMedida_Click);
            // btnNovaUnidadeMedida
            this.btnNovaUnidadeMedida.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaUnidadeMedida.Image = ((Image)(resources.GetObject("btnNovaUnidadeMedida.Image")));
            this.btnNovaUnidadeMedida.Location = new Point(7, 307);
            this.btnNovaUnidadeMedida.Name = "btnNovaUnidadeMedida";
            this.btnNovaUnidadeMedida.Size = new Size(153, 35);
            this.btnNovaUnidadeMedida.TabIndex = 373;
            this.btnNovaUnidadeMedida.Text = "  Nova unidade [ F2 ]";
            this.btnNovaUnidadeMedida.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNovaUnidadeMedida.UseVisualStyleBackColor = true;
            this.btnNovaUnidadeMedida.Click += new EventHandler(this.btnNovaUnidadeMedida_Click);
            // lblResultadosEncontrado
            this.lblResultadosEncontrado.BackColor = Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new Point(7, 44);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new Size(541, 17);
            this.lblResultadosEncontrado.TabIndex = 372;
            this.lblResultadosEncontrado.Text = "UNIDADES DE MEDIDAS CADASTRADAS";
            this.lblResultadosEncontrado.TextAlign = ContentAlignment.MiddleLeft;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 13);
            this.label1.TabIndex = 371;
            this.label1.Text = "Conteúdo a buscar";
            // gridUnidades
            this.gridUnidades.AllowUserToAddRows = false;
            this.gridUnidades.AllowUserToDeleteRows = false;
            this.gridUnidades.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUnidades.Columns.AddRange(new DataGridViewColumn[] {
            this.UnidadeID,
            this.UnidadeDescricao});
            this.gridUnidades.Location = new Point(7, 59);
            this.gridUnidades.Name = "gridUnidades";
            this.gridUnidades.ReadOnly = true;
            this.gridUnidades.RowHeadersWidth = 15;
            this.gridUnidades.RowTemplate.Height = 20;
            this.gridUnidades.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridUnidades.Size = new Size(541, 242);
            this.gridUnidades.TabIndex = 370;
            this.gridUnidades.DoubleClick += new EventHandler(this.gridUnidades_DoubleClick);
            this.gridUnidades.KeyDown += new KeyEventHandler(this.gridUnidades_KeyDown);
            // UnidadeID
            this.UnidadeID.DataPropertyName = "UnidadeID";
            this.UnidadeID.HeaderText = "Código";
            this.UnidadeID.Name = "UnidadeID";
            this.UnidadeID.ReadOnly = true;
            // UnidadeDescricao
            this.UnidadeDescricao.DataPropertyName = "UnidadeDescricao";
            this.UnidadeDescricao.HeaderText = "Descrição";
            this.UnidadeDescricao.Name = "UnidadeDescricao";
            this.UnidadeDescricao.ReadOnly = true;
            this.UnidadeDescricao.Width = 400;
            // txtConteudoBuscar
            this.txtConteudoBuscar.BorderStyle = BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new Point(7, 20);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new Size(434, 21);
            this.txtConteudoBuscar.TabIndex = 369;
            this.txtConteudoBuscar.TextChanged += new EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // btnExcluirUnidade
            this.btnExcluirUnidade.Enabled = false;
            this.btnExcluirUnidade.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirUnidade.Image = ((Image)(resources.GetObject("btnExcluirUnidade.Image")));
            this.btnExcluirUnidade.Location = new Point(337, 307);
            this.btnExcluirUnidade.Name = "btnExcluirUnidade";
            this.btnExcluirUnidade.Size = new Size(159, 35);
            this.btnExcluirUnidade.TabIndex = 376;
            this.btnExcluirUnidade.Text = "  Excluir unidade [ F4 ]";
            this.btnExcluirUnidade.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExcluirUnidade.UseVisualStyleBackColor = true;
            this.btnExcluirUnidade.Click += new EventHandler(this.btnExcluirUnidade_Click);
            // FrmGerenciamentoUnidadesMedidas
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(555, 347);
            this.Controls.Add(this.btnExcluirUnidade);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarUnidadeMedida);
            this.Controls.Add(this.btnNovaUnidadeMedida);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridUnidades);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoUnidadesMedidas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de unidade de medida";
            this.Load += new EventHandler(this.FrmGerenciamentoUnidadesMedidas_Load);
            this.KeyDown += new KeyEventHandler(this.FrmGerenciamentoUnidadesMedidas_KeyDown);
            ((ISupportInitialize)(this.gridUnidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
