namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoClientes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoClientes));
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarCliente = new System.Windows.Forms.Button();
            this.btnNovoCliente = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridClientes = new System.Windows.Forms.DataGridView();
            this.txtFiltro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.threadCarregarClientes = new System.ComponentModel.BackgroundWorker();
            this.btnExcluirCliente = new System.Windows.Forms.Button();
            this.ClienteID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteNomeRazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteFantasiaApelido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteCPFCNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteFonePrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteEndereco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClienteSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(850, 25);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 354;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarCliente
            // 
            this.btnAlterarCliente.Enabled = false;
            this.btnAlterarCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarCliente.Image")));
            this.btnAlterarCliente.Location = new System.Drawing.Point(144, 430);
            this.btnAlterarCliente.Name = "btnAlterarCliente";
            this.btnAlterarCliente.Size = new System.Drawing.Size(139, 35);
            this.btnAlterarCliente.TabIndex = 352;
            this.btnAlterarCliente.Text = "  Alterar Cliente [ F3 ]";
            this.btnAlterarCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarCliente.UseVisualStyleBackColor = true;
            this.btnAlterarCliente.Click += new System.EventHandler(this.btnAlterarCliente_Click);
            // 
            // btnNovoCliente
            // 
            this.btnNovoCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovoCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnNovoCliente.Image")));
            this.btnNovoCliente.Location = new System.Drawing.Point(8, 430);
            this.btnNovoCliente.Name = "btnNovoCliente";
            this.btnNovoCliente.Size = new System.Drawing.Size(130, 35);
            this.btnNovoCliente.TabIndex = 351;
            this.btnNovoCliente.Text = "  Novo Cliente [ F2 ]";
            this.btnNovoCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovoCliente.UseVisualStyleBackColor = true;
            this.btnNovoCliente.Click += new System.EventHandler(this.btnNovoCliente_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 43);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(963, 17);
            this.lblResultadosEncontrado.TabIndex = 350;
            this.lblResultadosEncontrado.Text = "CLIENTES CADASTRADOS!";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 348;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridClientes
            // 
            this.gridClientes.AllowUserToAddRows = false;
            this.gridClientes.AllowUserToDeleteRows = false;
            this.gridClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClienteID,
            this.ClienteNomeRazaoSocial,
            this.ClienteFantasiaApelido,
            this.ClienteCPFCNPJ,
            this.ClienteFonePrincipal,
            this.ClienteEndereco,
            this.Cidade,
            this.ClienteSituacao});
            this.gridClientes.Location = new System.Drawing.Point(8, 58);
            this.gridClientes.Name = "gridClientes";
            this.gridClientes.ReadOnly = true;
            this.gridClientes.RowHeadersWidth = 5;
            this.gridClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridClientes.Size = new System.Drawing.Size(963, 367);
            this.gridClientes.TabIndex = 1;
            this.gridClientes.DoubleClick += new System.EventHandler(this.gridClientes_DoubleClick);
            this.gridClientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridClientes_KeyDown);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(8, 20);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(836, 21);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // threadCarregarClientes
            // 
            this.threadCarregarClientes.WorkerReportsProgress = true;
            this.threadCarregarClientes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadCarregarClientes_DoWork);
            this.threadCarregarClientes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadCarregarClientes_RunWorkerCompleted);
            // 
            // btnExcluirCliente
            // 
            this.btnExcluirCliente.Enabled = false;
            this.btnExcluirCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirCliente.Image")));
            this.btnExcluirCliente.Location = new System.Drawing.Point(289, 430);
            this.btnExcluirCliente.Name = "btnExcluirCliente";
            this.btnExcluirCliente.Size = new System.Drawing.Size(139, 35);
            this.btnExcluirCliente.TabIndex = 355;
            this.btnExcluirCliente.Text = "  Excluir Cliente [ F4 ]";
            this.btnExcluirCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirCliente.UseVisualStyleBackColor = true;
            this.btnExcluirCliente.Click += new System.EventHandler(this.btnExcluirCliente_Click);
            // 
            // ClienteID
            // 
            this.ClienteID.DataPropertyName = "ClienteID";
            this.ClienteID.HeaderText = "Código";
            this.ClienteID.Name = "ClienteID";
            this.ClienteID.ReadOnly = true;
            this.ClienteID.Visible = false;
            // 
            // ClienteNomeRazaoSocial
            // 
            this.ClienteNomeRazaoSocial.DataPropertyName = "ClienteNomeRazaoSocial";
            this.ClienteNomeRazaoSocial.HeaderText = "Nome / Razão social";
            this.ClienteNomeRazaoSocial.Name = "ClienteNomeRazaoSocial";
            this.ClienteNomeRazaoSocial.ReadOnly = true;
            this.ClienteNomeRazaoSocial.Width = 280;
            // 
            // ClienteFantasiaApelido
            // 
            this.ClienteFantasiaApelido.DataPropertyName = "ClienteFantasiaApelido";
            this.ClienteFantasiaApelido.HeaderText = "Nome fantasia / Apelido";
            this.ClienteFantasiaApelido.Name = "ClienteFantasiaApelido";
            this.ClienteFantasiaApelido.ReadOnly = true;
            this.ClienteFantasiaApelido.Width = 200;
            // 
            // ClienteCPFCNPJ
            // 
            this.ClienteCPFCNPJ.DataPropertyName = "ClienteCPFCNPJ";
            this.ClienteCPFCNPJ.HeaderText = "CPF/CNPJ";
            this.ClienteCPFCNPJ.Name = "ClienteCPFCNPJ";
            this.ClienteCPFCNPJ.ReadOnly = true;
            this.ClienteCPFCNPJ.Width = 120;
            // 
            // ClienteFonePrincipal
            // 
            this.ClienteFonePrincipal.DataPropertyName = "ClienteFonePrincipal";
            this.ClienteFonePrincipal.HeaderText = "Fone Principal";
            this.ClienteFonePrincipal.Name = "ClienteFonePrincipal";
            this.ClienteFonePrincipal.ReadOnly = true;
            this.ClienteFonePrincipal.Width = 110;
            // 
            // ClienteEndereco
            // 
            this.ClienteEndereco.DataPropertyName = "ClienteEndereco";
            this.ClienteEndereco.HeaderText = "Endereço";
            this.ClienteEndereco.Name = "ClienteEndereco";
            this.ClienteEndereco.ReadOnly = true;
            this.ClienteEndereco.Width = 200;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "Cidade";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.ReadOnly = true;
            this.Cidade.Width = 220;
            // 
            // ClienteSituacao
            // 
            this.ClienteSituacao.DataPropertyName = "ClienteSituacao";
            this.ClienteSituacao.HeaderText = "ClienteSituacao";
            this.ClienteSituacao.Name = "ClienteSituacao";
            this.ClienteSituacao.ReadOnly = true;
            this.ClienteSituacao.Visible = false;
            // 
            // FrmGerenciamentoClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(978, 469);
            this.Controls.Add(this.btnExcluirCliente);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarCliente);
            this.Controls.Add(this.btnNovoCliente);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridClientes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoClientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de clientes";
            this.Load += new System.EventHandler(this.FrmGerencimentoClientes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerencimentoClientes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridClientes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bs;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarCliente;
        public System.Windows.Forms.Button btnNovoCliente;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridClientes;
        private Componentes.TextBoxNorriVio txtFiltro;
        private MelviRo.Classes.clientesControl _objClientesControl = new MelviRo.Classes.clientesControl();
        private System.Data.DataTable dtClientes = new System.Data.DataTable();
        private bool _pesquisaExterna = false;
        public int _clienteID = 0;
        public string _clienteNome = string.Empty;
        private System.ComponentModel.BackgroundWorker threadCarregarClientes;
        public System.Windows.Forms.Button btnExcluirCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteNomeRazaoSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteFantasiaApelido;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteCPFCNPJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteFonePrincipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteEndereco;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClienteSituacao;
    }
}
