/*
 * Lists the users returned by usuariosControl in a read-only grid and narrows them by name or
 * login as the user types. It opens FrmUsuario to create a user or to edit the selected one. The
 * DataTable is wrapped in the BindingSource bs, which the grid and the search filter share, and
 * each reload replaces bs. The record with code 1 cannot be edited. The edit button's enabled
 * state is set only when the list loads. In external-search mode, a double-click on a row does
 * nothing.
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
    public class FrmGerenciamentoUsuarios : Form
    {
        #region CONTROLES
        /// <summary>
        /// A new instance is created on each reload. The filter handler assumes Load has already
        /// created it, and otherwise the exception it raises is ignored.
        /// </summary>
        private BindingSource bs;
        private AlbeLix.Componentes.TextBoxNorriVio txtConteudoBuscar;
        private Label lblNovaBusca;
        public Button btnAlterarUsuario;
        public Button btnNovoUsuario;
        private Label lblResultadosEncontrado;
        private Label label1;
        private DataGridView gridUsuarios;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Nome;
        private DataGridViewTextBoxColumn UltimoAcesso;
        private DataGridViewTextBoxColumn Usuario;
        private IContainer components = null;
        #endregion
        #region ATRIBUTOS PRIVADOS
        /// <summary>
        /// Supplies the DataTable for the grid. Its columns must match the DataPropertyName values
        /// Codigo, Nome, UltimoAcesso and Usuario.
        /// </summary>
        private usuariosControl _objUsuariosControl = new usuariosControl();
        /// <summary>
        /// When true, the double-click handler does not open the edit form.
        /// </summary>
        private bool _pesquisaExterna = false;
        #endregion
        #region CONSTRUTOR
        /// <summary>
        /// InitializeComponent has to run before the icon and mode are set.
        /// </summary>
        public FrmGerenciamentoUsuarios(bool paramPesquisaExterna)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.play_favicon;
            _pesquisaExterna = paramPesquisaExterna;
        }
        #endregion
        #region EVENTOS
        /// <summary>
        /// Evento do clique no botão "Novo usuário".
        /// </summary>
        private void btnNovoUsuario_Click(object sender, EventArgs e)
        {
            FrmUsuario _frmUsuario = new FrmUsuario();
            _frmUsuario.ShowInTaskbar = false;
            _frmUsuario.Text = "Novo usuário";
            _frmUsuario.ShowDialog();
            _frmUsuario.Dispose();
            // The grid is refreshed only if the child form confirmed a change.
            if (_frmUsuario._confirmouOperacao) CarregarUsuarios();
            txtConteudoBuscar.Focus();
        }
        /// <summary>
        /// Carrega os usuários cadastrados no gridview.
        /// </summary>
        void CarregarUsuarios()
        {
            DataTable _dtbUsuarios = _objUsuariosControl.PesquisarUsuariosDataSource();
            bs = new BindingSource();
            bs.DataSource = _dtbUsuarios;
            gridUsuarios.DataSource = bs;
            // The grid cannot add rows, so the count matches the records. For example, 5 users
            // give "5 USUÁRIOS ENCONTRADOS".
            lblResultadosEncontrado.Text = gridUsuarios.Rows.Count.ToString() + " USUÁRIOS ENCONTRADOS";
            // Editing needs at least one row. The state is not recomputed when the filter changes.
            btnAlterarUsuario.Enabled = (gridUsuarios.Rows.Count > 0);
        }
        /// <summary>
        /// Evento executado no carregamento do form.
        /// </summary>
        private void FrmGerenciamentoUsuarios_Load(object sender, EventArgs e)
        {
            CarregarUsuarios();
        }
        /// <summary>
        /// Evento de mudança de conteudo a buscar.
        /// </summary>
        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The same text is matched against both name and login, with single quotes
                // doubled. For example, typing ana gives "Nome LIKE '%ana%' OR Usuario LIKE
                // '%ana%'". Exceptions from the expression are swallowed.
                bs.Filter = string.Format("Nome LIKE '%{0}%' OR Usuario LIKE '%{0}%'", txtConteudoBuscar.Text.Replace("'", "''"));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Evento de tecla de atalho.
        /// </summary>
        private void FrmGerenciamentoUsuarios_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes these keys here from any control. F3 runs only while the edit
            // button is enabled.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F5)
            {
                txtConteudoBuscar.Clear();
                txtConteudoBuscar.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                btnNovoUsuario_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarUsuario.Enabled)
            {
                btnAlterarUsuario_Click(sender, e);
            }
        }
        /// <summary>
        /// Evento de pressionamento de teclas do text box de busca do nome ou login.
        /// </summary>
        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down or Enter moves focus to the grid. SuppressKeyPress keeps the text box from also
            // processing the key.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                gridUsuarios.Focus();
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Evento do botão "Alterar usuário".
        /// </summary>
        private void btnAlterarUsuario_Click(object sender, EventArgs e)
        {
            // Called from the button, F3 and double-click, so it returns early when no row is
            // current.
            if (gridUsuarios.CurrentRow == null) return;
            // Code 1 is refused with a message, and focus goes back to the search box.
            if (Convert.ToInt32(gridUsuarios.Rows[gridUsuarios.CurrentRow.Index].Cells["Codigo"].Value).Equals(1))
            {
                MessageBox.Show("Usuário padrão do sistema, não será possivel alterá-lo!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtConteudoBuscar.Focus();
            }
            else
            {
                FrmUsuario _frmUsuario = new FrmUsuario();
                _frmUsuario.ShowInTaskbar = false;
                _frmUsuario._usuarioID = Convert.ToInt32(gridUsuarios.Rows[gridUsuarios.CurrentRow.Index].Cells["Codigo"].Value);
                _frmUsuario.Text = "Alterando usuário";
                _frmUsuario.ShowDialog();
                _frmUsuario.Dispose();
                // The list is reloaded only when FrmUsuario reports a confirmed operation.
                if (_frmUsuario._confirmouOperacao) CarregarUsuarios();
            }
        }
        #endregion
        #region DUPLO CLIQUE DO GRIDVIEW
        private void gridUsuarios_DoubleClick(object sender, EventArgs e)
        {
            // Requires rows, an enabled edit button and normal mode. In picker mode, a
            // double-click has no effect.
            if (gridUsuarios.Rows.Count > 0 && btnAlterarUsuario.Enabled && _pesquisaExterna.Equals(false))
            {
                btnAlterarUsuario_Click(sender, e);
            }
        }
        #endregion
        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires their events. The Codigo column is centred through
        /// dataGridViewCellStyle1, and KeyPreview lets the form's KeyDown receive shortcuts first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGerenciamentoUsuarios));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblNovaBusca = new Label();
            this.btnAlterarUsuario = new Button();
            this.btnNovoUsuario = new Button();
            this.lblResultadosEncontrado = new Label();
            this.label1 = new Label();
            this.gridUsuarios = new DataGridView();
            this.Codigo = new DataGridViewTextBoxColumn();
            this.Nome = new DataGridViewTextBoxColumn();
            this.UltimoAcesso = new DataGridViewTextBoxColumn();
            this.Usuario = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.gridUsuarios)).BeginInit();
            this.SuspendLayout();
            // txtConteudoBuscar
            this.txtConteudoBuscar.BorderStyle = BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new Point(6, 21);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new Size(616, 21);
            this.txtConteudoBuscar.TabIndex = 355;
            this.txtConteudoBuscar.TextChanged += new EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // lblNovaBusca
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = Color.Transparent;
            this.lblNovaBusca.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = Color.Blue;
            this.lblNovaBusca.Location = new Point(628, 25);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new Size(101, 11);
            this.lblNovaBusca.TabIndex = 361;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // btnAlterarUsuario
            this.btnAlterarUsuario.Enabled = false;
            this.btnAlterarUsuario.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarUsuario.Image = ((Image)(resources.GetObject("btnAlterarUsuario.Image")));
            this.btnAlterarUsuario.Location = new Point(170, 308);
            this.btnAlterarUsuario.Name = "btnAlterarUsuario";
            this.btnAlterarUsuario.Size = new Size(160, 35);
            this.btnAlterarUsuario.TabIndex = 360;
            this.btnAlterarUsuario.Text = "  Alterar Usuário [ F3 ]";
            this.btnAlterarUsuario.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAlterarUsuario.UseVisualStyleBackColor = true;
            this.btnAlterarUsuario.Click += new EventHandler(this.btnAlterarUsuario_Click);
            // btnNovoUsuario
            this.btnNovoUsuario.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNovoUsuario.Image = ((Image)(resources.GetObject("btnNovoUsuario.Image")));
            this.btnNovoUsuario.Location = new Point(6, 308);
            this.btnNovoUsuario.Name = "btnNovoUsuario";
            this.btnNovoUsuario.Size = new Size(153, 35);
            this.btnNovoUsuario.TabIndex = 359;
            this.btnNovoUsuario.Text = "  Novo usuário [ F2 ]";
            this.btnNovoUsuario.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNovoUsuario.UseVisualStyleBackColor = true;
            this.btnNovoUsuario.Click += new EventHandler(this.btnNovoUsuario_Click);
            // lblResultadosEncontrado
            this.lblResultadosEncontrado.BackColor = Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new Font("Tahoma", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new Point(6, 45);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new Size(723, 17);
            this.lblResultadosEncontrado.TabIndex = 358;
            this.lblResultadosEncontrado.Text = "USUÁRIOS CADASTRADOS";
            this.lblResultadosEncontrado.TextAlign = ContentAlignment.MiddleLeft;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 13);
            this.label1.TabIndex = 357;
            this.label1.Text = "Conteúdo a buscar";
            // gridUsuarios
            this.gridUsuarios.AllowUserToAddRows = false;
            this.gridUsuarios.AllowUserToDeleteRows = false;
            this.gridUsuarios.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUsuarios.Columns.AddRange(new DataGridViewColumn[] {
            this.Codigo,
            this.Nome,
            this.UltimoAcesso,
            this.Usuario});
            this.gridUsuarios.Location = new Point(6, 60);
            this.gridUsuarios.Name = "gridUsuarios";
            this.gridUsuarios.ReadOnly = true;
            this.gridUsuarios.RowHeadersWidth = 20;
            this.gridUsuarios.RowTemplate.Height = 20;
            this.gridUsuarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridUsuarios.Size = new Size(723, 242);
            this.gridUsuarios.TabIndex = 356;
            this.gridUsuarios.DoubleClick += new EventHandler(this.gridUsuarios_DoubleClick);
            // Codigo
            this.Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Codigo.DefaultCellStyle = dataGridViewCellStyle1;
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 60;
            // Nome
            this.Nome.DataPropertyName = "Nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.Width = 300;
            // UltimoAcesso
            this.UltimoAcesso.DataPropertyName = "UltimoAcesso";
            this.UltimoAcesso.HeaderText = "Ultimo acesso";
            this.UltimoAcesso.Name = "UltimoAcesso";
            this.UltimoAcesso.ReadOnly = true;
            this.UltimoAcesso.Width = 120;
            // Usuario
            this.Usuario.DataPropertyName = "Usuario";
            this.Usuario.HeaderText = "Usuário";
            this.Usuario.Name = "Usuario";
            this.Usuario.ReadOnly = true;
            this.Usuario.Width = 200;
            // FrmGerenciamentoUsuarios
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(735, 346);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarUsuario);
            this.Controls.Add(this.btnNovoUsuario);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridUsuarios);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoUsuarios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de usuários";
            this.Load += new EventHandler(this.FrmGerenciamentoUsuarios_Load);
            this.KeyDown += new KeyEventHandler(this.FrmGerenciamentoUsuarios_KeyDown);
            ((ISupportInitialize)(this.gridUsuarios)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
