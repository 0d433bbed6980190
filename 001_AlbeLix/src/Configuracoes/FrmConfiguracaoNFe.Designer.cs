namespace AlbeLix.Configuracoes
{
    partial class FrmConfiguracaoNFe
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
            this.cbbAmbiente = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbBuscaItemPor = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumeracaoInicialHomologacao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumeracaoInicialProducao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.chkGerarSTNaoGerarIcms = new System.Windows.Forms.CheckBox();
            this.chkCodigoFornecedorXmlDanfe = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMensagemFixa = new System.Windows.Forms.TextBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Ambiente";
            // 
            // cbbAmbiente
            // 
            this.cbbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAmbiente.FormattingEnabled = true;
            this.cbbAmbiente.Items.AddRange(new object[] {
            "1 - Produção",
            "2 - Homologação"});
            this.cbbAmbiente.Location = new System.Drawing.Point(8, 20);
            this.cbbAmbiente.Name = "cbbAmbiente";
            this.cbbAmbiente.Size = new System.Drawing.Size(200, 21);
            this.cbbAmbiente.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 5);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Buscar item por";
            // 
            // cbbBuscaItemPor
            // 
            this.cbbBuscaItemPor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBuscaItemPor.FormattingEnabled = true;
            this.cbbBuscaItemPor.Items.AddRange(new object[] {
            "0 - Código do item",
            "1 - Código de barras",
            "2 - Código do fornecedor"});
            this.cbbBuscaItemPor.Location = new System.Drawing.Point(214, 20);
            this.cbbBuscaItemPor.Name = "cbbBuscaItemPor";
            this.cbbBuscaItemPor.Size = new System.Drawing.Size(258, 21);
            this.cbbBuscaItemPor.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 45);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Numeração inicial homologação";
            // 
            // txtNumeracaoInicialHomologacao
            // 
            this.txtNumeracaoInicialHomologacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeracaoInicialHomologacao.MaxLength = 9;
            this.txtNumeracaoInicialHomologacao.Location = new System.Drawing.Point(8, 60);
            this.txtNumeracaoInicialHomologacao.Name = "txtNumeracaoInicialHomologacao";
            this.txtNumeracaoInicialHomologacao.Size = new System.Drawing.Size(200, 21);
            this.txtNumeracaoInicialHomologacao.TabIndex = 5;
            this.txtNumeracaoInicialHomologacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeracao_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(212, 45);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Numeração inicial produção";
            // 
            // txtNumeracaoInicialProducao
            // 
            this.txtNumeracaoInicialProducao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeracaoInicialProducao.MaxLength = 9;
            this.txtNumeracaoInicialProducao.Location = new System.Drawing.Point(214, 60);
            this.txtNumeracaoInicialProducao.Name = "txtNumeracaoInicialProducao";
            this.txtNumeracaoInicialProducao.Size = new System.Drawing.Size(200, 21);
            this.txtNumeracaoInicialProducao.TabIndex = 7;
            this.txtNumeracaoInicialProducao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeracao_KeyPress);
            // 
            // chkGerarSTNaoGerarIcms
            // 
            this.chkGerarSTNaoGerarIcms.AutoSize = true;
            this.chkGerarSTNaoGerarIcms.Location = new System.Drawing.Point(8, 88);
            this.chkGerarSTNaoGerarIcms.Name = "chkGerarSTNaoGerarIcms";
            this.chkGerarSTNaoGerarIcms.Size = new System.Drawing.Size(250, 17);
            this.chkGerarSTNaoGerarIcms.TabIndex = 8;
            this.chkGerarSTNaoGerarIcms.Text = "Gerar ICMS ST sem gerar o ICMS próprio";
            this.chkGerarSTNaoGerarIcms.UseVisualStyleBackColor = true;
            this.chkGerarSTNaoGerarIcms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_KeyDown);
            // 
            // chkCodigoFornecedorXmlDanfe
            // 
            this.chkCodigoFornecedorXmlDanfe.AutoSize = true;
            this.chkCodigoFornecedorXmlDanfe.Location = new System.Drawing.Point(8, 108);
            this.chkCodigoFornecedorXmlDanfe.Name = "chkCodigoFornecedorXmlDanfe";
            this.chkCodigoFornecedorXmlDanfe.Size = new System.Drawing.Size(330, 17);
            this.chkCodigoFornecedorXmlDanfe.TabIndex = 9;
            this.chkCodigoFornecedorXmlDanfe.Text = "Usar o código do fornecedor do item no XML e no DANFE";
            this.chkCodigoFornecedorXmlDanfe.UseVisualStyleBackColor = true;
            this.chkCodigoFornecedorXmlDanfe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chk_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 130);
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            this.label5.Text = "Mensagem fixa (informações complementares da NF-e)";
            // 
            // txtMensagemFixa
            // 
            this.txtMensagemFixa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMensagemFixa.Multiline = true;
            this.txtMensagemFixa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMensagemFixa.Location = new System.Drawing.Point(8, 145);
            this.txtMensagemFixa.Name = "txtMensagemFixa";
            this.txtMensagemFixa.Size = new System.Drawing.Size(464, 80);
            this.txtMensagemFixa.TabIndex = 11;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(175, 233);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(130, 30);
            this.btnConfirmar.TabIndex = 12;
            this.btnConfirmar.Text = " Confirmar [ F7 ]";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // FrmConfiguracaoNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 272);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.txtMensagemFixa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkCodigoFornecedorXmlDanfe);
            this.Controls.Add(this.chkGerarSTNaoGerarIcms);
            this.Controls.Add(this.txtNumeracaoInicialProducao);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNumeracaoInicialHomologacao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbBuscaItemPor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbbAmbiente);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmConfiguracaoNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações da NF-e";
            this.Load += new System.EventHandler(this.FrmConfiguracaoNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConfiguracaoNFe_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbAmbiente;
        private System.Windows.Forms.Label label2;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbBuscaItemPor;
        private System.Windows.Forms.Label label3;
        private AlbeLix.Componentes.TextBoxNorriVio txtNumeracaoInicialHomologacao;
        private System.Windows.Forms.Label label4;
        private AlbeLix.Componentes.TextBoxNorriVio txtNumeracaoInicialProducao;
        private System.Windows.Forms.CheckBox chkGerarSTNaoGerarIcms;
        private System.Windows.Forms.CheckBox chkCodigoFornecedorXmlDanfe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMensagemFixa;
        public System.Windows.Forms.Button btnConfirmar;
    }
}
