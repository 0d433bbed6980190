namespace AlbeLix.Cadastros
{
    partial class FrmNcmIva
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
            this.txtNCM = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbEstado = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAliquotaInterna = new AlbeLix.Componentes.DecimalTextBox4();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIva = new AlbeLix.Componentes.DecimalTextBox4();
            this.btnNovo = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.gridST = new System.Windows.Forms.DataGridView();
            this.STID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STEstadoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STNcm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STAliquotaInternaDestinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridST)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "NCM";
            // 
            // txtNCM
            // 
            this.txtNCM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNCM.MaxLength = 8;
            this.txtNCM.Location = new System.Drawing.Point(8, 20);
            this.txtNCM.Name = "txtNCM";
            this.txtNCM.Size = new System.Drawing.Size(100, 21);
            this.txtNCM.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 5);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Estado (UF)";
            // 
            // cbbEstado
            // 
            this.cbbEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbEstado.FormattingEnabled = true;
            this.cbbEstado.Location = new System.Drawing.Point(114, 20);
            this.cbbEstado.Name = "cbbEstado";
            this.cbbEstado.Size = new System.Drawing.Size(200, 21);
            this.cbbEstado.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(318, 5);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Alíq. interna destinatário (%)";
            // 
            // txtAliquotaInterna
            // 
            this.txtAliquotaInterna.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliquotaInterna.Location = new System.Drawing.Point(320, 20);
            this.txtAliquotaInterna.Name = "txtAliquotaInterna";
            this.txtAliquotaInterna.Size = new System.Drawing.Size(150, 21);
            this.txtAliquotaInterna.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(474, 5);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "IVA / MVA (%)";
            // 
            // txtIva
            // 
            this.txtIva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIva.Location = new System.Drawing.Point(476, 20);
            this.txtIva.Name = "txtIva";
            this.txtIva.Size = new System.Drawing.Size(116, 21);
            this.txtIva.TabIndex = 7;
            // 
            // btnNovo
            // 
            this.btnNovo.Location = new System.Drawing.Point(8, 48);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(110, 30);
            this.btnNovo.TabIndex = 8;
            this.btnNovo.Text = "Novo [ F2 ]";
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(124, 48);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(110, 30);
            this.btnSalvar.TabIndex = 9;
            this.btnSalvar.Text = "Salvar [ F7 ]";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(240, 48);
            this.btnExcluir.Enabled = false;
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(110, 30);
            this.btnExcluir.TabIndex = 10;
            this.btnExcluir.Text = "Excluir [ F4 ]";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.AutoSize = false;
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(584, 17);
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(8, 84);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.TabIndex = 11;
            this.lblResultadosEncontrado.Text = "REGISTROS CADASTRADOS!";
            // 
            // gridST
            // 
            this.gridST.AllowUserToAddRows = false;
            this.gridST.AllowUserToDeleteRows = false;
            this.gridST.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridST.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STID,
            this.STEstadoID,
            this.STNcm,
            this.EstadoNome,
            this.STAliquotaInternaDestinatario,
            this.STIva});
            this.gridST.MultiSelect = false;
            this.gridST.ReadOnly = true;
            this.gridST.RowHeadersWidth = 5;
            this.gridST.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridST.Location = new System.Drawing.Point(8, 100);
            this.gridST.Name = "gridST";
            this.gridST.Size = new System.Drawing.Size(584, 300);
            this.gridST.TabIndex = 12;
            this.gridST.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridST_CellClick);
            // 
            // STID
            // 
            this.STID.DataPropertyName = "STID";
            this.STID.HeaderText = "STID";
            this.STID.Name = "STID";
            this.STID.ReadOnly = true;
            this.STID.Visible = false;
            // 
            // STEstadoID
            // 
            this.STEstadoID.DataPropertyName = "STEstadoID";
            this.STEstadoID.HeaderText = "STEstadoID";
            this.STEstadoID.Name = "STEstadoID";
            this.STEstadoID.ReadOnly = true;
            this.STEstadoID.Visible = false;
            // 
            // STNcm
            // 
            this.STNcm.DataPropertyName = "STNcm";
            this.STNcm.HeaderText = "NCM";
            this.STNcm.Name = "STNcm";
            this.STNcm.ReadOnly = true;
            this.STNcm.Width = 90;
            // 
            // EstadoNome
            // 
            this.EstadoNome.DataPropertyName = "EstadoNome";
            this.EstadoNome.HeaderText = "Estado";
            this.EstadoNome.Name = "EstadoNome";
            this.EstadoNome.ReadOnly = true;
            this.EstadoNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // STAliquotaInternaDestinatario
            // 
            this.STAliquotaInternaDestinatario.DataPropertyName = "STAliquotaInternaDestinatario";
            this.STAliquotaInternaDestinatario.HeaderText = "Alíq. interna (%)";
            this.STAliquotaInternaDestinatario.Name = "STAliquotaInternaDestinatario";
            this.STAliquotaInternaDestinatario.ReadOnly = true;
            this.STAliquotaInternaDestinatario.Width = 120;
            // 
            // STIva
            // 
            this.STIva.DataPropertyName = "STIva";
            this.STIva.HeaderText = "IVA / MVA (%)";
            this.STIva.Name = "STIva";
            this.STIva.ReadOnly = true;
            this.STIva.Width = 110;
            // 
            // FrmNcmIva
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 408);
            this.Controls.Add(this.gridST);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnNovo);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAliquotaInterna);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbEstado);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNCM);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmNcmIva";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NCM / IVA - Substituição tributária";
            this.Load += new System.EventHandler(this.FrmNcmIva_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNcmIva_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridST)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.TextBoxNorriVio txtNCM;
        private System.Windows.Forms.Label label2;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbEstado;
        private System.Windows.Forms.Label label3;
        private AlbeLix.Componentes.DecimalTextBox4 txtAliquotaInterna;
        private System.Windows.Forms.Label label4;
        private AlbeLix.Componentes.DecimalTextBox4 txtIva;
        private System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        private System.Windows.Forms.DataGridView gridST;
        private System.Windows.Forms.DataGridViewTextBoxColumn STID;
        private System.Windows.Forms.DataGridViewTextBoxColumn STEstadoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn STNcm;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn STAliquotaInternaDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn STIva;
    }
}
