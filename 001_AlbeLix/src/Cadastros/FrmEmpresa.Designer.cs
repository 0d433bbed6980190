namespace AlbeLix.Cadastros
{
    partial class FrmEmpresa
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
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
            this.tabEmpresa = new System.Windows.Forms.TabControl();
            this.tabDadosEmpresa = new System.Windows.Forms.TabPage();
            this.lblRazaoSocial = new System.Windows.Forms.Label();
            this.txtRazaoSocial = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblNomeFantasia = new System.Windows.Forms.Label();
            this.txtNomeFantasia = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblCNPJ = new System.Windows.Forms.Label();
            this.txtCNPJ = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblInscricaoEstadual = new System.Windows.Forms.Label();
            this.txtInscricaoEstadual = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblInscricaoMunicipal = new System.Windows.Forms.Label();
            this.txtInscricaoMunicipal = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblFone = new System.Windows.Forms.Label();
            this.txtFone = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblCelular = new System.Windows.Forms.Label();
            this.txtCelular = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblRegimeTributacao = new System.Windows.Forms.Label();
            this.cbbRegimeTributacao = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.lblSite = new System.Windows.Forms.Label();
            this.txtSite = new AlbeLix.Componentes.TextBoxNorriVio();
            this.tabEndereco = new System.Windows.Forms.TabPage();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txtEndereco = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtNumero = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblComplemento = new System.Windows.Forms.Label();
            this.txtComplemento = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblBairro = new System.Windows.Forms.Label();
            this.txtBairro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblCep = new System.Windows.Forms.Label();
            this.txtCep = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblCidade = new System.Windows.Forms.Label();
            this.txtCidade = new AlbeLix.Componentes.TextBoxNorriVio();
            this.btnFindCidade = new System.Windows.Forms.Button();
            this.tabEmail = new System.Windows.Forms.TabPage();
            this.lblEmailDescricao = new System.Windows.Forms.Label();
            this.txtEmailDescricao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblEmailSenha = new System.Windows.Forms.Label();
            this.txtEmailSenha = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblEmailSmtp = new System.Windows.Forms.Label();
            this.txtEmailSmtp = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblEmailPorta = new System.Windows.Forms.Label();
            this.txtEmailPorta = new AlbeLix.Componentes.NumericTextBox();
            this.chkEmailRequerAutenticacao = new System.Windows.Forms.CheckBox();
            this.tabContador = new System.Windows.Forms.TabPage();
            this.lblNomeContador = new System.Windows.Forms.Label();
            this.txtNomeContador = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblFoneContador = new System.Windows.Forms.Label();
            this.txtFoneContador = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblEmailContador = new System.Windows.Forms.Label();
            this.txtEmailContador = new AlbeLix.Componentes.TextBoxNorriVio();
            this.tabCertificado = new System.Windows.Forms.TabPage();
            this.lblCertificadoDigital = new System.Windows.Forms.Label();
            this.cbbCertificadoDigital = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.tabEmpresa.SuspendLayout();
            this.tabDadosEmpresa.SuspendLayout();
            this.tabEndereco.SuspendLayout();
            this.tabEmail.SuspendLayout();
            this.tabContador.SuspendLayout();
            this.tabCertificado.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabEmpresa
            // 
            this.tabEmpresa.Controls.Add(this.tabDadosEmpresa);
            this.tabEmpresa.Controls.Add(this.tabEndereco);
            this.tabEmpresa.Controls.Add(this.tabEmail);
            this.tabEmpresa.Controls.Add(this.tabContador);
            this.tabEmpresa.Controls.Add(this.tabCertificado);
            this.tabEmpresa.Location = new System.Drawing.Point(9, 9);
            this.tabEmpresa.Name = "tabEmpresa";
            this.tabEmpresa.Size = new System.Drawing.Size(560, 310);
            this.tabEmpresa.TabIndex = 0;
            // 
            // tabDadosEmpresa
            // 
            this.tabDadosEmpresa.Controls.Add(this.txtSite);
            this.tabDadosEmpresa.Controls.Add(this.lblSite);
            this.tabDadosEmpresa.Controls.Add(this.cbbRegimeTributacao);
            this.tabDadosEmpresa.Controls.Add(this.lblRegimeTributacao);
            this.tabDadosEmpresa.Controls.Add(this.txtCelular);
            this.tabDadosEmpresa.Controls.Add(this.lblCelular);
            this.tabDadosEmpresa.Controls.Add(this.txtFax);
            this.tabDadosEmpresa.Controls.Add(this.lblFax);
            this.tabDadosEmpresa.Controls.Add(this.txtFone);
            this.tabDadosEmpresa.Controls.Add(this.lblFone);
            this.tabDadosEmpresa.Controls.Add(this.txtInscricaoMunicipal);
            this.tabDadosEmpresa.Controls.Add(this.lblInscricaoMunicipal);
            this.tabDadosEmpresa.Controls.Add(this.txtInscricaoEstadual);
            this.tabDadosEmpresa.Controls.Add(this.lblInscricaoEstadual);
            this.tabDadosEmpresa.Controls.Add(this.txtCNPJ);
            this.tabDadosEmpresa.Controls.Add(this.lblCNPJ);
            this.tabDadosEmpresa.Controls.Add(this.txtNomeFantasia);
            this.tabDadosEmpresa.Controls.Add(this.lblNomeFantasia);
            this.tabDadosEmpresa.Controls.Add(this.txtRazaoSocial);
            this.tabDadosEmpresa.Controls.Add(this.lblRazaoSocial);
            this.tabDadosEmpresa.Location = new System.Drawing.Point(4, 22);
            this.tabDadosEmpresa.Name = "tabDadosEmpresa";
            this.tabDadosEmpresa.Padding = new System.Windows.Forms.Padding(3);
            this.tabDadosEmpresa.Size = new System.Drawing.Size(552, 284);
            this.tabDadosEmpresa.TabIndex = 0;
            this.tabDadosEmpresa.Text = "Dados da empresa";
            this.tabDadosEmpresa.UseVisualStyleBackColor = true;
            // 
            // lblRazaoSocial
            // 
            this.lblRazaoSocial.AutoSize = true;
            this.lblRazaoSocial.Location = new System.Drawing.Point(12, 12);
            this.lblRazaoSocial.Name = "lblRazaoSocial";
            this.lblRazaoSocial.TabIndex = 0;
            this.lblRazaoSocial.Text = "Razão social *";
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRazaoSocial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRazaoSocial.MaxLength = 150;
            this.txtRazaoSocial.Location = new System.Drawing.Point(15, 28);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Size = new System.Drawing.Size(520, 21);
            this.txtRazaoSocial.TabIndex = 1;
            // 
            // lblNomeFantasia
            // 
            this.lblNomeFantasia.AutoSize = true;
            this.lblNomeFantasia.Location = new System.Drawing.Point(12, 55);
            this.lblNomeFantasia.Name = "lblNomeFantasia";
            this.lblNomeFantasia.TabIndex = 2;
            this.lblNomeFantasia.Text = "Nome fantasia";
            // 
            // txtNomeFantasia
            // 
            this.txtNomeFantasia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeFantasia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeFantasia.MaxLength = 150;
            this.txtNomeFantasia.Location = new System.Drawing.Point(15, 71);
            this.txtNomeFantasia.Name = "txtNomeFantasia";
            this.txtNomeFantasia.Size = new System.Drawing.Size(520, 21);
            this.txtNomeFantasia.TabIndex = 3;
            // 
            // lblCNPJ
            // 
            this.lblCNPJ.AutoSize = true;
            this.lblCNPJ.Location = new System.Drawing.Point(12, 98);
            this.lblCNPJ.Name = "lblCNPJ";
            this.lblCNPJ.TabIndex = 4;
            this.lblCNPJ.Text = "CNPJ *";
            // 
            // txtCNPJ
            // 
            this.txtCNPJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNPJ.MaxLength = 18;
            this.txtCNPJ.Location = new System.Drawing.Point(15, 114);
            this.txtCNPJ.Name = "txtCNPJ";
            this.txtCNPJ.Size = new System.Drawing.Size(160, 21);
            this.txtCNPJ.TabIndex = 5;
            this.txtCNPJ.Leave += new System.EventHandler(this.txtCNPJ_Leave);
            // 
            // lblInscricaoEstadual
            // 
            this.lblInscricaoEstadual.AutoSize = true;
            this.lblInscricaoEstadual.Location = new System.Drawing.Point(187, 98);
            this.lblInscricaoEstadual.Name = "lblInscricaoEstadual";
            this.lblInscricaoEstadual.TabIndex = 6;
            this.lblInscricaoEstadual.Text = "Inscrição estadual";
            // 
            // txtInscricaoEstadual
            // 
            this.txtInscricaoEstadual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInscricaoEstadual.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInscricaoEstadual.MaxLength = 20;
            this.txtInscricaoEstadual.Location = new System.Drawing.Point(190, 114);
            this.txtInscricaoEstadual.Name = "txtInscricaoEstadual";
            this.txtInscricaoEstadual.Size = new System.Drawing.Size(160, 21);
            this.txtInscricaoEstadual.TabIndex = 7;
            // 
            // lblInscricaoMunicipal
            // 
            this.lblInscricaoMunicipal.AutoSize = true;
            this.lblInscricaoMunicipal.Location = new System.Drawing.Point(362, 98);
            this.lblInscricaoMunicipal.Name = "lblInscricaoMunicipal";
            this.lblInscricaoMunicipal.TabIndex = 8;
            this.lblInscricaoMunicipal.Text = "Inscrição municipal";
            // 
            // txtInscricaoMunicipal
            // 
            this.txtInscricaoMunicipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInscricaoMunicipal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInscricaoMunicipal.MaxLength = 20;
            this.txtInscricaoMunicipal.Location = new System.Drawing.Point(365, 114);
            this.txtInscricaoMunicipal.Name = "txtInscricaoMunicipal";
            this.txtInscricaoMunicipal.Size = new System.Drawing.Size(170, 21);
            this.txtInscricaoMunicipal.TabIndex = 9;
            // 
            // lblFone
            // 
            this.lblFone.AutoSize = true;
            this.lblFone.Location = new System.Drawing.Point(12, 141);
            this.lblFone.Name = "lblFone";
            this.lblFone.TabIndex = 10;
            this.lblFone.Text = "Fone";
            // 
            // txtFone
            // 
            this.txtFone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFone.MaxLength = 20;
            this.txtFone.Location = new System.Drawing.Point(15, 157);
            this.txtFone.Name = "txtFone";
            this.txtFone.Size = new System.Drawing.Size(160, 21);
            this.txtFone.TabIndex = 11;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(187, 141);
            this.lblFax.Name = "lblFax";
            this.lblFax.TabIndex = 12;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFax.MaxLength = 20;
            this.txtFax.Location = new System.Drawing.Point(190, 157);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(160, 21);
            this.txtFax.TabIndex = 13;
            // 
            // lblCelular
            // 
            this.lblCelular.AutoSize = true;
            this.lblCelular.Location = new System.Drawing.Point(362, 141);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.TabIndex = 14;
            this.lblCelular.Text = "Celular";
            // 
            // txtCelular
            // 
            this.txtCelular.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCelular.MaxLength = 20;
            this.txtCelular.Location = new System.Drawing.Point(365, 157);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(170, 21);
            this.txtCelular.TabIndex = 15;
            // 
            // lblRegimeTributacao
            // 
            this.lblRegimeTributacao.AutoSize = true;
            this.lblRegimeTributacao.Location = new System.Drawing.Point(12, 184);
            this.lblRegimeTributacao.Name = "lblRegimeTributacao";
            this.lblRegimeTributacao.TabIndex = 16;
            this.lblRegimeTributacao.Text = "Regime de tributação";
            // 
            // cbbRegimeTributacao
            // 
            this.cbbRegimeTributacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRegimeTributacao.FormattingEnabled = true;
            this.cbbRegimeTributacao.Items.AddRange(new object[] {
            "1 - Simples nacional",
            "2 - Tributação normal"});
            this.cbbRegimeTributacao.Location = new System.Drawing.Point(15, 200);
            this.cbbRegimeTributacao.Name = "cbbRegimeTributacao";
            this.cbbRegimeTributacao.Size = new System.Drawing.Size(520, 21);
            this.cbbRegimeTributacao.TabIndex = 17;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(12, 227);
            this.lblSite.Name = "lblSite";
            this.lblSite.TabIndex = 18;
            this.lblSite.Text = "Site";
            // 
            // txtSite
            // 
            this.txtSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSite.MaxLength = 150;
            this.txtSite.Location = new System.Drawing.Point(15, 243);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(520, 21);
            this.txtSite.TabIndex = 19;
            // 
            // tabEndereco
            // 
            this.tabEndereco.Controls.Add(this.btnFindCidade);
            this.tabEndereco.Controls.Add(this.txtCidade);
            this.tabEndereco.Controls.Add(this.lblCidade);
            this.tabEndereco.Controls.Add(this.txtCep);
            this.tabEndereco.Controls.Add(this.lblCep);
            this.tabEndereco.Controls.Add(this.txtBairro);
            this.tabEndereco.Controls.Add(this.lblBairro);
            this.tabEndereco.Controls.Add(this.txtComplemento);
            this.tabEndereco.Controls.Add(this.lblComplemento);
            this.tabEndereco.Controls.Add(this.txtNumero);
            this.tabEndereco.Controls.Add(this.lblNumero);
            this.tabEndereco.Controls.Add(this.txtEndereco);
            this.tabEndereco.Controls.Add(this.lblEndereco);
            this.tabEndereco.Location = new System.Drawing.Point(4, 22);
            this.tabEndereco.Name = "tabEndereco";
            this.tabEndereco.Padding = new System.Windows.Forms.Padding(3);
            this.tabEndereco.Size = new System.Drawing.Size(552, 284);
            this.tabEndereco.TabIndex = 1;
            this.tabEndereco.Text = "Endereço";
            this.tabEndereco.UseVisualStyleBackColor = true;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(12, 12);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.TabIndex = 0;
            this.lblEndereco.Text = "Endereço";
            // 
            // txtEndereco
            // 
            this.txtEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEndereco.MaxLength = 150;
            this.txtEndereco.Location = new System.Drawing.Point(15, 28);
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(410, 21);
            this.txtEndereco.TabIndex = 1;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(432, 12);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.TabIndex = 2;
            this.lblNumero.Text = "Número";
            // 
            // txtNumero
            // 
            this.txtNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumero.MaxLength = 20;
            this.txtNumero.Location = new System.Drawing.Point(435, 28);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(100, 21);
            this.txtNumero.TabIndex = 3;
            // 
            // lblComplemento
            // 
            this.lblComplemento.AutoSize = true;
            this.lblComplemento.Location = new System.Drawing.Point(12, 55);
            this.lblComplemento.Name = "lblComplemento";
            this.lblComplemento.TabIndex = 4;
            this.lblComplemento.Text = "Complemento";
            // 
            // txtComplemento
            // 
            this.txtComplemento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComplemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComplemento.MaxLength = 80;
            this.txtComplemento.Location = new System.Drawing.Point(15, 71);
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(250, 21);
            this.txtComplemento.TabIndex = 5;
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Location = new System.Drawing.Point(272, 55);
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.TabIndex = 6;
            this.lblBairro.Text = "Bairro";
            // 
            // txtBairro
            // 
            this.txtBairro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBairro.MaxLength = 80;
            this.txtBairro.Location = new System.Drawing.Point(275, 71);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(260, 21);
            this.txtBairro.TabIndex = 7;
            // 
            // lblCep
            // 
            this.lblCep.AutoSize = true;
            this.lblCep.Location = new System.Drawing.Point(12, 98);
            this.lblCep.Name = "lblCep";
            this.lblCep.TabIndex = 8;
            this.lblCep.Text = "CEP";
            // 
            // txtCep
            // 
            this.txtCep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCep.MaxLength = 10;
            this.txtCep.Location = new System.Drawing.Point(15, 114);
            this.txtCep.Name = "txtCep";
            this.txtCep.Size = new System.Drawing.Size(100, 21);
            this.txtCep.TabIndex = 9;
            // 
            // lblCidade
            // 
            this.lblCidade.AutoSize = true;
            this.lblCidade.Location = new System.Drawing.Point(122, 98);
            this.lblCidade.Name = "lblCidade";
            this.lblCidade.TabIndex = 10;
            this.lblCidade.Text = "Cidade *";
            // 
            // txtCidade
            // 
            this.txtCidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCidade.ReadOnly = true;
            this.txtCidade.TabStop = false;
            this.txtCidade.Location = new System.Drawing.Point(125, 114);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(375, 21);
            this.txtCidade.TabIndex = 11;
            // 
            // btnFindCidade
            // 
            this.btnFindCidade.Location = new System.Drawing.Point(505, 113);
            this.btnFindCidade.Name = "btnFindCidade";
            this.btnFindCidade.Size = new System.Drawing.Size(30, 23);
            this.btnFindCidade.TabIndex = 12;
            this.btnFindCidade.Text = "...";
            this.btnFindCidade.UseVisualStyleBackColor = true;
            this.btnFindCidade.Click += new System.EventHandler(this.btnFindCidade_Click);
            // 
            // tabEmail
            // 
            this.tabEmail.Controls.Add(this.chkEmailRequerAutenticacao);
            this.tabEmail.Controls.Add(this.txtEmailPorta);
            this.tabEmail.Controls.Add(this.lblEmailPorta);
            this.tabEmail.Controls.Add(this.txtEmailSmtp);
            this.tabEmail.Controls.Add(this.lblEmailSmtp);
            this.tabEmail.Controls.Add(this.txtEmailSenha);
            this.tabEmail.Controls.Add(this.lblEmailSenha);
            this.tabEmail.Controls.Add(this.txtEmailDescricao);
            this.tabEmail.Controls.Add(this.lblEmailDescricao);
            this.tabEmail.Location = new System.Drawing.Point(4, 22);
            this.tabEmail.Name = "tabEmail";
            this.tabEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmail.Size = new System.Drawing.Size(552, 284);
            this.tabEmail.TabIndex = 2;
            this.tabEmail.Text = "E-mail";
            this.tabEmail.UseVisualStyleBackColor = true;
            // 
            // lblEmailDescricao
            // 
            this.lblEmailDescricao.AutoSize = true;
            this.lblEmailDescricao.Location = new System.Drawing.Point(12, 12);
            this.lblEmailDescricao.Name = "lblEmailDescricao";
            this.lblEmailDescricao.TabIndex = 0;
            this.lblEmailDescricao.Text = "E-mail";
            // 
            // txtEmailDescricao
            // 
            this.txtEmailDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailDescricao.MaxLength = 150;
            this.txtEmailDescricao.Location = new System.Drawing.Point(15, 28);
            this.txtEmailDescricao.Name = "txtEmailDescricao";
            this.txtEmailDescricao.Size = new System.Drawing.Size(520, 21);
            this.txtEmailDescricao.TabIndex = 1;
            // 
            // lblEmailSenha
            // 
            this.lblEmailSenha.AutoSize = true;
            this.lblEmailSenha.Location = new System.Drawing.Point(12, 55);
            this.lblEmailSenha.Name = "lblEmailSenha";
            this.lblEmailSenha.TabIndex = 2;
            this.lblEmailSenha.Text = "Senha do e-mail";
            // 
            // txtEmailSenha
            // 
            this.txtEmailSenha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailSenha.MaxLength = 100;
            this.txtEmailSenha.PasswordChar = '*';
            this.txtEmailSenha.Location = new System.Drawing.Point(15, 71);
            this.txtEmailSenha.Name = "txtEmailSenha";
            this.txtEmailSenha.Size = new System.Drawing.Size(250, 21);
            this.txtEmailSenha.TabIndex = 3;
            // 
            // lblEmailSmtp
            // 
            this.lblEmailSmtp.AutoSize = true;
            this.lblEmailSmtp.Location = new System.Drawing.Point(12, 98);
            this.lblEmailSmtp.Name = "lblEmailSmtp";
            this.lblEmailSmtp.TabIndex = 4;
            this.lblEmailSmtp.Text = "Servidor SMTP";
            // 
            // txtEmailSmtp
            // 
            this.txtEmailSmtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailSmtp.MaxLength = 150;
            this.txtEmailSmtp.Location = new System.Drawing.Point(15, 114);
            this.txtEmailSmtp.Name = "txtEmailSmtp";
            this.txtEmailSmtp.Size = new System.Drawing.Size(410, 21);
            this.txtEmailSmtp.TabIndex = 5;
            // 
            // lblEmailPorta
            // 
            this.lblEmailPorta.AutoSize = true;
            this.lblEmailPorta.Location = new System.Drawing.Point(432, 98);
            this.lblEmailPorta.Name = "lblEmailPorta";
            this.lblEmailPorta.TabIndex = 6;
            this.lblEmailPorta.Text = "Porta";
            // 
            // txtEmailPorta
            // 
            this.txtEmailPorta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailPorta.MaxLength = 5;
            this.txtEmailPorta.Location = new System.Drawing.Point(435, 114);
            this.txtEmailPorta.Name = "txtEmailPorta";
            this.txtEmailPorta.Size = new System.Drawing.Size(100, 21);
            this.txtEmailPorta.TabIndex = 7;
            // 
            // chkEmailRequerAutenticacao
            // 
            this.chkEmailRequerAutenticacao.AutoSize = true;
            this.chkEmailRequerAutenticacao.Location = new System.Drawing.Point(15, 145);
            this.chkEmailRequerAutenticacao.Name = "chkEmailRequerAutenticacao";
            this.chkEmailRequerAutenticacao.TabIndex = 8;
            this.chkEmailRequerAutenticacao.Text = "Servidor requer autenticação";
            this.chkEmailRequerAutenticacao.UseVisualStyleBackColor = true;
            this.chkEmailRequerAutenticacao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkEmailRequerAutenticacao_KeyDown);
            // 
            // tabContador
            // 
            this.tabContador.Controls.Add(this.txtEmailContador);
            this.tabContador.Controls.Add(this.lblEmailContador);
            this.tabContador.Controls.Add(this.txtFoneContador);
            this.tabContador.Controls.Add(this.lblFoneContador);
            this.tabContador.Controls.Add(this.txtNomeContador);
            this.tabContador.Controls.Add(this.lblNomeContador);
            this.tabContador.Location = new System.Drawing.Point(4, 22);
            this.tabContador.Name = "tabContador";
            this.tabContador.Padding = new System.Windows.Forms.Padding(3);
            this.tabContador.Size = new System.Drawing.Size(552, 284);
            this.tabContador.TabIndex = 3;
            this.tabContador.Text = "Contador";
            this.tabContador.UseVisualStyleBackColor = true;
            // 
            // lblNomeContador
            // 
            this.lblNomeContador.AutoSize = true;
            this.lblNomeContador.Location = new System.Drawing.Point(12, 12);
            this.lblNomeContador.Name = "lblNomeContador";
            this.lblNomeContador.TabIndex = 0;
            this.lblNomeContador.Text = "Nome do contador";
            // 
            // txtNomeContador
            // 
            this.txtNomeContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeContador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeContador.MaxLength = 100;
            this.txtNomeContador.Location = new System.Drawing.Point(15, 28);
            this.txtNomeContador.Name = "txtNomeContador";
            this.txtNomeContador.Size = new System.Drawing.Size(520, 21);
            this.txtNomeContador.TabIndex = 1;
            // 
            // lblFoneContador
            // 
            this.lblFoneContador.AutoSize = true;
            this.lblFoneContador.Location = new System.Drawing.Point(12, 55);
            this.lblFoneContador.Name = "lblFoneContador";
            this.lblFoneContador.TabIndex = 2;
            this.lblFoneContador.Text = "Fone do contador";
            // 
            // txtFoneContador
            // 
            this.txtFoneContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFoneContador.MaxLength = 20;
            this.txtFoneContador.Location = new System.Drawing.Point(15, 71);
            this.txtFoneContador.Name = "txtFoneContador";
            this.txtFoneContador.Size = new System.Drawing.Size(160, 21);
            this.txtFoneContador.TabIndex = 3;
            // 
            // lblEmailContador
            // 
            this.lblEmailContador.AutoSize = true;
            this.lblEmailContador.Location = new System.Drawing.Point(12, 98);
            this.lblEmailContador.Name = "lblEmailContador";
            this.lblEmailContador.TabIndex = 4;
            this.lblEmailContador.Text = "E-mail do contador";
            // 
            // txtEmailContador
            // 
            this.txtEmailContador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailContador.MaxLength = 150;
            this.txtEmailContador.Location = new System.Drawing.Point(15, 114);
            this.txtEmailContador.Name = "txtEmailContador";
            this.txtEmailContador.Size = new System.Drawing.Size(520, 21);
            this.txtEmailContador.TabIndex = 5;
            // 
            // tabCertificado
            // 
            this.tabCertificado.Controls.Add(this.cbbCertificadoDigital);
            this.tabCertificado.Controls.Add(this.lblCertificadoDigital);
            this.tabCertificado.Location = new System.Drawing.Point(4, 22);
            this.tabCertificado.Name = "tabCertificado";
            this.tabCertificado.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertificado.Size = new System.Drawing.Size(552, 284);
            this.tabCertificado.TabIndex = 4;
            this.tabCertificado.Text = "Certificado digital";
            this.tabCertificado.UseVisualStyleBackColor = true;
            // 
            // lblCertificadoDigital
            // 
            this.lblCertificadoDigital.AutoSize = true;
            this.lblCertificadoDigital.Location = new System.Drawing.Point(12, 12);
            this.lblCertificadoDigital.Name = "lblCertificadoDigital";
            this.lblCertificadoDigital.TabIndex = 0;
            this.lblCertificadoDigital.Text = "Certificado digital (repositório pessoal do usuário)";
            // 
            // cbbCertificadoDigital
            // 
            this.cbbCertificadoDigital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCertificadoDigital.FormattingEnabled = true;
            this.cbbCertificadoDigital.Location = new System.Drawing.Point(15, 28);
            this.cbbCertificadoDigital.Name = "cbbCertificadoDigital";
            this.cbbCertificadoDigital.Size = new System.Drawing.Size(520, 21);
            this.cbbCertificadoDigital.TabIndex = 1;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(303, 325);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(130, 35);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Text = "Confirmar [ F7 ]";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(439, 325);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(130, 35);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair [ Esc ]";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // FrmEmpresa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(578, 368);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.tabEmpresa);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEmpresa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Empresa";
            this.Load += new System.EventHandler(this.FrmEmpresa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEmpresa_KeyDown);
            this.tabCertificado.ResumeLayout(false);
            this.tabCertificado.PerformLayout();
            this.tabContador.ResumeLayout(false);
            this.tabContador.PerformLayout();
            this.tabEmail.ResumeLayout(false);
            this.tabEmail.PerformLayout();
            this.tabEndereco.ResumeLayout(false);
            this.tabEndereco.PerformLayout();
            this.tabDadosEmpresa.ResumeLayout(false);
            this.tabDadosEmpresa.PerformLayout();
            this.tabEmpresa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabEmpresa;
        private System.Windows.Forms.TabPage tabDadosEmpresa;
        private System.Windows.Forms.Label lblRazaoSocial;
        private AlbeLix.Componentes.TextBoxNorriVio txtRazaoSocial;
        private System.Windows.Forms.Label lblNomeFantasia;
        private AlbeLix.Componentes.TextBoxNorriVio txtNomeFantasia;
        private System.Windows.Forms.Label lblCNPJ;
        public AlbeLix.Componentes.TextBoxNorriVio txtCNPJ;
        private System.Windows.Forms.Label lblInscricaoEstadual;
        private AlbeLix.Componentes.TextBoxNorriVio txtInscricaoEstadual;
        private System.Windows.Forms.Label lblInscricaoMunicipal;
        private AlbeLix.Componentes.TextBoxNorriVio txtInscricaoMunicipal;
        private System.Windows.Forms.Label lblFone;
        private AlbeLix.Componentes.TextBoxNorriVio txtFone;
        private System.Windows.Forms.Label lblFax;
        private AlbeLix.Componentes.TextBoxNorriVio txtFax;
        private System.Windows.Forms.Label lblCelular;
        private AlbeLix.Componentes.TextBoxNorriVio txtCelular;
        private System.Windows.Forms.Label lblRegimeTributacao;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbRegimeTributacao;
        private System.Windows.Forms.Label lblSite;
        private AlbeLix.Componentes.TextBoxNorriVio txtSite;
        private System.Windows.Forms.TabPage tabEndereco;
        private System.Windows.Forms.Label lblEndereco;
        private AlbeLix.Componentes.TextBoxNorriVio txtEndereco;
        private System.Windows.Forms.Label lblNumero;
        private AlbeLix.Componentes.TextBoxNorriVio txtNumero;
        private System.Windows.Forms.Label lblComplemento;
        private AlbeLix.Componentes.TextBoxNorriVio txtComplemento;
        private System.Windows.Forms.Label lblBairro;
        private AlbeLix.Componentes.TextBoxNorriVio txtBairro;
        private System.Windows.Forms.Label lblCep;
        private AlbeLix.Componentes.TextBoxNorriVio txtCep;
        private System.Windows.Forms.Label lblCidade;
        private AlbeLix.Componentes.TextBoxNorriVio txtCidade;
        private System.Windows.Forms.Button btnFindCidade;
        private System.Windows.Forms.TabPage tabEmail;
        private System.Windows.Forms.Label lblEmailDescricao;
        private AlbeLix.Componentes.TextBoxNorriVio txtEmailDescricao;
        private System.Windows.Forms.Label lblEmailSenha;
        private AlbeLix.Componentes.TextBoxNorriVio txtEmailSenha;
        private System.Windows.Forms.Label lblEmailSmtp;
        private AlbeLix.Componentes.TextBoxNorriVio txtEmailSmtp;
        private System.Windows.Forms.Label lblEmailPorta;
        private AlbeLix.Componentes.NumericTextBox txtEmailPorta;
        private System.Windows.Forms.CheckBox chkEmailRequerAutenticacao;
        private System.Windows.Forms.TabPage tabContador;
        private System.Windows.Forms.Label lblNomeContador;
        private AlbeLix.Componentes.TextBoxNorriVio txtNomeContador;
        private System.Windows.Forms.Label lblFoneContador;
        private AlbeLix.Componentes.TextBoxNorriVio txtFoneContador;
        private System.Windows.Forms.Label lblEmailContador;
        private AlbeLix.Componentes.TextBoxNorriVio txtEmailContador;
        private System.Windows.Forms.TabPage tabCertificado;
        private System.Windows.Forms.Label lblCertificadoDigital;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbCertificadoDigital;
        private System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnSair;
    }
}
