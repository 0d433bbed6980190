namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoGruposItens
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoGruposItens));
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarGrupo = new System.Windows.Forms.Button();
            this.btnNovoGrupo = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridGrupos = new System.Windows.Forms.DataGridView();
            this.GrupoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrupoDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            this.btnExcluirGrupo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(447, 24);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 368;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarGrupo
            // 
            this.btnAlterarGrupo.Enabled = false;
            this.btnAlterarGrupo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarGrupo.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarGrupo.Image")));
            this.btnAlterarGrupo.Location = new System.Drawing.Point(171, 307);
            this.btnAlterarGrupo.Name = "btnAlterarGrupo";
            this.btnAlterarGrupo.Size = new System.Drawing.Size(160, 35);
            this.btnAlterarGrupo.TabIndex = 367;
            this.btnAlterarGrupo.Text = "  Alterar grupo [ F3 ]";
            this.btnAlterarGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarGrupo.UseVisualStyleBackColor = true;
            this.btnAlterarGrupo.Click += new System.EventHandler(this.btnAlterarGrupo_Click);
            // 
            // btnNovoGrupo
            // 
            this.btnNovoGrupo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovoGrupo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovoGrupo.Image")));
            this.btnNovoGrupo.Location = new System.Drawing.Point(7, 307);
            this.btnNovoGrupo.Name = "btnNovoGrupo";
            this.btnNovoGrupo.Size = new System.Drawing.Size(153, 35);
            this.btnNovoGrupo.TabIndex = 366;
            this.btnNovoGrupo.Text = "  Novo grupo [ F2 ]";
            this.btnNovoGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovoGrupo.UseVisualStyleBackColor = true;
            this.btnNovoGrupo.Click += new System.EventHandler(this.btnNovoGrupo_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(7, 44);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(541, 17);
            this.lblResultadosEncontrado.TabIndex = 365;
            this.lblResultadosEncontrado.Text = "GRUPOS CADASTRADOS";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 364;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridGrupos
            // 
            this.gridGrupos.AllowUserToAddRows = false;
            this.gridGrupos.AllowUserToDeleteRows = false;
            this.gridGrupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGrupos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GrupoID,
            this.GrupoDescricao});
            this.gridGrupos.Location = new System.Drawing.Point(7, 59);
            this.gridGrupos.Name = "gridGrupos";
            this.gridGrupos.ReadOnly = true;
            this.gridGrupos.RowHeadersWidth = 15;
            this.gridGrupos.RowTemplate.Height = 20;
            this.gridGrupos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGrupos.Size = new System.Drawing.Size(541, 242);
            this.gridGrupos.TabIndex = 363;
            this.gridGrupos.DoubleClick += new System.EventHandler(this.gridGrupos_DoubleClick);
            this.gridGrupos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridGrupos_KeyDown);
            // 
            // GrupoID
            // 
            this.GrupoID.DataPropertyName = "GrupoID";
            this.GrupoID.HeaderText = "Código";
            this.GrupoID.Name = "GrupoID";
            this.GrupoID.ReadOnly = true;
            // 
            // GrupoDescricao
            // 
            this.GrupoDescricao.DataPropertyName = "GrupoDescricao";
            this.GrupoDescricao.HeaderText = "Descrição";
            this.GrupoDescricao.Name = "GrupoDescricao";
            this.GrupoDescricao.ReadOnly = true;
            this.GrupoDescricao.Width = 400;
            // 
            // txtConteudoBuscar
            // 
            this.txtConteudoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new System.Drawing.Point(7, 20);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new System.Drawing.Size(434, 21);
            this.txtConteudoBuscar.TabIndex = 362;
            this.txtConteudoBuscar.TextChanged += new System.EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // 
            // btnExcluirGrupo
            // 
            this.btnExcluirGrupo.Enabled = false;
            this.btnExcluirGrupo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirGrupo.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirGrupo.Image")));
            this.btnExcluirGrupo.Location = new System.Drawing.Point(337, 307);
            this.btnExcluirGrupo.Name = "btnExcluirGrupo";
            this.btnExcluirGrupo.Size = new System.Drawing.Size(159, 35);
            this.btnExcluirGrupo.TabIndex = 377;
            this.btnExcluirGrupo.Text = "  Excluir grupo [ F4 ]";
            this.btnExcluirGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirGrupo.UseVisualStyleBackColor = true;
            this.btnExcluirGrupo.Click += new System.EventHandler(this.btnExcluirGrupo_Click);
            // 
            // FrmGerenciamentoGruposItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(556, 346);
            this.Controls.Add(this.btnExcluirGrupo);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarGrupo);
            this.Controls.Add(this.btnNovoGrupo);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridGrupos);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoGruposItens";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de grupo de itens";
            this.Load += new System.EventHandler(this.FrmGerenciamentoGruposItens_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoGruposItens_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AlbeLix.Componentes.TextBoxNorriVio txtConteudoBuscar;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarGrupo;
        public System.Windows.Forms.Button btnNovoGrupo;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridGrupos;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrupoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GrupoDescricao;
        public System.Windows.Forms.Button btnExcluirGrupo;
    }
}
