namespace AlbeLix.NFe
{
    partial class FrmEnviarXmlContador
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
            this.lblEnviadoArquivos = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.cbbMesAno = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.txtEmailContador = new AlbeLix.Componentes.TextBoxNorriVio();
            this.threadEnviarXmlContador = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblEnviadoArquivos
            // 
            this.lblEnviadoArquivos.BackColor = System.Drawing.Color.Transparent;
            this.lblEnviadoArquivos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnviadoArquivos.Location = new System.Drawing.Point(12, 156);
            this.lblEnviadoArquivos.Name = "lblEnviadoArquivos";
            this.lblEnviadoArquivos.Size = new System.Drawing.Size(332, 18);
            this.lblEnviadoArquivos.TabIndex = 196;
            this.lblEnviadoArquivos.Text = "Aguarde, Enviando XML's ao contador...";
            this.lblEnviadoArquivos.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblEnviadoArquivos.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 194;
            this.label1.Text = "Email contador";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 195;
            this.label2.Text = "Mês/Ano";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new System.Drawing.Point(129, 124);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(93, 23);
            this.btnEnviar.TabIndex = 2;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // cbbMesAno
            // 
            this.cbbMesAno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMesAno.FormattingEnabled = true;
            this.cbbMesAno.Location = new System.Drawing.Point(12, 29);
            this.cbbMesAno.Name = "cbbMesAno";
            this.cbbMesAno.Size = new System.Drawing.Size(210, 21);
            this.cbbMesAno.TabIndex = 0;
            // 
            // txtEmailContador
            // 
            this.txtEmailContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailContador.Location = new System.Drawing.Point(12, 83);
            this.txtEmailContador.Name = "txtEmailContador";
            this.txtEmailContador.Size = new System.Drawing.Size(334, 21);
            this.txtEmailContador.TabIndex = 1;
            // 
            // threadEnviarXmlContador
            // 
            this.threadEnviarXmlContador.WorkerReportsProgress = true;
            this.threadEnviarXmlContador.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadEnviarXmlContador_DoWork);
            this.threadEnviarXmlContador.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadEnviarXmlContador_RunWorkerCompleted);
            // 
            // FrmEnviarXmlContador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 188);
            this.Controls.Add(this.txtEmailContador);
            this.Controls.Add(this.cbbMesAno);
            this.Controls.Add(this.lblEnviadoArquivos);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnEnviar);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmEnviarXmlContador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enviar arquivos XML's";
            this.Load += new System.EventHandler(this.FrmEnviarXmlContador_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEnviarXmlContador_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEnviadoArquivos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEnviar;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbMesAno;
        private AlbeLix.Componentes.TextBoxNorriVio txtEmailContador;
        private System.ComponentModel.BackgroundWorker threadEnviarXmlContador;
    }
}
