namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoTransportadoras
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoTransportadoras));
            this.btnExcluirTransportadora = new System.Windows.Forms.Button();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnAlterarTransportadora = new System.Windows.Forms.Button();
            this.btnNovaTransportadora = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gridTransportadoras = new System.Windows.Forms.DataGridView();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.TransportadoraID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportadoraNomeRazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportadoraNomeFantasiaApelido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportadoraCPFCNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportadoraFonePrincipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransportadoraEndereco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltro = new AlbeLix.Componentes.TextBoxNorriVio();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransportadoras)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExcluirTransportadora
            // 
            this.btnExcluirTransportadora.Enabled = false;
            this.btnExcluirTransportadora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirTransportadora.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirTransportadora.Image")));
            this.btnExcluirTransportadora.Location = new System.Drawing.Point(380, 434);
            this.btnExcluirTransportadora.Name = "btnExcluirTransportadora";
            this.btnExcluirTransportadora.Size = new System.Drawing.Size(183, 35);
            this.btnExcluirTransportadora.TabIndex = 362;
            this.btnExcluirTransportadora.Text = "  Excluir Transportadora [ F4 ]";
            this.btnExcluirTransportadora.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirTransportadora.UseVisualStyleBackColor = true;
            this.btnExcluirTransportadora.Click += new System.EventHandler(this.btnExcluirTransportadora_Click);
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(850, 28);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 361;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // btnAlterarTransportadora
            // 
            this.btnAlterarTransportadora.Enabled = false;
            this.btnAlterarTransportadora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarTransportadora.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarTransportadora.Image")));
            this.btnAlterarTransportadora.Location = new System.Drawing.Point(194, 434);
            this.btnAlterarTransportadora.Name = "btnAlterarTransportadora";
            this.btnAlterarTransportadora.Size = new System.Drawing.Size(180, 35);
            this.btnAlterarTransportadora.TabIndex = 360;
            this.btnAlterarTransportadora.Text = "  Alterar Transportadora [ F3 ]";
            this.btnAlterarTransportadora.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarTransportadora.UseVisualStyleBackColor = true;
            this.btnAlterarTransportadora.Click += new System.EventHandler(this.btnAlterarTransportadora_Click);
            // 
            // btnNovaTransportadora
            // 
            this.btnNovaTransportadora.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaTransportadora.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaTransportadora.Image")));
            this.btnNovaTransportadora.Location = new System.Drawing.Point(8, 433);
            this.btnNovaTransportadora.Name = "btnNovaTransportadora";
            this.btnNovaTransportadora.Size = new System.Drawing.Size(180, 35);
            this.btnNovaTransportadora.TabIndex = 359;
            this.btnNovaTransportadora.Text = "  Nova Transportadora [ F2 ]";
            this.btnNovaTransportadora.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaTransportadora.UseVisualStyleBackColor = true;
            this.btnNovaTransportadora.Click += new System.EventHandler(this.btnNovaTransportadora_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 358;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // gridTransportadoras
            // 
            this.gridTransportadoras.AllowUserToAddRows = false;
            this.gridTransportadoras.AllowUserToDeleteRows = false;
            this.gridTransportadoras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTransportadoras.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransportadoraID,
            this.TransportadoraNomeRazaoSocial,
            this.TransportadoraNomeFantasiaApelido,
            this.TransportadoraCPFCNPJ,
            this.TransportadoraFonePrincipal,
            this.TransportadoraEndereco,
            this.Cidade});
            this.gridTransportadoras.Location = new System.Drawing.Point(8, 61);
            this.gridTransportadoras.Name = "gridTransportadoras";
            this.gridTransportadoras.ReadOnly = true;
            this.gridTransportadoras.RowHeadersWidth = 5;
            this.gridTransportadoras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTransportadoras.Size = new System.Drawing.Size(963, 367);
            this.gridTransportadoras.TabIndex = 357;
            this.gridTransportadoras.DoubleClick += new System.EventHandler(this.gridTransportadoras_DoubleClick);
            this.gridTransportadoras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridTransportadoras_KeyDown);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 45);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(963, 17);
            this.lblResultadosEncontrado.TabIndex = 363;
            this.lblResultadosEncontrado.Text = "TRANSPORTADORAS CADASTRADAS!";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TransportadoraID
            // 
            this.TransportadoraID.DataPropertyName = "TransportadoraID";
            this.TransportadoraID.HeaderText = "Código";
            this.TransportadoraID.Name = "TransportadoraID";
            this.TransportadoraID.ReadOnly = true;
            this.TransportadoraID.Visible = false;
            // 
            // TransportadoraNomeRazaoSocial
            // 
            this.TransportadoraNomeRazaoSocial.DataPropertyName = "TransportadoraNomeRazaoSocial";
            this.TransportadoraNomeRazaoSocial.HeaderText = "Nome / Razão social";
            this.TransportadoraNomeRazaoSocial.Name = "TransportadoraNomeRazaoSocial";
            this.TransportadoraNomeRazaoSocial.ReadOnly = true;
            this.TransportadoraNomeRazaoSocial.Width = 280;
            // 
            // TransportadoraNomeFantasiaApelido
            // 
            this.TransportadoraNomeFantasiaApelido.DataPropertyName = "TransportadoraNomeFantasiaApelido";
            this.TransportadoraNomeFantasiaApelido.HeaderText = "Nome fantasia / Apelido";
            this.TransportadoraNomeFantasiaApelido.Name = "TransportadoraNomeFantasiaApelido";
            this.TransportadoraNomeFantasiaApelido.ReadOnly = true;
            this.TransportadoraNomeFantasiaApelido.Width = 200;
            // 
            // TransportadoraCPFCNPJ
            // 
            this.TransportadoraCPFCNPJ.DataPropertyName = "TransportadoraCPFCNPJ";
            this.TransportadoraCPFCNPJ.HeaderText = "CPF/CNPJ";
            this.TransportadoraCPFCNPJ.Name = "TransportadoraCPFCNPJ";
            this.TransportadoraCPFCNPJ.ReadOnly = true;
            this.TransportadoraCPFCNPJ.Width = 120;
            // 
            // TransportadoraFonePrincipal
            // 
            this.TransportadoraFonePrincipal.DataPropertyName = "TransportadoraFonePrincipal";
            this.TransportadoraFonePrincipal.HeaderText = "Fone Principal";
            this.TransportadoraFonePrincipal.Name = "TransportadoraFonePrincipal";
            this.TransportadoraFonePrincipal.ReadOnly = true;
            this.TransportadoraFonePrincipal.Width = 110;
            // 
            // TransportadoraEndereco
            // 
            this.TransportadoraEndereco.DataPropertyName = "TransportadoraEndereco";
            this.TransportadoraEndereco.HeaderText = "Endereço";
            this.TransportadoraEndereco.Name = "TransportadoraEndereco";
            this.TransportadoraEndereco.ReadOnly = true;
            this.TransportadoraEndereco.Width = 200;
            // 
            // Cidade
            // 
            this.Cidade.DataPropertyName = "Cidade";
            this.Cidade.HeaderText = "Cidade";
            this.Cidade.Name = "Cidade";
            this.Cidade.ReadOnly = true;
            this.Cidade.Width = 220;
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(8, 23);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(836, 21);
            this.txtFiltro.TabIndex = 356;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // FrmGerenciamentoTransportadoras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(979, 473);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.btnExcluirTransportadora);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnAlterarTransportadora);
            this.Controls.Add(this.btnNovaTransportadora);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridTransportadoras);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoTransportadoras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de transportadoras";
            this.Load += new System.EventHandler(this.FrmGerenciamentoTransportadoras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoTransportadoras_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridTransportadoras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bs;
        public System.Windows.Forms.Button btnExcluirTransportadora;
        private AlbeLix.Componentes.TextBoxNorriVio txtFiltro;
        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnAlterarTransportadora;
        public System.Windows.Forms.Button btnNovaTransportadora;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridTransportadoras;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraNomeRazaoSocial;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraNomeFantasiaApelido;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraCPFCNPJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraFonePrincipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransportadoraEndereco;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cidade;
    }
}
