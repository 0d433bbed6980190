namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoEmpresas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoEmpresas));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarEmpresa = new System.Windows.Forms.Button();
            this.btnNovaEmpresa = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridEmpresas = new System.Windows.Forms.DataGridView();
            this.threadBusca = new System.ComponentModel.BackgroundWorker();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeFantasia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InscricaoEstadual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegimeTributacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpresaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmpresas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(851, 28);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 354;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarEmpresa
            // 
            this.btnAlterarEmpresa.Enabled = false;
            this.btnAlterarEmpresa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarEmpresa.Image")));
            this.btnAlterarEmpresa.Location = new System.Drawing.Point(173, 433);
            this.btnAlterarEmpresa.Name = "btnAlterarEmpresa";
            this.btnAlterarEmpresa.Size = new System.Drawing.Size(160, 35);
            this.btnAlterarEmpresa.TabIndex = 352;
            this.btnAlterarEmpresa.Text = "  Alterar Empresa [ F3 ]";
            this.btnAlterarEmpresa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarEmpresa.UseVisualStyleBackColor = true;
            this.btnAlterarEmpresa.Click += new System.EventHandler(this.btnAlterarEmpresa_Click);
            // 
            // btnNovaEmpresa
            // 
            this.btnNovaEmpresa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaEmpresa.Image")));
            this.btnNovaEmpresa.Location = new System.Drawing.Point(9, 433);
            this.btnNovaEmpresa.Name = "btnNovaEmpresa";
            this.btnNovaEmpresa.Size = new System.Drawing.Size(153, 35);
            this.btnNovaEmpresa.TabIndex = 351;
            this.btnNovaEmpresa.Text = "  Nova Empresa [ F2 ]";
            this.btnNovaEmpresa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaEmpresa.UseVisualStyleBackColor = true;
            this.btnNovaEmpresa.Click += new System.EventHandler(this.btnNovaEmpresa_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(9, 46);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(963, 17);
            this.lblResultadosEncontrado.TabIndex = 350;
            this.lblResultadosEncontrado.Text = "EMPRESAS CADASTRADAS";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 349;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridEmpresas
            // 
            this.gridEmpresas.AllowUserToAddRows = false;
            this.gridEmpresas.AllowUserToDeleteRows = false;
            this.gridEmpresas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEmpresas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.RazaoSocial,
            this.NomeFantasia,
            this.CNPJ,
            this.InscricaoEstadual,
            this.Cidade,
            this.Fone,
            this.RegimeTributacao,
            this.EmpresaID});
            this.gridEmpresas.Location = new System.Drawing.Point(9, 61);
            this.gridEmpresas.Name = "gridEmpresas";
            this.gridEmpresas.ReadOnly = true;
            this.gridEmpresas.RowHeadersWidth = 20;
            this.gridEmpresas.RowTemplate.Height = 20;
            this.gridEmpresas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEmpresas.Size = new System.Drawing.Size(963, 367);
            this.gridEmpresas.TabIndex = 1;
            this.gridEmpresas.DoubleClick += new System.EventHandler(this.gridEmpresas_DoubleClick);
            this.gridEmpresas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEmpresas_KeyDown);
            // 
            // threadBusca
            // 
            this.threadBusca.WorkerReportsProgress = true;
            this.threadBusca.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadBusca_DoWork);
            this.threadBusca.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadBusca_RunWorkerCompleted);
            // 
            // txtConteudoBuscar
            // 
            this.txtConteudoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new System.Drawing.Point(9, 22);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new System.Drawing.Size(836, 21);
            this.txtConteudoBuscar.TabIndex = 0;
            this.txtConteudoBuscar.TextChanged += new System.EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Codigo.DefaultCellStyle = dataGridViewCellStyle1;
            this.Codigo.HeaderText = "Código";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 50;
            // 
            // RazaoSocial
            // 
            this.RazaoSocial.DataPropertyName = "RazaoSocial";
            this.RazaoSocial.HeaderText = "Razão Social";
            this.RazaoSocial.Name = "RazaoSocial";
            this.RazaoSocial.ReadOnly = true;
            this.RazaoSocial.Width = 400;
            // 
            // NomeFantasia
            // 
            this.NomeFantasia.DataPropertyName = "NomeFantasia";
            this.NomeFantasia.HeaderText = "Nome Fantasia";
            this.NomeFantasia.Name = "NomeFantasia";
            this.NomeFantasia.ReadOnly = true;
            this.NomeFantasia.Width = 250;
            // 
            // CNPJ
            // 
            this.CNPJ.DataPropertyName = "CNPJ";
            this.CNPJ.HeaderText = "CNPJ";
            this.CNPJ.Name = "CNPJ";
            this.CNPJ.ReadOnly = true;
            this.CNPJ.Width = 130;
            // 
            // InscricaoEstadual
            // 
            this.InscricaoEstadual.DataPropertyName = "InscricaoEstadual";
            this.InscricaoEstadual.HeaderText = "Inscrição Estadual";
            this.InscricaoEstadual.Name = "InscricaoEstadual";
            this.InscricaoEstadual.ReadOnly = true;
            this.InscricaoEstadual.Width = 130;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "Cidade";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.ReadOnly = true;
            this.Cidade.Width = 200;
            // 
            // Fone
            // 
            this.Fone.DataPropertyName = "Fone";
            this.Fone.HeaderText = "Telefone";
            this.Fone.Name = "Fone";
            this.Fone.ReadOnly = true;
            this.Fone.Width = 130;
            // 
            // RegimeTributacao
            // 
            this.RegimeTributacao.DataPropertyName = "RegimeTributacao";
            this.RegimeTributacao.HeaderText = "Regime de Tributação";
            this.RegimeTributacao.Name = "RegimeTributacao";
            this.RegimeTributacao.ReadOnly = true;
            this.RegimeTributacao.Width = 170;
            // 
            // EmpresaID
            // 
            this.EmpresaID.DataPropertyName = "EmpresaID";
            this.EmpresaID.HeaderText = "EmpresaID";
            this.EmpresaID.Name = "EmpresaID";
            this.EmpresaID.ReadOnly = true;
            this.EmpresaID.Visible = false;
            // 
            // FrmGerenciamentoEmpresas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(979, 474);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarEmpresa);
            this.Controls.Add(this.btnNovaEmpresa);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridEmpresas);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoEmpresas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento das empresas";
            this.Load += new System.EventHandler(this.FrmGerenciamentoEmpresas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoEmpresas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmpresas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AlbeLix.Componentes.TextBoxNorriVio txtConteudoBuscar;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarEmpresa;
        public System.Windows.Forms.Button btnNovaEmpresa;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridEmpresas;
        private System.ComponentModel.BackgroundWorker threadBusca;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RazaoSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeFantasia;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNPJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn InscricaoEstadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fone;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegimeTributacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpresaID;
    }
}
