namespace AlbeLix.Cadastros
{
    partial class FrmGrupoImposto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGrupoImposto));
            this.tabGeral = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbbCofinsBaseCalculo = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbPisBaseCalculo = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIpiCodigoEnquadramento = new AlbeLix.Componentes.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.chkGerarCofinsST = new System.Windows.Forms.CheckBox();
            this.txtCofinsPercentualST = new AlbeLix.Componentes.DecimalTextBox();
            this.lblRegimeTributacao = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCofinsPercentualBaseCalculoST = new AlbeLix.Componentes.DecimalTextBox();
            this.cbbRegimeTributacao = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label21 = new System.Windows.Forms.Label();
            this.txtCofinsPercentual = new AlbeLix.Componentes.DecimalTextBox();
            this.rbtIcms = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCofinsPercentualBaseCalculo = new AlbeLix.Componentes.DecimalTextBox();
            this.rbtISSQN = new System.Windows.Forms.RadioButton();
            this.lblCofinsBaseCalculoPercentualOrValor = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbbCofins = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.txtDescricao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label25 = new System.Windows.Forms.Label();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tabIcms = new System.Windows.Forms.TabPage();
            this.chkCalcularIcmsST = new System.Windows.Forms.CheckBox();
            this.txtIcmsPercentual = new AlbeLix.Componentes.DecimalTextBox();
            this.txtIcmsPercentualBaseCalculo = new AlbeLix.Componentes.DecimalTextBox();
            this.cbbIcmsOrigem = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.cbbIcmsCstCsosn = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label55 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lblCstOrCsosn = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabIssqn = new System.Windows.Forms.TabPage();
            this.decimalTextBox6 = new AlbeLix.Componentes.DecimalTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxNorriVio1 = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.decimalTextBox5 = new AlbeLix.Componentes.DecimalTextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.chkCalcularIBPT = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.chkGerarFinanceiro = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbbIpiCst = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label36 = new System.Windows.Forms.Label();
            this.txtIpiPercentualBaseCalculo = new AlbeLix.Componentes.DecimalTextBox();
            this.txtDescricaoCFOP = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtIpiPercentual = new AlbeLix.Componentes.DecimalTextBox();
            this.btnFindCFOP = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodigoCFOP = new AlbeLix.Componentes.NumericTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cbbPis = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.lblPisBaseCalculoPercentualOrValor = new System.Windows.Forms.Label();
            this.txtPisPercentualBaseCalculo = new AlbeLix.Componentes.DecimalTextBox();
            this.lblPisPercentualOrValor = new System.Windows.Forms.Label();
            this.txtPisPercentual = new AlbeLix.Componentes.DecimalTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPisPercentualBaseCalculoST = new AlbeLix.Componentes.DecimalTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPisPercentualST = new AlbeLix.Componentes.DecimalTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkGerarPisST = new System.Windows.Forms.CheckBox();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.lblPercentualCreditoIcms = new System.Windows.Forms.Label();
            this.txtPercentualCreditoIcms = new AlbeLix.Componentes.DecimalTextBox();
            this.tabGeral.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPrincipal.SuspendLayout();
            this.tabIcms.SuspendLayout();
            this.tabIssqn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.tabPage1);
            this.tabGeral.Location = new System.Drawing.Point(9, 7);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.SelectedIndex = 0;
            this.tabGeral.Size = new System.Drawing.Size(775, 524);
            this.tabGeral.TabIndex = 283;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.cbbCofinsBaseCalculo);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbbPisBaseCalculo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtIpiCodigoEnquadramento);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.chkGerarCofinsST);
            this.tabPage1.Controls.Add(this.txtCofinsPercentualST);
            this.tabPage1.Controls.Add(this.lblRegimeTributacao);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.txtCofinsPercentualBaseCalculoST);
            this.tabPage1.Controls.Add(this.cbbRegimeTributacao);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.txtCofinsPercentual);
            this.tabPage1.Controls.Add(this.rbtIcms);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.txtCofinsPercentualBaseCalculo);
            this.tabPage1.Controls.Add(this.rbtISSQN);
            this.tabPage1.Controls.Add(this.lblCofinsBaseCalculoPercentualOrValor);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.cbbCofins);
            this.tabPage1.Controls.Add(this.txtDescricao);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.tabPrincipal);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.chkCalcularIBPT);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.chkGerarFinanceiro);
            this.tabPage1.Controls.Add(this.label54);
            this.tabPage1.Controls.Add(this.cbbIpiCst);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.txtIpiPercentualBaseCalculo);
            this.tabPage1.Controls.Add(this.txtDescricaoCFOP);
            this.tabPage1.Controls.Add(this.txtIpiPercentual);
            this.tabPage1.Controls.Add(this.btnFindCFOP);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtCodigoCFOP);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.cbbPis);
            this.tabPage1.Controls.Add(this.lblPisBaseCalculoPercentualOrValor);
            this.tabPage1.Controls.Add(this.txtPisPercentualBaseCalculo);
            this.tabPage1.Controls.Add(this.lblPisPercentualOrValor);
            this.tabPage1.Controls.Add(this.txtPisPercentual);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtPisPercentualBaseCalculoST);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtPisPercentualST);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.chkGerarPisST);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(767, 498);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Grupo de imposto";
            // 
            // cbbCofinsBaseCalculo
            // 
            this.cbbCofinsBaseCalculo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCofinsBaseCalculo.FormattingEnabled = true;
            this.cbbCofinsBaseCalculo.Items.AddRange(new object[] {
            "1 - Percentual",
            "2 - Valor"});
            this.cbbCofinsBaseCalculo.Location = new System.Drawing.Point(8, 468);
            this.cbbCofinsBaseCalculo.Name = "cbbCofinsBaseCalculo";
            this.cbbCofinsBaseCalculo.Size = new System.Drawing.Size(121, 21);
            this.cbbCofinsBaseCalculo.TabIndex = 378;
            this.cbbCofinsBaseCalculo.SelectedIndexChanged += new System.EventHandler(this.cbbCofinsBaseCalculo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 452);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 377;
            this.label1.Text = "Base de Cálculo";
            // 
            // cbbPisBaseCalculo
            // 
            this.cbbPisBaseCalculo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPisBaseCalculo.FormattingEnabled = true;
            this.cbbPisBaseCalculo.Items.AddRange(new object[] {
            "1 - Percentual",
            "2 - Valor"});
            this.cbbPisBaseCalculo.Location = new System.Drawing.Point(9, 371);
            this.cbbPisBaseCalculo.Name = "cbbPisBaseCalculo";
            this.cbbPisBaseCalculo.Size = new System.Drawing.Size(121, 21);
            this.cbbPisBaseCalculo.TabIndex = 376;
            this.cbbPisBaseCalculo.SelectedIndexChanged += new System.EventHandler(this.cbbPisBaseCalculo_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 375;
            this.label3.Text = "Base de Cálculo";
            // 
            // txtIpiCodigoEnquadramento
            // 
            this.txtIpiCodigoEnquadramento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIpiCodigoEnquadramento.Location = new System.Drawing.Point(357, 269);
            this.txtIpiCodigoEnquadramento.MaxLength = 3;
            this.txtIpiCodigoEnquadramento.Name = "txtIpiCodigoEnquadramento";
            this.txtIpiCodigoEnquadramento.Size = new System.Drawing.Size(142, 21);
            this.txtIpiCodigoEnquadramento.TabIndex = 12;
            this.txtIpiCodigoEnquadramento.Text = "0";
            this.txtIpiCodigoEnquadramento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIpiCodigoEnquadramento.ValorInteiro = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(358, 254);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 13);
            this.label5.TabIndex = 373;
            this.label5.Text = "Cód. Enquadramento IPI";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(6, 3);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 13);
            this.label35.TabIndex = 284;
            this.label35.Text = "Descrição";
            // 
            // chkGerarCofinsST
            // 
            this.chkGerarCofinsST.AutoSize = true;
            this.chkGerarCofinsST.Enabled = false;
            this.chkGerarCofinsST.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGerarCofinsST.Location = new System.Drawing.Point(402, 472);
            this.chkGerarCofinsST.Name = "chkGerarCofinsST";
            this.chkGerarCofinsST.Size = new System.Drawing.Size(91, 15);
            this.chkGerarCofinsST.TabIndex = 24;
            this.chkGerarCofinsST.Text = "Gerar Cofins ST";
            this.chkGerarCofinsST.UseVisualStyleBackColor = true;
            // 
            // txtCofinsPercentualST
            // 
            this.txtCofinsPercentualST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCofinsPercentualST.Location = new System.Drawing.Point(640, 469);
            this.txtCofinsPercentualST.Name = "txtCofinsPercentualST";
            this.txtCofinsPercentualST.Size = new System.Drawing.Size(116, 21);
            this.txtCofinsPercentualST.TabIndex = 26;
            this.txtCofinsPercentualST.Text = "0,00";
            this.txtCofinsPercentualST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCofinsPercentualST.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblRegimeTributacao
            // 
            this.lblRegimeTributacao.AutoSize = true;
            this.lblRegimeTributacao.ForeColor = System.Drawing.Color.Black;
            this.lblRegimeTributacao.Location = new System.Drawing.Point(486, 3);
            this.lblRegimeTributacao.Name = "lblRegimeTributacao";
            this.lblRegimeTributacao.Size = new System.Drawing.Size(109, 13);
            this.lblRegimeTributacao.TabIndex = 263;
            this.lblRegimeTributacao.Text = "Regime de tributação";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(637, 453);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 360;
            this.label20.Text = "% Cofins ST";
            // 
            // txtCofinsPercentualBaseCalculoST
            // 
            this.txtCofinsPercentualBaseCalculoST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCofinsPercentualBaseCalculoST.Location = new System.Drawing.Point(494, 469);
            this.txtCofinsPercentualBaseCalculoST.Name = "txtCofinsPercentualBaseCalculoST";
            this.txtCofinsPercentualBaseCalculoST.Size = new System.Drawing.Size(140, 21);
            this.txtCofinsPercentualBaseCalculoST.TabIndex = 25;
            this.txtCofinsPercentualBaseCalculoST.Text = "0,00";
            this.txtCofinsPercentualBaseCalculoST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCofinsPercentualBaseCalculoST.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbbRegimeTributacao
            // 
            this.cbbRegimeTributacao.BackColor = System.Drawing.Color.LightBlue;
            this.cbbRegimeTributacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRegimeTributacao.Enabled = false;
            this.cbbRegimeTributacao.FormattingEnabled = true;
            this.cbbRegimeTributacao.Items.AddRange(new object[] {
            "1 - Simples nacional",
            "2 - Tributação normal"});
            this.cbbRegimeTributacao.Location = new System.Drawing.Point(489, 18);
            this.cbbRegimeTributacao.Name = "cbbRegimeTributacao";
            this.cbbRegimeTributacao.Size = new System.Drawing.Size(199, 21);
            this.cbbRegimeTributacao.TabIndex = 1;
            this.cbbRegimeTributacao.SelectedIndexChanged += new System.EventHandler(this.cbbRegimeTributacao_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(491, 453);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 13);
            this.label21.TabIndex = 358;
            this.label21.Text = "% BC (Cofins ST)";
            // 
            // txtCofinsPercentual
            // 
            this.txtCofinsPercentual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCofinsPercentual.Location = new System.Drawing.Point(278, 469);
            this.txtCofinsPercentual.Name = "txtCofinsPercentual";
            this.txtCofinsPercentual.Size = new System.Drawing.Size(111, 21);
            this.txtCofinsPercentual.TabIndex = 23;
            this.txtCofinsPercentual.Text = "0,00";
            this.txtCofinsPercentual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCofinsPercentual.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rbtIcms
            // 
            this.rbtIcms.AutoSize = true;
            this.rbtIcms.Checked = true;
            this.rbtIcms.Location = new System.Drawing.Point(702, 23);
            this.rbtIcms.Name = "rbtIcms";
            this.rbtIcms.Size = new System.Drawing.Size(50, 17);
            this.rbtIcms.TabIndex = 3;
            this.rbtIcms.TabStop = true;
            this.rbtIcms.Text = "ICMS";
            this.rbtIcms.UseVisualStyleBackColor = true;
            this.rbtIcms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtIcms_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(275, 454);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 13);
            this.label22.TabIndex = 356;
            this.label22.Text = "% Cofins";
            // 
            // txtCofinsPercentualBaseCalculo
            // 
            this.txtCofinsPercentualBaseCalculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCofinsPercentualBaseCalculo.Location = new System.Drawing.Point(149, 469);
            this.txtCofinsPercentualBaseCalculo.Name = "txtCofinsPercentualBaseCalculo";
            this.txtCofinsPercentualBaseCalculo.Size = new System.Drawing.Size(111, 21);
            this.txtCofinsPercentualBaseCalculo.TabIndex = 22;
            this.txtCofinsPercentualBaseCalculo.Text = "0,00";
            this.txtCofinsPercentualBaseCalculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCofinsPercentualBaseCalculo.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rbtISSQN
            // 
            this.rbtISSQN.AutoSize = true;
            this.rbtISSQN.Enabled = false;
            this.rbtISSQN.Location = new System.Drawing.Point(702, 6);
            this.rbtISSQN.Name = "rbtISSQN";
            this.rbtISSQN.Size = new System.Drawing.Size(56, 17);
            this.rbtISSQN.TabIndex = 2;
            this.rbtISSQN.Text = "ISSQN";
            this.rbtISSQN.UseVisualStyleBackColor = true;
            this.rbtISSQN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtIcms_KeyDown);
            // 
            // lblCofinsBaseCalculoPercentualOrValor
            // 
            this.lblCofinsBaseCalculoPercentualOrValor.AutoSize = true;
            this.lblCofinsBaseCalculoPercentualOrValor.Location = new System.Drawing.Point(145, 454);
            this.lblCofinsBaseCalculoPercentualOrValor.Name = "lblCofinsBaseCalculoPercentualOrValor";
            this.lblCofinsBaseCalculoPercentualOrValor.Size = new System.Drawing.Size(75, 13);
            this.lblCofinsBaseCalculoPercentualOrValor.TabIndex = 354;
            this.lblCofinsBaseCalculoPercentualOrValor.Text = "% BC (Cofins)";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.LightBlue;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(9, 395);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(747, 17);
            this.label24.TabIndex = 353;
            this.label24.Text = "COFINS";
            // 
            // cbbCofins
            // 
            this.cbbCofins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCofins.FormattingEnabled = true;
            this.cbbCofins.Location = new System.Drawing.Point(9, 429);
            this.cbbCofins.Name = "cbbCofins";
            this.cbbCofins.Size = new System.Drawing.Size(748, 21);
            this.cbbCofins.TabIndex = 21;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BackColor = System.Drawing.Color.LightBlue;
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Location = new System.Drawing.Point(8, 19);
            this.txtDescricao.MaxLength = 150;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(476, 21);
            this.txtDescricao.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 413);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(67, 13);
            this.label25.TabIndex = 352;
            this.label25.Text = "Cofins (CST)";
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tabIcms);
            this.tabPrincipal.Controls.Add(this.tabIssqn);
            this.tabPrincipal.Location = new System.Drawing.Point(8, 110);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(753, 115);
            this.tabPrincipal.TabIndex = 10;
            // 
            // tabIcms
            // 
            this.tabIcms.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabIcms.Controls.Add(this.txtPercentualCreditoIcms);
            this.tabIcms.Controls.Add(this.lblPercentualCreditoIcms);
            this.tabIcms.Controls.Add(this.chkCalcularIcmsST);
            this.tabIcms.Controls.Add(this.txtIcmsPercentual);
            this.tabIcms.Controls.Add(this.txtIcmsPercentualBaseCalculo);
            this.tabIcms.Controls.Add(this.cbbIcmsOrigem);
            this.tabIcms.Controls.Add(this.cbbIcmsCstCsosn);
            this.tabIcms.Controls.Add(this.label55);
            this.tabIcms.Controls.Add(this.label53);
            this.tabIcms.Controls.Add(this.lblCstOrCsosn);
            this.tabIcms.Controls.Add(this.label9);
            this.tabIcms.Location = new System.Drawing.Point(4, 22);
            this.tabIcms.Name = "tabIcms";
            this.tabIcms.Padding = new System.Windows.Forms.Padding(3);
            this.tabIcms.Size = new System.Drawing.Size(745, 89);
            this.tabIcms.TabIndex = 0;
            this.tabIcms.Text = "ICMS";
            // 
            // chkCalcularIcmsST
            // 
            this.chkCalcularIcmsST.AutoSize = true;
            this.chkCalcularIcmsST.Enabled = false;
            this.chkCalcularIcmsST.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCalcularIcmsST.Location = new System.Drawing.Point(172, 5);
            this.chkCalcularIcmsST.Name = "chkCalcularIcmsST";
            this.chkCalcularIcmsST.Size = new System.Drawing.Size(209, 15);
            this.chkCalcularIcmsST.TabIndex = 373;
            this.chkCalcularIcmsST.Text = "Calcular Icms Substituição Tributária";
            this.chkCalcularIcmsST.UseVisualStyleBackColor = true;
            // 
            // txtIcmsPercentual
            // 
            this.txtIcmsPercentual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIcmsPercentual.Location = new System.Drawing.Point(620, 61);
            this.txtIcmsPercentual.Name = "txtIcmsPercentual";
            this.txtIcmsPercentual.Size = new System.Drawing.Size(122, 21);
            this.txtIcmsPercentual.TabIndex = 3;
            this.txtIcmsPercentual.Text = "0,00";
            this.txtIcmsPercentual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIcmsPercentual.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtIcmsPercentualBaseCalculo
            // 
            this.txtIcmsPercentualBaseCalculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIcmsPercentualBaseCalculo.Location = new System.Drawing.Point(493, 61);
            this.txtIcmsPercentualBaseCalculo.Name = "txtIcmsPercentualBaseCalculo";
            this.txtIcmsPercentualBaseCalculo.Size = new System.Drawing.Size(122, 21);
            this.txtIcmsPercentualBaseCalculo.TabIndex = 2;
            this.txtIcmsPercentualBaseCalculo.Text = "0,00";
            this.txtIcmsPercentualBaseCalculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIcmsPercentualBaseCalculo.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cbbIcmsOrigem
            // 
            this.cbbIcmsOrigem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbIcmsOrigem.FormattingEnabled = true;
            this.cbbIcmsOrigem.Location = new System.Drawing.Point(7, 61);
            this.cbbIcmsOrigem.Name = "cbbIcmsOrigem";
            this.cbbIcmsOrigem.Size = new System.Drawing.Size(480, 21);
            this.cbbIcmsOrigem.TabIndex = 1;
            // 
            // cbbIcmsCstCsosn
            // 
            this.cbbIcmsCstCsosn.BackColor = System.Drawing.Color.LightBlue;
            this.cbbIcmsCstCsosn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbIcmsCstCsosn.FormattingEnabled = true;
            this.cbbIcmsCstCsosn.Location = new System.Drawing.Point(7, 21);
            this.cbbIcmsCstCsosn.Name = "cbbIcmsCstCsosn";
            this.cbbIcmsCstCsosn.Size = new System.Drawing.Size(608, 21);
            this.cbbIcmsCstCsosn.TabIndex = 0;
            this.cbbIcmsCstCsosn.SelectedIndexChanged += new System.EventHandler(this.cbbIcmsCstCsosn_SelectedIndexChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Location = new System.Drawing.Point(617, 46);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(101, 13);
            this.label55.TabIndex = 275;
            this.label55.Text = "Percentual do ICMS";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Location = new System.Drawing.Point(490, 46);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(117, 13);
            this.label53.TabIndex = 274;
            this.label53.Text = "Percentual BC do ICMS";
            // 
            // lblCstOrCsosn
            // 
            this.lblCstOrCsosn.AutoSize = true;
            this.lblCstOrCsosn.ForeColor = System.Drawing.Color.Black;
            this.lblCstOrCsosn.Location = new System.Drawing.Point(4, 5);
            this.lblCstOrCsosn.Name = "lblCstOrCsosn";
            this.lblCstOrCsosn.Size = new System.Drawing.Size(146, 13);
            this.lblCstOrCsosn.TabIndex = 272;
            this.lblCstOrCsosn.Text = "Situação Trib. do ICMS (CST)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 273;
            this.label9.Text = "Origem";
            // 
            // tabIssqn
            // 
            this.tabIssqn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabIssqn.Controls.Add(this.decimalTextBox6);
            this.tabIssqn.Controls.Add(this.label7);
            this.tabIssqn.Controls.Add(this.label6);
            this.tabIssqn.Controls.Add(this.label10);
            this.tabIssqn.Controls.Add(this.comboBoxNorriVio1);
            this.tabIssqn.Controls.Add(this.decimalTextBox5);
            this.tabIssqn.Location = new System.Drawing.Point(4, 22);
            this.tabIssqn.Name = "tabIssqn";
            this.tabIssqn.Padding = new System.Windows.Forms.Padding(3);
            this.tabIssqn.Size = new System.Drawing.Size(745, 89);
            this.tabIssqn.TabIndex = 1;
            this.tabIssqn.Text = "ISSQN";
            // 
            // decimalTextBox6
            // 
            this.decimalTextBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.decimalTextBox6.Location = new System.Drawing.Point(152, 67);
            this.decimalTextBox6.Name = "decimalTextBox6";
            this.decimalTextBox6.Size = new System.Drawing.Size(122, 21);
            this.decimalTextBox6.TabIndex = 285;
            this.decimalTextBox6.Text = "0,00";
            this.decimalTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.decimalTextBox6.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(149, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 13);
            this.label7.TabIndex = 286;
            this.label7.Text = "Percentual do ISSQN";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 13);
            this.label6.TabIndex = 284;
            this.label6.Text = "Percentual BC do ISSQN";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(6, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 282;
            this.label10.Text = "Lista de serviço";
            // 
            // comboBoxNorriVio1
            // 
            this.comboBoxNorriVio1.BackColor = System.Drawing.Color.LightBlue;
            this.comboBoxNorriVio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNorriVio1.FormattingEnabled = true;
            this.comboBoxNorriVio1.Location = new System.Drawing.Point(7, 23);
            this.comboBoxNorriVio1.Name = "comboBoxNorriVio1";
            this.comboBoxNorriVio1.Size = new System.Drawing.Size(747, 21);
            this.comboBoxNorriVio1.TabIndex = 283;
            // 
            // decimalTextBox5
            // 
            this.decimalTextBox5.BackColor = System.Drawing.Color.White;
            this.decimalTextBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.decimalTextBox5.Location = new System.Drawing.Point(7, 67);
            this.decimalTextBox5.Name = "decimalTextBox5";
            this.decimalTextBox5.Size = new System.Drawing.Size(122, 21);
            this.decimalTextBox5.TabIndex = 281;
            this.decimalTextBox5.Text = "0,00";
            this.decimalTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.decimalTextBox5.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Location = new System.Drawing.Point(8, 253);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(135, 13);
            this.label66.TabIndex = 335;
            this.label66.Text = "Situação Trib. do IPI (CST)";
            // 
            // chkCalcularIBPT
            // 
            this.chkCalcularIBPT.AutoSize = true;
            this.chkCalcularIBPT.Checked = true;
            this.chkCalcularIBPT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCalcularIBPT.Location = new System.Drawing.Point(121, 90);
            this.chkCalcularIBPT.Name = "chkCalcularIBPT";
            this.chkCalcularIBPT.Size = new System.Drawing.Size(214, 17);
            this.chkCalcularIBPT.TabIndex = 9;
            this.chkCalcularIBPT.Text = "Calcular valor aprox. do tributos (IBPT)";
            this.chkCalcularIBPT.UseVisualStyleBackColor = true;
            this.chkCalcularIBPT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtIcms_KeyDown);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(502, 253);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(106, 13);
            this.label62.TabIndex = 336;
            this.label62.Text = "Percentual BC do IPI";
            // 
            // chkGerarFinanceiro
            // 
            this.chkGerarFinanceiro.AutoSize = true;
            this.chkGerarFinanceiro.Checked = true;
            this.chkGerarFinanceiro.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGerarFinanceiro.Location = new System.Drawing.Point(7, 90);
            this.chkGerarFinanceiro.Name = "chkGerarFinanceiro";
            this.chkGerarFinanceiro.Size = new System.Drawing.Size(108, 17);
            this.chkGerarFinanceiro.TabIndex = 8;
            this.chkGerarFinanceiro.Text = "Gerar financeiro?";
            this.chkGerarFinanceiro.UseVisualStyleBackColor = true;
            this.chkGerarFinanceiro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtIcms_KeyDown);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(630, 254);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(90, 13);
            this.label54.TabIndex = 337;
            this.label54.Text = "Percentual do IPI";
            // 
            // cbbIpiCst
            // 
            this.cbbIpiCst.BackColor = System.Drawing.Color.LightBlue;
            this.cbbIpiCst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbIpiCst.FormattingEnabled = true;
            this.cbbIpiCst.Location = new System.Drawing.Point(10, 269);
            this.cbbIpiCst.Name = "cbbIpiCst";
            this.cbbIpiCst.Size = new System.Drawing.Size(341, 21);
            this.cbbIpiCst.TabIndex = 11;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(106, 45);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 13);
            this.label36.TabIndex = 367;
            this.label36.Text = "Descrição";
            // 
            // txtIpiPercentualBaseCalculo
            // 
            this.txtIpiPercentualBaseCalculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIpiPercentualBaseCalculo.Location = new System.Drawing.Point(505, 269);
            this.txtIpiPercentualBaseCalculo.Name = "txtIpiPercentualBaseCalculo";
            this.txtIpiPercentualBaseCalculo.Size = new System.Drawing.Size(122, 21);
            this.txtIpiPercentualBaseCalculo.TabIndex = 13;
            this.txtIpiPercentualBaseCalculo.Text = "0,00";
            this.txtIpiPercentualBaseCalculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIpiPercentualBaseCalculo.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtDescricaoCFOP
            // 
            this.txtDescricaoCFOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoCFOP.Enabled = false;
            this.txtDescricaoCFOP.Location = new System.Drawing.Point(107, 60);
            this.txtDescricaoCFOP.Name = "txtDescricaoCFOP";
            this.txtDescricaoCFOP.Size = new System.Drawing.Size(647, 21);
            this.txtDescricaoCFOP.TabIndex = 6;
            // 
            // txtIpiPercentual
            // 
            this.txtIpiPercentual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIpiPercentual.Location = new System.Drawing.Point(633, 270);
            this.txtIpiPercentual.Name = "txtIpiPercentual";
            this.txtIpiPercentual.Size = new System.Drawing.Size(123, 21);
            this.txtIpiPercentual.TabIndex = 14;
            this.txtIpiPercentual.Text = "0,00";
            this.txtIpiPercentual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIpiPercentual.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnFindCFOP
            // 
            this.btnFindCFOP.Image = ((System.Drawing.Image)(resources.GetObject("btnFindCFOP.Image")));
            this.btnFindCFOP.Location = new System.Drawing.Point(65, 56);
            this.btnFindCFOP.Name = "btnFindCFOP";
            this.btnFindCFOP.Size = new System.Drawing.Size(36, 28);
            this.btnFindCFOP.TabIndex = 5;
            this.btnFindCFOP.UseVisualStyleBackColor = true;
            this.btnFindCFOP.Click += new System.EventHandler(this.btnFindCFOP_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightBlue;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(746, 17);
            this.label2.TabIndex = 338;
            this.label2.Text = "IPI";
            // 
            // txtCodigoCFOP
            // 
            this.txtCodigoCFOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoCFOP.Location = new System.Drawing.Point(8, 59);
            this.txtCodigoCFOP.MaxLength = 4;
            this.txtCodigoCFOP.Name = "txtCodigoCFOP";
            this.txtCodigoCFOP.Size = new System.Drawing.Size(49, 21);
            this.txtCodigoCFOP.TabIndex = 4;
            this.txtCodigoCFOP.Text = "0";
            this.txtCodigoCFOP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCodigoCFOP.ValorInteiro = 0;
            this.txtCodigoCFOP.Leave += new System.EventHandler(this.txtCodigoCFOP_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 314);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 339;
            this.label19.Text = "Pis (CST)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 43);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(34, 13);
            this.label37.TabIndex = 363;
            this.label37.Text = "CFOP";
            // 
            // cbbPis
            // 
            this.cbbPis.BackColor = System.Drawing.Color.LightBlue;
            this.cbbPis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPis.FormattingEnabled = true;
            this.cbbPis.Location = new System.Drawing.Point(9, 330);
            this.cbbPis.Name = "cbbPis";
            this.cbbPis.Size = new System.Drawing.Size(745, 21);
            this.cbbPis.TabIndex = 15;
            // 
            // lblPisBaseCalculoPercentualOrValor
            // 
            this.lblPisBaseCalculoPercentualOrValor.AutoSize = true;
            this.lblPisBaseCalculoPercentualOrValor.Location = new System.Drawing.Point(146, 355);
            this.lblPisBaseCalculoPercentualOrValor.Name = "lblPisBaseCalculoPercentualOrValor";
            this.lblPisBaseCalculoPercentualOrValor.Size = new System.Drawing.Size(58, 13);
            this.lblPisBaseCalculoPercentualOrValor.TabIndex = 341;
            this.lblPisBaseCalculoPercentualOrValor.Text = "% BC (Pis)";
            // 
            // txtPisPercentualBaseCalculo
            // 
            this.txtPisPercentualBaseCalculo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPisPercentualBaseCalculo.Location = new System.Drawing.Point(149, 371);
            this.txtPisPercentualBaseCalculo.Name = "txtPisPercentualBaseCalculo";
            this.txtPisPercentualBaseCalculo.Size = new System.Drawing.Size(111, 21);
            this.txtPisPercentualBaseCalculo.TabIndex = 16;
            this.txtPisPercentualBaseCalculo.Text = "0,00";
            this.txtPisPercentualBaseCalculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPisPercentualBaseCalculo.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblPisPercentualOrValor
            // 
            this.lblPisPercentualOrValor.AutoSize = true;
            this.lblPisPercentualOrValor.Location = new System.Drawing.Point(278, 355);
            this.lblPisPercentualOrValor.Name = "lblPisPercentualOrValor";
            this.lblPisPercentualOrValor.Size = new System.Drawing.Size(34, 13);
            this.lblPisPercentualOrValor.TabIndex = 343;
            this.lblPisPercentualOrValor.Text = "% Pis";
            // 
            // txtPisPercentual
            // 
            this.txtPisPercentual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPisPercentual.Location = new System.Drawing.Point(281, 371);
            this.txtPisPercentual.Name = "txtPisPercentual";
            this.txtPisPercentual.Size = new System.Drawing.Size(111, 21);
            this.txtPisPercentual.TabIndex = 17;
            this.txtPisPercentual.Text = "0,00";
            this.txtPisPercentual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPisPercentual.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(495, 355);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 345;
            this.label16.Text = "% BC (Pis ST)";
            // 
            // txtPisPercentualBaseCalculoST
            // 
            this.txtPisPercentualBaseCalculoST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPisPercentualBaseCalculoST.Location = new System.Drawing.Point(498, 371);
            this.txtPisPercentualBaseCalculoST.Name = "txtPisPercentualBaseCalculoST";
            this.txtPisPercentualBaseCalculoST.Size = new System.Drawing.Size(140, 21);
            this.txtPisPercentualBaseCalculoST.TabIndex = 19;
            this.txtPisPercentualBaseCalculoST.Text = "0,00";
            this.txtPisPercentualBaseCalculoST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPisPercentualBaseCalculoST.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(641, 355);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 13);
            this.label15.TabIndex = 347;
            this.label15.Text = "% Pis ST";
            // 
            // txtPisPercentualST
            // 
            this.txtPisPercentualST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPisPercentualST.Location = new System.Drawing.Point(644, 371);
            this.txtPisPercentualST.Name = "txtPisPercentualST";
            this.txtPisPercentualST.Size = new System.Drawing.Size(111, 21);
            this.txtPisPercentualST.TabIndex = 20;
            this.txtPisPercentualST.Text = "0,00";
            this.txtPisPercentualST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPisPercentualST.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LightBlue;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(9, 297);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(748, 17);
            this.label14.TabIndex = 349;
            this.label14.Text = "PIS";
            // 
            // chkGerarPisST
            // 
            this.chkGerarPisST.AutoSize = true;
            this.chkGerarPisST.Enabled = false;
            this.chkGerarPisST.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGerarPisST.Location = new System.Drawing.Point(418, 374);
            this.chkGerarPisST.Name = "chkGerarPisST";
            this.chkGerarPisST.Size = new System.Drawing.Size(77, 15);
            this.chkGerarPisST.TabIndex = 18;
            this.chkGerarPisST.Text = "Gerar Pis ST";
            this.chkGerarPisST.UseVisualStyleBackColor = true;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.Location = new System.Drawing.Point(665, 533);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(119, 30);
            this.btnConfirmar.TabIndex = 284;
            this.btnConfirmar.Text = " Confirmar [ F7 ]";
            this.btnConfirmar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.Location = new System.Drawing.Point(9, 533);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(119, 30);
            this.btnSair.TabIndex = 285;
            this.btnSair.Text = "    Sair [ ESC ]";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // lblPercentualCreditoIcms
            // 
            this.lblPercentualCreditoIcms.AutoSize = true;
            this.lblPercentualCreditoIcms.ForeColor = System.Drawing.Color.Black;
            this.lblPercentualCreditoIcms.Location = new System.Drawing.Point(617, 6);
            this.lblPercentualCreditoIcms.Name = "lblPercentualCreditoIcms";
            this.lblPercentualCreditoIcms.Size = new System.Drawing.Size(124, 13);
            this.lblPercentualCreditoIcms.TabIndex = 374;
            this.lblPercentualCreditoIcms.Text = "Percentual Crédito ICMS";
            this.lblPercentualCreditoIcms.Visible = false;
            // 
            // txtPercentualCreditoIcms
            // 
            this.txtPercentualCreditoIcms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercentualCreditoIcms.Location = new System.Drawing.Point(620, 21);
            this.txtPercentualCreditoIcms.Name = "txtPercentualCreditoIcms";
            this.txtPercentualCreditoIcms.Size = new System.Drawing.Size(122, 21);
            this.txtPercentualCreditoIcms.TabIndex = 375;
            this.txtPercentualCreditoIcms.Text = "0,00";
            this.txtPercentualCreditoIcms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentualCreditoIcms.ValorDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPercentualCreditoIcms.Visible = false;
            // 
            // FrmGrupoImposto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 568);
            this.Controls.Add(this.tabGeral);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.btnSair);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGrupoImposto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grupo de imposto";
            this.Load += new System.EventHandler(this.FrmGrupoImposto_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGrupoImposto_KeyDown);
            this.tabGeral.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPrincipal.ResumeLayout(false);
            this.tabIcms.ResumeLayout(false);
            this.tabIcms.PerformLayout();
            this.tabIssqn.ResumeLayout(false);
            this.tabIssqn.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabGeral;
        private System.Windows.Forms.TabPage tabPage1;
        private AlbeLix.Componentes.NumericTextBox txtIpiCodigoEnquadramento;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.CheckBox chkGerarCofinsST;
        private AlbeLix.Componentes.DecimalTextBox txtCofinsPercentualST;
        private System.Windows.Forms.Label lblRegimeTributacao;
        private System.Windows.Forms.Label label20;
        private AlbeLix.Componentes.DecimalTextBox txtCofinsPercentualBaseCalculoST;
        public AlbeLix.Componentes.ComboBoxNorriVio cbbRegimeTributacao;
        private System.Windows.Forms.Label label21;
        private AlbeLix.Componentes.DecimalTextBox txtCofinsPercentual;
        public System.Windows.Forms.RadioButton rbtIcms;
        private System.Windows.Forms.Label label22;
        private AlbeLix.Componentes.DecimalTextBox txtCofinsPercentualBaseCalculo;
        public System.Windows.Forms.RadioButton rbtISSQN;
        private System.Windows.Forms.Label lblCofinsBaseCalculoPercentualOrValor;
        private System.Windows.Forms.Label label24;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbCofins;
        private AlbeLix.Componentes.TextBoxNorriVio txtDescricao;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabControl tabPrincipal;
        private System.Windows.Forms.TabPage tabIcms;
        private System.Windows.Forms.CheckBox chkCalcularIcmsST;
        public AlbeLix.Componentes.DecimalTextBox txtIcmsPercentual;
        public AlbeLix.Componentes.DecimalTextBox txtIcmsPercentualBaseCalculo;
        public AlbeLix.Componentes.ComboBoxNorriVio cbbIcmsOrigem;
        public AlbeLix.Componentes.ComboBoxNorriVio cbbIcmsCstCsosn;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblCstOrCsosn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabIssqn;
        private AlbeLix.Componentes.DecimalTextBox decimalTextBox6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private AlbeLix.Componentes.ComboBoxNorriVio comboBoxNorriVio1;
        private AlbeLix.Componentes.DecimalTextBox decimalTextBox5;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox chkCalcularIBPT;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.CheckBox chkGerarFinanceiro;
        private System.Windows.Forms.Label label54;
        public AlbeLix.Componentes.ComboBoxNorriVio cbbIpiCst;
        private System.Windows.Forms.Label label36;
        public AlbeLix.Componentes.DecimalTextBox txtIpiPercentualBaseCalculo;
        private AlbeLix.Componentes.TextBoxNorriVio txtDescricaoCFOP;
        public AlbeLix.Componentes.DecimalTextBox txtIpiPercentual;
        private System.Windows.Forms.Button btnFindCFOP;
        private System.Windows.Forms.Label label2;
        private AlbeLix.Componentes.NumericTextBox txtCodigoCFOP;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label37;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbPis;
        private System.Windows.Forms.Label lblPisBaseCalculoPercentualOrValor;
        private AlbeLix.Componentes.DecimalTextBox txtPisPercentualBaseCalculo;
        private System.Windows.Forms.Label lblPisPercentualOrValor;
        private AlbeLix.Componentes.DecimalTextBox txtPisPercentual;
        private System.Windows.Forms.Label label16;
        private AlbeLix.Componentes.DecimalTextBox txtPisPercentualBaseCalculoST;
        private System.Windows.Forms.Label label15;
        private AlbeLix.Componentes.DecimalTextBox txtPisPercentualST;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkGerarPisST;
        public System.Windows.Forms.Button btnConfirmar;
        private System.Windows.Forms.Button btnSair;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbCofinsBaseCalculo;
        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbPisBaseCalculo;
        private System.Windows.Forms.Label label3;
        public AlbeLix.Componentes.DecimalTextBox txtPercentualCreditoIcms;
        private System.Windows.Forms.Label lblPercentualCreditoIcms;
    }
}
