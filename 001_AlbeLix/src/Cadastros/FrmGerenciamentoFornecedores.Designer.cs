namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoFornecedores
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoFornecedores));
            this.gridFornecedores = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.btnNovoFornecedor = new System.Windows.Forms.Button();
            this.btnAlterarFornecedor = new System.Windows.Forms.Button();
            this.btnExcluirFornecedor = new System.Windows.Forms.Button();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.threadCarregarFornecedores = new System.ComponentModel.BackgroundWorker();
            this.txtFiltro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.FornecedorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorNomeRazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorFantasiaApelido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorCPFCNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorFonePrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorEndereco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FornecedorSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridFornecedores)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFornecedores
            // 
            this.gridFornecedores.AllowUserToAddRows = false;
            this.gridFornecedores.AllowUserToDeleteRows = false;
            this.gridFornecedores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFornecedores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FornecedorID,
            this.FornecedorNomeRazaoSocial,
            this.FornecedorFantasiaApelido,
            this.FornecedorCPFCNPJ,
            this.FornecedorFonePrincipal,
            this.FornecedorEndereco,
            this.Cidade,
            this.FornecedorSituacao});
            this.gridFornecedores.Location = new System.Drawing.Point(8, 60);
            this.gridFornecedores.Name = "gridFornecedores";
            this.gridFornecedores.ReadOnly = true;
            this.gridFornecedores.RowHeadersWidth = 20;
            this.gridFornecedores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFornecedores.Size = new System.Drawing.Size(963, 367);
            this.gridFornecedores.TabIndex = 1;
            this.gridFornecedores.DoubleClick += new System.EventHandler(this.gridFornecedores_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 45);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(963, 17);
            this.lblResultadosEncontrado.TabIndex = 192;
            this.lblResultadosEncontrado.Text = "FORNECEDORES CADASTRADOS!";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNovoFornecedor
            // 
            this.btnNovoFornecedor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovoFornecedor.Image = ((System.Drawing.Image)(resources.GetObject("btnNovoFornecedor.Image")));
            this.btnNovoFornecedor.Location = new System.Drawing.Point(8, 432);
            this.btnNovoFornecedor.Name = "btnNovoFornecedor";
            this.btnNovoFornecedor.Size = new System.Drawing.Size(153, 35);
            this.btnNovoFornecedor.TabIndex = 343;
            this.btnNovoFornecedor.Text = "  Novo Fornecedor [ F2 ]";
            this.btnNovoFornecedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovoFornecedor.UseVisualStyleBackColor = true;
            this.btnNovoFornecedor.Click += new System.EventHandler(this.btnNovoFornecedor_Click);
            // 
            // btnAlterarFornecedor
            // 
            this.btnAlterarFornecedor.Enabled = false;
            this.btnAlterarFornecedor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarFornecedor.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarFornecedor.Image")));
            this.btnAlterarFornecedor.Location = new System.Drawing.Point(172, 432);
            this.btnAlterarFornecedor.Name = "btnAlterarFornecedor";
            this.btnAlterarFornecedor.Size = new System.Drawing.Size(160, 35);
            this.btnAlterarFornecedor.TabIndex = 344;
            this.btnAlterarFornecedor.Text = "  Alterar Fornecedor [ F3 ]";
            this.btnAlterarFornecedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarFornecedor.UseVisualStyleBackColor = true;
            this.btnAlterarFornecedor.Click += new System.EventHandler(this.btnAlterarFornecedor_Click);
            // 
            // btnExcluirFornecedor
            // 
            this.btnExcluirFornecedor.Enabled = false;
            this.btnExcluirFornecedor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirFornecedor.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirFornecedor.Image")));
            this.btnExcluirFornecedor.Location = new System.Drawing.Point(338, 432);
            this.btnExcluirFornecedor.Name = "btnExcluirFornecedor";
            this.btnExcluirFornecedor.Size = new System.Drawing.Size(159, 35);
            this.btnExcluirFornecedor.TabIndex = 345;
            this.btnExcluirFornecedor.Text = "  Excluir Fornecedor [ F4 ]";
            this.btnExcluirFornecedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirFornecedor.UseVisualStyleBackColor = true;
            this.btnExcluirFornecedor.Click += new System.EventHandler(this.btnExcluirFornecedor_Click);
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(850, 27);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 346;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // threadCarregarFornecedores
            // 
            this.threadCarregarFornecedores.WorkerReportsProgress = true;
            this.threadCarregarFornecedores.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadCarregarFornecedores_DoWork);
            this.threadCarregarFornecedores.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadCarregarFornecedores_RunWorkerCompleted);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(8, 21);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(836, 21);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // FornecedorID
            // 
            this.FornecedorID.DataPropertyName = "FornecedorID";
            this.FornecedorID.HeaderText = "FornecedorID";
            this.FornecedorID.Name = "FornecedorID";
            this.FornecedorID.ReadOnly = true;
            this.FornecedorID.Visible = false;
            // 
            // FornecedorNomeRazaoSocial
            // 
            this.FornecedorNomeRazaoSocial.DataPropertyName = "FornecedorNomeRazaoSocial";
            this.FornecedorNomeRazaoSocial.HeaderText = "Nome / Razão Social";
            this.FornecedorNomeRazaoSocial.Name = "FornecedorNomeRazaoSocial";
            this.FornecedorNomeRazaoSocial.ReadOnly = true;
            this.FornecedorNomeRazaoSocial.Width = 280;
            // 
            // FornecedorFantasiaApelido
            // 
            this.FornecedorFantasiaApelido.DataPropertyName = "FornecedorFantasiaApelido";
            this.FornecedorFantasiaApelido.HeaderText = "Nome Fantasia / Apelido";
            this.FornecedorFantasiaApelido.Name = "FornecedorFantasiaApelido";
            this.FornecedorFantasiaApelido.ReadOnly = true;
            this.FornecedorFantasiaApelido.Width = 200;
            // 
            // FornecedorCPFCNPJ
            // 
            this.FornecedorCPFCNPJ.DataPropertyName = "FornecedorCPFCNPJ";
            this.FornecedorCPFCNPJ.HeaderText = "CPF/CNPJ";
            this.FornecedorCPFCNPJ.Name = "FornecedorCPFCNPJ";
            this.FornecedorCPFCNPJ.ReadOnly = true;
            this.FornecedorCPFCNPJ.Width = 120;
            // 
            // FornecedorFonePrincipal
            // 
            this.FornecedorFonePrincipal.DataPropertyName = "FornecedorFonePrincipal";
            this.FornecedorFonePrincipal.HeaderText = "Fone Principal";
            this.FornecedorFonePrincipal.Name = "FornecedorFonePrincipal";
            this.FornecedorFonePrincipal.ReadOnly = true;
            this.FornecedorFonePrincipal.Width = 110;
            // 
            // FornecedorEndereco
            // 
            this.FornecedorEndereco.DataPropertyName = "FornecedorEndereco";
            this.FornecedorEndereco.HeaderText = "Endereço";
            this.FornecedorEndereco.Name = "FornecedorEndereco";
            this.FornecedorEndereco.ReadOnly = true;
            this.FornecedorEndereco.Width = 200;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "Cidade";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.ReadOnly = true;
            this.Cidade.Width = 220;
            // 
            // FornecedorSituacao
            // 
            this.FornecedorSituacao.DataPropertyName = "FornecedorSituacao";
            this.FornecedorSituacao.HeaderText = "FornecedorSituacao";
            this.FornecedorSituacao.Name = "FornecedorSituacao";
            this.FornecedorSituacao.ReadOnly = true;
            this.FornecedorSituacao.Visible = false;
            // 
            // FrmGerenciamentoFornecedores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(979, 474);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnExcluirFornecedor);
            this.Controls.Add(this.btnAlterarFornecedor);
            this.Controls.Add(this.btnNovoFornecedor);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridFornecedores);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoFornecedores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de Fornecedores";
            this.Load += new System.EventHandler(this.FrmGerenciamentoFornecedores_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoFornecedores_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridFornecedores)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gridFornecedores;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        public System.Windows.Forms.Button btnNovoFornecedor;
        public System.Windows.Forms.Button btnAlterarFornecedor;
        public System.Windows.Forms.Button btnExcluirFornecedor;
        private System.Windows.Forms.Label lblNovaBusca;
        private AlbeLix.Componentes.TextBoxNorriVio txtFiltro;
        private System.ComponentModel.BackgroundWorker threadCarregarFornecedores;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorNomeRazaoSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorFantasiaApelido;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorCPFCNPJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorFonePrincipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorEndereco;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn FornecedorSituacao;
    }
}
