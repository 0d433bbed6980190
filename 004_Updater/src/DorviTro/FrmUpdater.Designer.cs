namespace DorviTro
{
    partial class FrmUpdater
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdater));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.progress1 = new System.Windows.Forms.ProgressBar();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.gridAtualizacoes = new System.Windows.Forms.DataGridView();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aplicativo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Versao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridAtualizacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // progress1
            // 
            this.progress1.Location = new System.Drawing.Point(12, 167);
            this.progress1.Name = "progress1";
            this.progress1.Size = new System.Drawing.Size(408, 23);
            this.progress1.TabIndex = 6;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAtualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnAtualizar.Image")));
            this.btnAtualizar.Location = new System.Drawing.Point(139, 198);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(154, 45);
            this.btnAtualizar.TabIndex = 5;
            this.btnAtualizar.Text = "   Atualizar [ F7 ]";
            this.btnAtualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // gridAtualizacoes
            // 
            this.gridAtualizacoes.AllowUserToAddRows = false;
            this.gridAtualizacoes.AllowUserToDeleteRows = false;
            this.gridAtualizacoes.AllowUserToResizeColumns = false;
            this.gridAtualizacoes.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridAtualizacoes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridAtualizacoes.ColumnHeadersHeight = 21;
            this.gridAtualizacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridAtualizacoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data,
            this.Aplicativo,
            this.Versao,
            this.path,
            this.arquivo});
            this.gridAtualizacoes.Location = new System.Drawing.Point(12, 26);
            this.gridAtualizacoes.Name = "gridAtualizacoes";
            this.gridAtualizacoes.ReadOnly = true;
            this.gridAtualizacoes.RowHeadersWidth = 30;
            this.gridAtualizacoes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAtualizacoes.RowTemplate.Height = 20;
            this.gridAtualizacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAtualizacoes.Size = new System.Drawing.Size(408, 135);
            this.gridAtualizacoes.TabIndex = 4;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 70;
            // 
            // Aplicativo
            // 
            this.Aplicativo.DataPropertyName = "Aplicativo";
            this.Aplicativo.HeaderText = "Aplicativo";
            this.Aplicativo.Name = "Aplicativo";
            this.Aplicativo.ReadOnly = true;
            this.Aplicativo.Width = 210;
            // 
            // Versao
            // 
            this.Versao.DataPropertyName = "Versao";
            this.Versao.HeaderText = "Versao";
            this.Versao.Name = "Versao";
            this.Versao.ReadOnly = true;
            this.Versao.Width = 70;
            // 
            // path
            // 
            this.path.HeaderText = "path";
            this.path.Name = "path";
            this.path.ReadOnly = true;
            this.path.Visible = false;
            // 
            // arquivo
            // 
            this.arquivo.HeaderText = "arquivo";
            this.arquivo.Name = "arquivo";
            this.arquivo.ReadOnly = true;
            this.arquivo.Visible = false;
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(12, 10);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(408, 17);
            this.lblResultadosEncontrado.TabIndex = 193;
            this.lblResultadosEncontrado.Text = "ATUALIZAÇÕES DISPONIVEIS!";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(433, 252);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.progress1);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.gridAtualizacoes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmUpdater";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Atualização Play NF-e";
            this.Load += new System.EventHandler(this.FrmUpdater_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUpdater_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridAtualizacoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar progress1;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.DataGridView gridAtualizacoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aplicativo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Versao;
        private System.Windows.Forms.DataGridViewTextBoxColumn path;
        private System.Windows.Forms.DataGridViewTextBoxColumn arquivo;
        private System.Windows.Forms.Label lblResultadosEncontrado;
    }
}
