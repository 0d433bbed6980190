namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoItens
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoItens));
            this.btnExcluirItem = new System.Windows.Forms.Button();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarItem = new System.Windows.Forms.Button();
            this.btnNovoItem = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridItens = new System.Windows.Forms.DataGridView();
            this.threadCarregarDados = new System.ComponentModel.BackgroundWorker();
            this.txtFiltro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCodigoFornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrupoDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadeDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNCM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExcluirItem
            // 
            this.btnExcluirItem.Enabled = false;
            this.btnExcluirItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirItem.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirItem.Image")));
            this.btnExcluirItem.Location = new System.Drawing.Point(289, 430);
            this.btnExcluirItem.Name = "btnExcluirItem";
            this.btnExcluirItem.Size = new System.Drawing.Size(139, 35);
            this.btnExcluirItem.TabIndex = 363;
            this.btnExcluirItem.Text = "  Excluir Item [ F4 ]";
            this.btnExcluirItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirItem.UseVisualStyleBackColor = true;
            this.btnExcluirItem.Click += new System.EventHandler(this.btnExcluirItem_Click);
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
            this.lblNovaBusca.TabIndex = 362;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarItem
            // 
            this.btnAlterarItem.Enabled = false;
            this.btnAlterarItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarItem.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarItem.Image")));
            this.btnAlterarItem.Location = new System.Drawing.Point(144, 430);
            this.btnAlterarItem.Name = "btnAlterarItem";
            this.btnAlterarItem.Size = new System.Drawing.Size(139, 35);
            this.btnAlterarItem.TabIndex = 361;
            this.btnAlterarItem.Text = "  Alterar Item [ F3 ]";
            this.btnAlterarItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarItem.UseVisualStyleBackColor = true;
            this.btnAlterarItem.Click += new System.EventHandler(this.btnAlterarItem_Click);
            // 
            // btnNovoItem
            // 
            this.btnNovoItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovoItem.Image = ((System.Drawing.Image)(resources.GetObject("btnNovoItem.Image")));
            this.btnNovoItem.Location = new System.Drawing.Point(8, 430);
            this.btnNovoItem.Name = "btnNovoItem";
            this.btnNovoItem.Size = new System.Drawing.Size(130, 35);
            this.btnNovoItem.TabIndex = 360;
            this.btnNovoItem.Text = "  Novo Item [ F2 ]";
            this.btnNovoItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovoItem.UseVisualStyleBackColor = true;
            this.btnNovoItem.Click += new System.EventHandler(this.btnNovoItem_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 43);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(963, 17);
            this.lblResultadosEncontrado.TabIndex = 359;
            this.lblResultadosEncontrado.Text = "ITENS CADASTRADOS!";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 358;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridItens
            // 
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.AllowUserToDeleteRows = false;
            this.gridItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemID,
            this.ItemCodigoFornecedor,
            this.ItemDescricao,
            this.GrupoDescricao,
            this.UnidadeDescricao,
            this.ItemNCM,
            this.ItemTipo,
            this.ItemSituacao});
            this.gridItens.Location = new System.Drawing.Point(8, 58);
            this.gridItens.Name = "gridItens";
            this.gridItens.ReadOnly = true;
            this.gridItens.RowHeadersWidth = 5;
            this.gridItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridItens.Size = new System.Drawing.Size(963, 367);
            this.gridItens.TabIndex = 357;
            this.gridItens.DoubleClick += new System.EventHandler(this.gridItens_DoubleClick);
            this.gridItens.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItens_KeyDown);
            // 
            // threadCarregarDados
            // 
            this.threadCarregarDados.WorkerReportsProgress = true;
            this.threadCarregarDados.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadCarregarDados_DoWork);
            this.threadCarregarDados.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadCarregarDados_RunWorkerCompleted);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(8, 20);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(836, 21);
            this.txtFiltro.TabIndex = 356;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // ItemID
            // 
            this.ItemID.DataPropertyName = "ItemID";
            this.ItemID.HeaderText = "Código";
            this.ItemID.Name = "ItemID";
            this.ItemID.ReadOnly = true;
            this.ItemID.Width = 55;
            // 
            // ItemCodigoFornecedor
            // 
            this.ItemCodigoFornecedor.DataPropertyName = "ItemCodigoFornecedor";
            this.ItemCodigoFornecedor.HeaderText = "Cód. Fornecedor";
            this.ItemCodigoFornecedor.Name = "ItemCodigoFornecedor";
            this.ItemCodigoFornecedor.ReadOnly = true;
            this.ItemCodigoFornecedor.Width = 120;
            // 
            // ItemDescricao
            // 
            this.ItemDescricao.DataPropertyName = "ItemDescricao";
            this.ItemDescricao.HeaderText = "Descrição";
            this.ItemDescricao.Name = "ItemDescricao";
            this.ItemDescricao.ReadOnly = true;
            this.ItemDescricao.Width = 350;
            // 
            // GrupoDescricao
            // 
            this.GrupoDescricao.DataPropertyName = "GrupoDescricao";
            this.GrupoDescricao.HeaderText = "Grupo";
            this.GrupoDescricao.Name = "GrupoDescricao";
            this.GrupoDescricao.ReadOnly = true;
            this.GrupoDescricao.Width = 155;
            // 
            // UnidadeDescricao
            // 
            this.UnidadeDescricao.DataPropertyName = "UnidadeDescricao";
            this.UnidadeDescricao.HeaderText = "Unid. Medida";
            this.UnidadeDescricao.Name = "UnidadeDescricao";
            this.UnidadeDescricao.ReadOnly = true;
            this.UnidadeDescricao.Width = 95;
            // 
            // ItemNCM
            // 
            this.ItemNCM.DataPropertyName = "ItemNCM";
            this.ItemNCM.HeaderText = "NCM";
            this.ItemNCM.Name = "ItemNCM";
            this.ItemNCM.ReadOnly = true;
            this.ItemNCM.Width = 75;
            // 
            // ItemTipo
            // 
            this.ItemTipo.DataPropertyName = "ItemTipo";
            this.ItemTipo.HeaderText = "Tipo";
            this.ItemTipo.Name = "ItemTipo";
            this.ItemTipo.ReadOnly = true;
            this.ItemTipo.Width = 80;
            // 
            // ItemSituacao
            // 
            this.ItemSituacao.DataPropertyName = "ItemSituacao";
            this.ItemSituacao.HeaderText = "ItemSituacao";
            this.ItemSituacao.Name = "ItemSituacao";
            this.ItemSituacao.ReadOnly = true;
            this.ItemSituacao.Visible = false;
            // 
            // FrmGerenciamentoItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(977, 468);
            this.Controls.Add(this.btnExcluirItem);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarItem);
            this.Controls.Add(this.btnNovoItem);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridItens);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoItens";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de Itens";
            this.Load += new System.EventHandler(this.FrmGerenciamentoItens_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoItens_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button btnExcluirItem;
        private Componentes.TextBoxNorriVio txtFiltro;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarItem;
        public System.Windows.Forms.Button btnNovoItem;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridItens;
        private System.ComponentModel.BackgroundWorker threadCarregarDados;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCodigoFornecedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrupoDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnidadeDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNCM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemSituacao;
    }
}
