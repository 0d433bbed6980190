namespace AlbeLix.NFe
{
    partial class FrmCartaCorrecaoNFe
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
            this.lblNumeroNFe = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblChaveAcesso = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCorrecao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblCaracteres = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCondicaoUso = new System.Windows.Forms.TextBox();
            this.lblRetornoSefaz = new System.Windows.Forms.Label();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.threadEnviarCCe = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Numero NF-e";
            // 
            // lblNumeroNFe
            // 
            this.lblNumeroNFe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroNFe.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroNFe.Location = new System.Drawing.Point(12, 25);
            this.lblNumeroNFe.Name = "lblNumeroNFe";
            this.lblNumeroNFe.Size = new System.Drawing.Size(100, 22);
            this.lblNumeroNFe.TabIndex = 11;
            this.lblNumeroNFe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Chave de Acesso";
            // 
            // lblChaveAcesso
            // 
            this.lblChaveAcesso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChaveAcesso.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChaveAcesso.Location = new System.Drawing.Point(118, 25);
            this.lblChaveAcesso.Name = "lblChaveAcesso";
            this.lblChaveAcesso.Size = new System.Drawing.Size(474, 22);
            this.lblChaveAcesso.TabIndex = 13;
            this.lblChaveAcesso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(205, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Correção (de 15 a 1000 caracteres)";
            // 
            // txtCorrecao
            // 
            this.txtCorrecao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCorrecao.Location = new System.Drawing.Point(12, 71);
            this.txtCorrecao.MaxLength = 1000;
            this.txtCorrecao.Multiline = true;
            this.txtCorrecao.Name = "txtCorrecao";
            this.txtCorrecao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCorrecao.Size = new System.Drawing.Size(580, 110);
            this.txtCorrecao.TabIndex = 0;
            this.txtCorrecao.TextChanged += new System.EventHandler(this.txtCorrecao_TextChanged);
            // 
            // lblCaracteres
            // 
            this.lblCaracteres.Location = new System.Drawing.Point(472, 184);
            this.lblCaracteres.Name = "lblCaracteres";
            this.lblCaracteres.Size = new System.Drawing.Size(120, 13);
            this.lblCaracteres.TabIndex = 15;
            this.lblCaracteres.Text = "0 / 1000";
            this.lblCaracteres.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Condições de uso";
            // 
            // txtCondicaoUso
            // 
            this.txtCondicaoUso.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCondicaoUso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCondicaoUso.Location = new System.Drawing.Point(12, 216);
            this.txtCondicaoUso.Multiline = true;
            this.txtCondicaoUso.Name = "txtCondicaoUso";
            this.txtCondicaoUso.ReadOnly = true;
            this.txtCondicaoUso.Size = new System.Drawing.Size(580, 80);
            this.txtCondicaoUso.TabIndex = 17;
            this.txtCondicaoUso.TabStop = false;
            this.txtCondicaoUso.Text = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
            // 
            // lblRetornoSefaz
            // 
            this.lblRetornoSefaz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetornoSefaz.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetornoSefaz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblRetornoSefaz.Location = new System.Drawing.Point(12, 306);
            this.lblRetornoSefaz.Name = "lblRetornoSefaz";
            this.lblRetornoSefaz.Size = new System.Drawing.Size(450, 27);
            this.lblRetornoSefaz.TabIndex = 18;
            this.lblRetornoSefaz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.Location = new System.Drawing.Point(472, 306);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(120, 27);
            this.btnEnviar.TabIndex = 1;
            this.btnEnviar.Text = "Enviar [ F7 ]";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // threadEnviarCCe
            // 
            this.threadEnviarCCe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadEnviarCCe_DoWork);
            this.threadEnviarCCe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadEnviarCCe_RunWorkerCompleted);
            // 
            // FrmCartaCorrecaoNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(604, 344);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.lblRetornoSefaz);
            this.Controls.Add(this.txtCondicaoUso);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblCaracteres);
            this.Controls.Add(this.txtCorrecao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblChaveAcesso);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblNumeroNFe);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCartaCorrecaoNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Carta de correção NF-e";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCartaCorrecaoNFe_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNumeroNFe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblChaveAcesso;
        private System.Windows.Forms.Label label3;
        private AlbeLix.Componentes.TextBoxNorriVio txtCorrecao;
        private System.Windows.Forms.Label lblCaracteres;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCondicaoUso;
        private System.Windows.Forms.Label lblRetornoSefaz;
        private System.Windows.Forms.Button btnEnviar;
        private System.ComponentModel.BackgroundWorker threadEnviarCCe;
    }
}
