namespace AlbeLix.NFe
{
    partial class FrmAcoesNFe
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcoesNFe));
            this.lblDetalhesRetorno = new System.Windows.Forms.Label();
            this.imgLoad = new System.Windows.Forms.PictureBox();
            this.lblRetornoSefaz = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblChaveAcesso = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblEmissao = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNumeroNFe = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAcao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMensagemFechamento = new System.Windows.Forms.Label();
            this.timerFechamento = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDetalhesRetorno
            // 
            this.lblDetalhesRetorno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDetalhesRetorno.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetalhesRetorno.Location = new System.Drawing.Point(13, 214);
            this.lblDetalhesRetorno.Name = "lblDetalhesRetorno";
            this.lblDetalhesRetorno.Size = new System.Drawing.Size(587, 55);
            this.lblDetalhesRetorno.TabIndex = 202;
            // 
            // imgLoad
            // 
            this.imgLoad.Image = ((System.Drawing.Image)(resources.GetObject("imgLoad.Image")));
            this.imgLoad.Location = new System.Drawing.Point(568, 15);
            this.imgLoad.Name = "imgLoad";
            this.imgLoad.Size = new System.Drawing.Size(31, 31);
            this.imgLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgLoad.TabIndex = 201;
            this.imgLoad.TabStop = false;
            // 
            // lblRetornoSefaz
            // 
            this.lblRetornoSefaz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetornoSefaz.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetornoSefaz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblRetornoSefaz.Location = new System.Drawing.Point(13, 128);
            this.lblRetornoSefaz.Name = "lblRetornoSefaz";
            this.lblRetornoSefaz.Size = new System.Drawing.Size(587, 83);
            this.lblRetornoSefaz.TabIndex = 200;
            this.lblRetornoSefaz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 199;
            this.label2.Text = "Mensagens";
            // 
            // lblChaveAcesso
            // 
            this.lblChaveAcesso.AutoSize = true;
            this.lblChaveAcesso.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChaveAcesso.Location = new System.Drawing.Point(8, 73);
            this.lblChaveAcesso.Name = "lblChaveAcesso";
            this.lblChaveAcesso.Size = new System.Drawing.Size(591, 29);
            this.lblChaveAcesso.TabIndex = 198;
            this.lblChaveAcesso.Text = "0000 0000 0000 0000 0000 0000 0000 0000 0000 0000 0000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(10, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 13);
            this.label8.TabIndex = 197;
            this.label8.Text = "Chave de Acesso";
            // 
            // lblEmissao
            // 
            this.lblEmissao.AutoSize = true;
            this.lblEmissao.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmissao.Location = new System.Drawing.Point(323, 20);
            this.lblEmissao.Name = "lblEmissao";
            this.lblEmissao.Size = new System.Drawing.Size(129, 29);
            this.lblEmissao.TabIndex = 196;
            this.lblEmissao.Text = "14/04/2015";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(325, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 195;
            this.label5.Text = "Data Emissão";
            // 
            // lblNumeroNFe
            // 
            this.lblNumeroNFe.AutoSize = true;
            this.lblNumeroNFe.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroNFe.Location = new System.Drawing.Point(173, 20);
            this.lblNumeroNFe.Name = "lblNumeroNFe";
            this.lblNumeroNFe.Size = new System.Drawing.Size(121, 29);
            this.lblNumeroNFe.TabIndex = 194;
            this.lblNumeroNFe.Text = "000000000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(175, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 193;
            this.label3.Text = "Numero NF-e";
            // 
            // lblAcao
            // 
            this.lblAcao.AutoSize = true;
            this.lblAcao.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAcao.Location = new System.Drawing.Point(8, 20);
            this.lblAcao.Name = "lblAcao";
            this.lblAcao.Size = new System.Drawing.Size(132, 29);
            this.lblAcao.TabIndex = 192;
            this.lblAcao.Text = "CONSULTAR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 191;
            this.label1.Text = "Ação";
            // 
            // lblMensagemFechamento
            // 
            this.lblMensagemFechamento.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagemFechamento.ForeColor = System.Drawing.Color.Red;
            this.lblMensagemFechamento.Location = new System.Drawing.Point(12, 277);
            this.lblMensagemFechamento.Name = "lblMensagemFechamento";
            this.lblMensagemFechamento.Size = new System.Drawing.Size(587, 16);
            this.lblMensagemFechamento.TabIndex = 203;
            this.lblMensagemFechamento.Text = "Pressione [ ESC ] para sair ou aguarde fechamento automático em 7 segundos...";
            this.lblMensagemFechamento.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timerFechamento
            // 
            this.timerFechamento.Interval = 1000;
            this.timerFechamento.Tick += new System.EventHandler(this.timerFechamento_Tick);
            // 
            // FrmAcoesNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 277);
            this.Controls.Add(this.lblMensagemFechamento);
            this.Controls.Add(this.lblDetalhesRetorno);
            this.Controls.Add(this.imgLoad);
            this.Controls.Add(this.lblRetornoSefaz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblChaveAcesso);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblEmissao);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblNumeroNFe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblAcao);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmAcoesNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ações NF-e";
            this.Load += new System.EventHandler(this.FrmAcoesNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAcoesNFe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDetalhesRetorno;
        private System.Windows.Forms.PictureBox imgLoad;
        private System.Windows.Forms.Label lblRetornoSefaz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblChaveAcesso;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblEmissao;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblNumeroNFe;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAcao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMensagemFechamento;
        private System.Windows.Forms.Timer timerFechamento;
    }
}
