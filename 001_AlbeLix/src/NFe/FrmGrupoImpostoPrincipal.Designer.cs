namespace AlbeLix.NFe
{
    partial class FrmGrupoImpostoPrincipal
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridGruposImpostos = new System.Windows.Forms.DataGridView();
            this.Tributo_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsPercentual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridGruposImpostos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGruposImpostos
            // 
            this.gridGruposImpostos.AllowUserToAddRows = false;
            this.gridGruposImpostos.AllowUserToDeleteRows = false;
            this.gridGruposImpostos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGruposImpostos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tributo_ID,
            this.Tributo_CFOP,
            this.Tributo_IcmsPercentual,
            this.Tributo_Descricao});
            this.gridGruposImpostos.Location = new System.Drawing.Point(0, 0);
            this.gridGruposImpostos.Name = "gridGruposImpostos";
            this.gridGruposImpostos.ReadOnly = true;
            this.gridGruposImpostos.RowHeadersWidth = 20;
            this.gridGruposImpostos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGruposImpostos.Size = new System.Drawing.Size(696, 313);
            this.gridGruposImpostos.TabIndex = 0;
            this.gridGruposImpostos.DoubleClick += new System.EventHandler(this.gridGruposImpostos_DoubleClick);
            this.gridGruposImpostos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridGruposImpostos_KeyDown);
            // 
            // Tributo_ID
            // 
            this.Tributo_ID.HeaderText = "Tributo_ID";
            this.Tributo_ID.Name = "Tributo_ID";
            this.Tributo_ID.ReadOnly = true;
            this.Tributo_ID.Visible = false;
            // 
            // Tributo_CFOP
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Tributo_CFOP.DefaultCellStyle = dataGridViewCellStyle1;
            this.Tributo_CFOP.HeaderText = "CFOP";
            this.Tributo_CFOP.Name = "Tributo_CFOP";
            this.Tributo_CFOP.ReadOnly = true;
            this.Tributo_CFOP.Width = 65;
            // 
            // Tributo_IcmsPercentual
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Tributo_IcmsPercentual.DefaultCellStyle = dataGridViewCellStyle2;
            this.Tributo_IcmsPercentual.HeaderText = "% Icms";
            this.Tributo_IcmsPercentual.Name = "Tributo_IcmsPercentual";
            this.Tributo_IcmsPercentual.ReadOnly = true;
            this.Tributo_IcmsPercentual.Width = 80;
            // 
            // Tributo_Descricao
            // 
            this.Tributo_Descricao.HeaderText = "Descrição";
            this.Tributo_Descricao.Name = "Tributo_Descricao";
            this.Tributo_Descricao.ReadOnly = true;
            this.Tributo_Descricao.Width = 750;
            // 
            // FrmGrupoImpostoPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 313);
            this.Controls.Add(this.gridGruposImpostos);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGrupoImpostoPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selecione o CFOP";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGrupoImpostoPrincipal_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridGruposImpostos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridGruposImpostos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_Descricao;
    }
}
