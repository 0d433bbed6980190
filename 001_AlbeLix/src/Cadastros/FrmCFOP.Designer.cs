namespace AlbeLix.Cadastros
{
    partial class FrmCFOP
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFiltro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.gridCFOP = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aplicacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridCFOP)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Conteúdo a buscar";
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(8, 20);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(600, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.Location = new System.Drawing.Point(614, 25);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.TabIndex = 2;
            this.lblNovaBusca.Text = "[ F5 - Nova Busca ]";
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.AutoSize = false;
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(704, 17);
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 45);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.TabIndex = 3;
            this.lblResultadosEncontrado.Text = "CFOPS CADASTRADOS!";
            // 
            // gridCFOP
            // 
            this.gridCFOP.AllowUserToAddRows = false;
            this.gridCFOP.AllowUserToDeleteRows = false;
            this.gridCFOP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCFOP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Descricao,
            this.Aplicacao});
            this.gridCFOP.MultiSelect = false;
            this.gridCFOP.ReadOnly = true;
            this.gridCFOP.RowHeadersWidth = 5;
            this.gridCFOP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCFOP.Location = new System.Drawing.Point(8, 61);
            this.gridCFOP.Name = "gridCFOP";
            this.gridCFOP.Size = new System.Drawing.Size(704, 380);
            this.gridCFOP.TabIndex = 4;
            this.gridCFOP.DoubleClick += new System.EventHandler(this.gridCFOP_DoubleClick);
            this.gridCFOP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCFOP_KeyDown);
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "CFOP";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 50;
            // 
            // Descricao
            // 
            this.Descricao.DataPropertyName = "Descricao";
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.Width = 330;
            // 
            // Aplicacao
            // 
            this.Aplicacao.DataPropertyName = "Aplicacao";
            this.Aplicacao.HeaderText = "Aplicação";
            this.Aplicacao.Name = "Aplicacao";
            this.Aplicacao.ReadOnly = true;
            this.Aplicacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // FrmCFOP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 449);
            this.Controls.Add(this.gridCFOP);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmCFOP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de CFOP";
            this.Load += new System.EventHandler(this.FrmCFOP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCFOP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridCFOP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.TextBoxNorriVio txtFiltro;
        private System.Windows.Forms.Label lblNovaBusca;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.DataGridView gridCFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aplicacao;
    }
}
