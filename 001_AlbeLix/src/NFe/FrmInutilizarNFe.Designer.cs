namespace AlbeLix.NFe
{
    partial class FrmInutilizarNFe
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
            this.label1 = new System.Windows.Forms.Label();
            this.nudSerie = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudNumeroInicial = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudNumeroFinal = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAno = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJustificativa = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblRetornoSefaz = new System.Windows.Forms.Label();
            this.btnInutilizar = new System.Windows.Forms.Button();
            this.threadInutilizar = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroFinal)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Série";
            // 
            // nudSerie
            // 
            this.nudSerie.Location = new System.Drawing.Point(12, 25);
            this.nudSerie.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudSerie.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSerie.Name = "nudSerie";
            this.nudSerie.Size = new System.Drawing.Size(100, 21);
            this.nudSerie.TabIndex = 0;
            this.nudSerie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSerie.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSerie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Número inicial";
            // 
            // nudNumeroInicial
            // 
            this.nudNumeroInicial.Location = new System.Drawing.Point(118, 25);
            this.nudNumeroInicial.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudNumeroInicial.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumeroInicial.Name = "nudNumeroInicial";
            this.nudNumeroInicial.Size = new System.Drawing.Size(100, 21);
            this.nudNumeroInicial.TabIndex = 1;
            this.nudNumeroInicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNumeroInicial.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumeroInicial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Número final";
            // 
            // nudNumeroFinal
            // 
            this.nudNumeroFinal.Location = new System.Drawing.Point(224, 25);
            this.nudNumeroFinal.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudNumeroFinal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumeroFinal.Name = "nudNumeroFinal";
            this.nudNumeroFinal.Size = new System.Drawing.Size(100, 21);
            this.nudNumeroFinal.TabIndex = 2;
            this.nudNumeroFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNumeroFinal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumeroFinal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(327, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Ano";
            // 
            // txtAno
            // 
            this.txtAno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAno.Location = new System.Drawing.Point(330, 25);
            this.txtAno.Name = "txtAno";
            this.txtAno.ReadOnly = true;
            this.txtAno.Size = new System.Drawing.Size(70, 21);
            this.txtAno.TabIndex = 14;
            this.txtAno.TabStop = false;
            this.txtAno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(190, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Justificativa (de 15 a 255 caracteres)";
            // 
            // txtJustificativa
            // 
            this.txtJustificativa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJustificativa.Location = new System.Drawing.Point(12, 71);
            this.txtJustificativa.MaxLength = 255;
            this.txtJustificativa.Multiline = true;
            this.txtJustificativa.Name = "txtJustificativa";
            this.txtJustificativa.Size = new System.Drawing.Size(430, 70);
            this.txtJustificativa.TabIndex = 3;
            // 
            // lblRetornoSefaz
            // 
            this.lblRetornoSefaz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetornoSefaz.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetornoSefaz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblRetornoSefaz.Location = new System.Drawing.Point(12, 151);
            this.lblRetornoSefaz.Name = "lblRetornoSefaz";
            this.lblRetornoSefaz.Size = new System.Drawing.Size(300, 27);
            this.lblRetornoSefaz.TabIndex = 16;
            this.lblRetornoSefaz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInutilizar
            // 
            this.btnInutilizar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInutilizar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInutilizar.Location = new System.Drawing.Point(322, 151);
            this.btnInutilizar.Name = "btnInutilizar";
            this.btnInutilizar.Size = new System.Drawing.Size(120, 27);
            this.btnInutilizar.TabIndex = 4;
            this.btnInutilizar.Text = "Inutilizar [ F7 ]";
            this.btnInutilizar.UseVisualStyleBackColor = true;
            this.btnInutilizar.Click += new System.EventHandler(this.btnInutilizar_Click);
            // 
            // threadInutilizar
            // 
            this.threadInutilizar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadInutilizar_DoWork);
            this.threadInutilizar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadInutilizar_RunWorkerCompleted);
            // 
            // FrmInutilizarNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(454, 188);
            this.Controls.Add(this.btnInutilizar);
            this.Controls.Add(this.lblRetornoSefaz);
            this.Controls.Add(this.txtJustificativa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAno);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudNumeroFinal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudNumeroInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudSerie);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmInutilizarNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inutilizar NF-e";
            this.Load += new System.EventHandler(this.FrmInutilizarNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmInutilizarNFe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nudSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumeroFinal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudSerie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudNumeroInicial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudNumeroFinal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAno;
        private System.Windows.Forms.Label label5;
        private AlbeLix.Componentes.TextBoxNorriVio txtJustificativa;
        private System.Windows.Forms.Label lblRetornoSefaz;
        private System.Windows.Forms.Button btnInutilizar;
        private System.ComponentModel.BackgroundWorker threadInutilizar;
    }
}
