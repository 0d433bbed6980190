namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoEspecies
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoEspecies));
            this.btnExcluirEspecie = new System.Windows.Forms.Button();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarEspecie = new System.Windows.Forms.Button();
            this.btnNovaEspecie = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridEspecies = new System.Windows.Forms.DataGridView();
            this.EspecieID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EspecieDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtConteudoBuscar = new AlbeLix.Componentes.TextBoxNorriVio();
            ((System.ComponentModel.ISupportInitialize)(this.gridEspecies)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExcluirEspecie
            // 
            this.btnExcluirEspecie.Enabled = false;
            this.btnExcluirEspecie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirEspecie.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirEspecie.Image")));
            this.btnExcluirEspecie.Location = new System.Drawing.Point(338, 307);
            this.btnExcluirEspecie.Name = "btnExcluirEspecie";
            this.btnExcluirEspecie.Size = new System.Drawing.Size(159, 35);
            this.btnExcluirEspecie.TabIndex = 385;
            this.btnExcluirEspecie.Text = "  Excluir espécie [ F4 ]";
            this.btnExcluirEspecie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirEspecie.UseVisualStyleBackColor = true;
            this.btnExcluirEspecie.Click += new System.EventHandler(this.btnExcluirEspecie_Click);
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(443, 24);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 384;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarEspecie
            // 
            this.btnAlterarEspecie.Enabled = false;
            this.btnAlterarEspecie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarEspecie.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarEspecie.Image")));
            this.btnAlterarEspecie.Location = new System.Drawing.Point(172, 307);
            this.btnAlterarEspecie.Name = "btnAlterarEspecie";
            this.btnAlterarEspecie.Size = new System.Drawing.Size(160, 35);
            this.btnAlterarEspecie.TabIndex = 383;
            this.btnAlterarEspecie.Text = "  Alterar espécie [ F3 ]";
            this.btnAlterarEspecie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarEspecie.UseVisualStyleBackColor = true;
            this.btnAlterarEspecie.Click += new System.EventHandler(this.btnAlterarEspecie_Click);
            // 
            // btnNovaEspecie
            // 
            this.btnNovaEspecie.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaEspecie.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaEspecie.Image")));
            this.btnNovaEspecie.Location = new System.Drawing.Point(8, 307);
            this.btnNovaEspecie.Name = "btnNovaEspecie";
            this.btnNovaEspecie.Size = new System.Drawing.Size(153, 35);
            this.btnNovaEspecie.TabIndex = 382;
            this.btnNovaEspecie.Text = "  Nova espécie [ F2 ]";
            this.btnNovaEspecie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaEspecie.UseVisualStyleBackColor = true;
            this.btnNovaEspecie.Click += new System.EventHandler(this.btnNovaEspecie_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 44);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(536, 17);
            this.lblResultadosEncontrado.TabIndex = 381;
            this.lblResultadosEncontrado.Text = "ESPECIES CADASTRADAS";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 380;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridEspecies
            // 
            this.gridEspecies.AllowUserToAddRows = false;
            this.gridEspecies.AllowUserToDeleteRows = false;
            this.gridEspecies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEspecies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EspecieID,
            this.EspecieDescricao});
            this.gridEspecies.Location = new System.Drawing.Point(8, 59);
            this.gridEspecies.Name = "gridEspecies";
            this.gridEspecies.ReadOnly = true;
            this.gridEspecies.RowHeadersWidth = 20;
            this.gridEspecies.RowTemplate.Height = 20;
            this.gridEspecies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEspecies.Size = new System.Drawing.Size(536, 242);
            this.gridEspecies.TabIndex = 379;
            this.gridEspecies.DoubleClick += new System.EventHandler(this.gridEspecies_DoubleClick);
            this.gridEspecies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEspecies_KeyDown);
            // 
            // EspecieID
            // 
            this.EspecieID.DataPropertyName = "EspecieID";
            this.EspecieID.HeaderText = "Código";
            this.EspecieID.Name = "EspecieID";
            this.EspecieID.ReadOnly = true;
            this.EspecieID.Width = 85;
            // 
            // EspecieDescricao
            // 
            this.EspecieDescricao.DataPropertyName = "EspecieDescricao";
            this.EspecieDescricao.HeaderText = "Descrição";
            this.EspecieDescricao.Name = "EspecieDescricao";
            this.EspecieDescricao.ReadOnly = true;
            this.EspecieDescricao.Width = 405;
            // 
            // txtConteudoBuscar
            // 
            this.txtConteudoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConteudoBuscar.Location = new System.Drawing.Point(8, 20);
            this.txtConteudoBuscar.Name = "txtConteudoBuscar";
            this.txtConteudoBuscar.Size = new System.Drawing.Size(429, 21);
            this.txtConteudoBuscar.TabIndex = 378;
            this.txtConteudoBuscar.TextChanged += new System.EventHandler(this.txtConteudoBuscar_TextChanged);
            this.txtConteudoBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConteudoBuscar_KeyDown);
            // 
            // FrmGerenciamentoEspecies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(553, 346);
            this.Controls.Add(this.btnExcluirEspecie);
            this.Controls.Add(this.txtConteudoBuscar);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarEspecie);
            this.Controls.Add(this.btnNovaEspecie);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridEspecies);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoEspecies";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de espécies";
            this.Load += new System.EventHandler(this.FrmGerenciamentoEspecies_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoEspecies_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridEspecies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bs;
        public System.Windows.Forms.Button btnExcluirEspecie;
        private AlbeLix.Componentes.TextBoxNorriVio txtConteudoBuscar;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarEspecie;
        public System.Windows.Forms.Button btnNovaEspecie;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridEspecies;
        private System.Windows.Forms.DataGridViewTextBoxColumn EspecieID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EspecieDescricao;
    }
}
