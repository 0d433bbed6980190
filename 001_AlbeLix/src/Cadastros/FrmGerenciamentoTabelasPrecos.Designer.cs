namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoTabelasPrecos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoTabelasPrecos));
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarTabela = new System.Windows.Forms.Button();
            this.btnNovaTabela = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridTabelas = new System.Windows.Forms.DataGridView();
            this.TabelaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabelaDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcluirTabela = new System.Windows.Forms.Button();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            ((System.ComponentModel.ISupportInitialize)(this.gridTabelas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(443, 22);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 368;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarTabela
            // 
            this.btnAlterarTabela.Enabled = false;
            this.btnAlterarTabela.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarTabela.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarTabela.Image")));
            this.btnAlterarTabela.Location = new System.Drawing.Point(172, 305);
            this.btnAlterarTabela.Name = "btnAlterarTabela";
            this.btnAlterarTabela.Size = new System.Drawing.Size(160, 35);
            this.btnAlterarTabela.TabIndex = 367;
            this.btnAlterarTabela.Text = "  Alterar tabela [ F3 ]";
            this.btnAlterarTabela.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarTabela.UseVisualStyleBackColor = true;
            this.btnAlterarTabela.Click += new System.EventHandler(this.btnAlterarTabela_Click);
            // 
            // btnNovaTabela
            // 
            this.btnNovaTabela.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaTabela.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaTabela.Image")));
            this.btnNovaTabela.Location = new System.Drawing.Point(8, 305);
            this.btnNovaTabela.Name = "btnNovaTabela";
            this.btnNovaTabela.Size = new System.Drawing.Size(153, 35);
            this.btnNovaTabela.TabIndex = 366;
            this.btnNovaTabela.Text = "  Nova tabela [ F2 ]";
            this.btnNovaTabela.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaTabela.UseVisualStyleBackColor = true;
            this.btnNovaTabela.Click += new System.EventHandler(this.btnNovaTabela_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 42);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(536, 17);
            this.lblResultadosEncontrado.TabIndex = 365;
            this.lblResultadosEncontrado.Text = "TABELAS DE PREÇOS CADASTRADAS";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 364;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridTabelas
            // 
            this.gridTabelas.AllowUserToAddRows = false;
            this.gridTabelas.AllowUserToDeleteRows = false;
            this.gridTabelas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTabelas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TabelaID,
            this.TabelaDescricao});
            this.gridTabelas.Location = new System.Drawing.Point(8, 57);
            this.gridTabelas.Name = "gridTabelas";
            this.gridTabelas.ReadOnly = true;
            this.gridTabelas.RowHeadersWidth = 20;
            this.gridTabelas.RowTemplate.Height = 20;
            this.gridTabelas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTabelas.Size = new System.Drawing.Size(536, 242);
            this.gridTabelas.TabIndex = 363;
            this.gridTabelas.DoubleClick += new System.EventHandler(this.gridTabelas_DoubleClick);
            // 
            // TabelaID
            // 
            this.TabelaID.DataPropertyName = "TabelaID";
            this.TabelaID.HeaderText = "Código";
            this.TabelaID.Name = "TabelaID";
            this.TabelaID.ReadOnly = true;
            this.TabelaID.Width = 85;
            // 
            // TabelaDescricao
            // 
            this.TabelaDescricao.DataPropertyName = "TabelaDescricao";
            this.TabelaDescricao.HeaderText = "Descrição";
            this.TabelaDescricao.Name = "TabelaDescricao";
            this.TabelaDescricao.ReadOnly = true;
            this.TabelaDescricao.Width = 405;
            // 
            // btnExcluirTabela
            // 
            this.btnExcluirTabela.Enabled = false;
            this.btnExcluirTabela.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirTabela.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirTabela.Image")));
            this.btnExcluirTabela.Location = new System.Drawing.Point(338, 305);
            this.btnExcluirTabela.Name = "btnExcluirTabela";
            this.btnExcluirTabela.Size = new System.Drawing.Size(159, 35);
            this.btnExcluirTabela.TabIndex = 377;
            this.btnExcluirTabela.Text = "  Excluir tabela [ F4 ]";
            this.btnExcluirTabela.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirTabela.UseVisualStyleBackColor = true;
            this.btnExcluirTabela.Click += new System.EventHandler(this.btnExcluirTabela_Click);
            // 
            // txtConteudoBuscar
            // 
            this.txtConteudoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new System.Drawing.Point(8, 18);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new System.Drawing.Size(429, 21);
            this.txtConteudoBuscar.TabIndex = 362;
            this.txtConteudoBuscar.TextChanged += new System.EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // 
            // FrmGerenciamentoTabelasPrecos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(552, 345);
            this.Controls.Add(this.btnExcluirTabela);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarTabela);
            this.Controls.Add(this.btnNovaTabela);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridTabelas);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoTabelasPrecos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de tabelas de preços";
            this.Load += new System.EventHandler(this.FrmGerenciamentoTabelasPrecos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoTabelasPrecos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridTabelas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource bs;
        private Componentes.TextBoxNorriVio txtConteudoBuscar;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarTabela;
        public System.Windows.Forms.Button btnNovaTabela;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridTabelas;
        public System.Windows.Forms.Button btnExcluirTabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn TabelaID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TabelaDescricao;
    }
}
