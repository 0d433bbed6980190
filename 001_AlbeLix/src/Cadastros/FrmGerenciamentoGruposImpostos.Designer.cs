namespace AlbeLix.Cadastros
{
    partial class FrmGerenciamentoGruposImpostos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoGruposImpostos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblNovaBusca = new System.Windows.Forms.Label();
            this.btnExcluirGrupoImposto = new System.Windows.Forms.Button();
            this.btnAlterarGrupoImposto = new System.Windows.Forms.Button();
            this.btnNovaOperacaoFiscalEntrada = new System.Windows.Forms.Button();
            this.btnNovaOperacaoFiscalSaida = new System.Windows.Forms.Button();
            this.lblResultados = new System.Windows.Forms.Label();
            this.gridResultados = new System.Windows.Forms.DataGridView();
            this.cbbTipo = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescricao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.threadOperacoes = new System.ComponentModel.BackgroundWorker();
            this.Tributo_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_RegimeTributacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsOrIssqn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CFOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_GerarFinanceiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CalcularIBPT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsCst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsOrigem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsPercentualBaseCalculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IcmsPercentual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IpiCst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IpiPercentualBaseCalculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_IpiPercentual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_PisCst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_PisPercentualBaseCalculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_PisPercentual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CofinsCst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CofinsPercentualBaseCalculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_CofinsPercentual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridResultados)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNovaBusca
            // 
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = System.Drawing.Color.Transparent;
            this.lblNovaBusca.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNovaBusca.ForeColor = System.Drawing.Color.Blue;
            this.lblNovaBusca.Location = new System.Drawing.Point(841, 27);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new System.Drawing.Size(101, 11);
            this.lblNovaBusca.TabIndex = 356;
            this.lblNovaBusca.Text = "[ F2 - Nova Busca ]";
            // 
            // btnExcluirGrupoImposto
            // 
            this.btnExcluirGrupoImposto.Enabled = false;
            this.btnExcluirGrupoImposto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcluirGrupoImposto.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirGrupoImposto.Image")));
            this.btnExcluirGrupoImposto.Location = new System.Drawing.Point(204, 451);
            this.btnExcluirGrupoImposto.Name = "btnExcluirGrupoImposto";
            this.btnExcluirGrupoImposto.Size = new System.Drawing.Size(190, 30);
            this.btnExcluirGrupoImposto.TabIndex = 355;
            this.btnExcluirGrupoImposto.Text = "   Excluir grupo de imposto [ F4 ]";
            this.btnExcluirGrupoImposto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcluirGrupoImposto.UseVisualStyleBackColor = true;
            this.btnExcluirGrupoImposto.Click += new System.EventHandler(this.btnExcluirGrupoImposto_Click);
            // 
            // btnAlterarGrupoImposto
            // 
            this.btnAlterarGrupoImposto.Enabled = false;
            this.btnAlterarGrupoImposto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlterarGrupoImposto.Image = ((System.Drawing.Image)(resources.GetObject("btnAlterarGrupoImposto.Image")));
            this.btnAlterarGrupoImposto.Location = new System.Drawing.Point(8, 451);
            this.btnAlterarGrupoImposto.Name = "btnAlterarGrupoImposto";
            this.btnAlterarGrupoImposto.Size = new System.Drawing.Size(190, 30);
            this.btnAlterarGrupoImposto.TabIndex = 354;
            this.btnAlterarGrupoImposto.Text = "   Alterar grupo de imposto [ F6 ]";
            this.btnAlterarGrupoImposto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlterarGrupoImposto.UseVisualStyleBackColor = true;
            this.btnAlterarGrupoImposto.Click += new System.EventHandler(this.btnAlterarGrupoImposto_Click);
            // 
            // btnNovaOperacaoFiscalEntrada
            // 
            this.btnNovaOperacaoFiscalEntrada.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaOperacaoFiscalEntrada.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaOperacaoFiscalEntrada.Image")));
            this.btnNovaOperacaoFiscalEntrada.Location = new System.Drawing.Point(548, 451);
            this.btnNovaOperacaoFiscalEntrada.Name = "btnNovaOperacaoFiscalEntrada";
            this.btnNovaOperacaoFiscalEntrada.Size = new System.Drawing.Size(208, 30);
            this.btnNovaOperacaoFiscalEntrada.TabIndex = 353;
            this.btnNovaOperacaoFiscalEntrada.Text = "   Novo grupo de entrada [ F9 ]";
            this.btnNovaOperacaoFiscalEntrada.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaOperacaoFiscalEntrada.UseVisualStyleBackColor = true;
            this.btnNovaOperacaoFiscalEntrada.Click += new System.EventHandler(this.btnNovaOperacaoFiscalEntrada_Click);
            // 
            // btnNovaOperacaoFiscalSaida
            // 
            this.btnNovaOperacaoFiscalSaida.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaOperacaoFiscalSaida.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaOperacaoFiscalSaida.Image")));
            this.btnNovaOperacaoFiscalSaida.Location = new System.Drawing.Point(762, 451);
            this.btnNovaOperacaoFiscalSaida.Name = "btnNovaOperacaoFiscalSaida";
            this.btnNovaOperacaoFiscalSaida.Size = new System.Drawing.Size(187, 30);
            this.btnNovaOperacaoFiscalSaida.TabIndex = 352;
            this.btnNovaOperacaoFiscalSaida.Text = "   Novo grupo de saida [ F8 ]";
            this.btnNovaOperacaoFiscalSaida.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaOperacaoFiscalSaida.UseVisualStyleBackColor = true;
            this.btnNovaOperacaoFiscalSaida.Click += new System.EventHandler(this.btnNovaOperacaoFiscalSaida_Click);
            // 
            // lblResultados
            // 
            this.lblResultados.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultados.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultados.Location = new System.Drawing.Point(8, 47);
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.Size = new System.Drawing.Size(941, 17);
            this.lblResultados.TabIndex = 351;
            this.lblResultados.Text = "RESULTADO ENCONTRADO!";
            // 
            // gridResultados
            // 
            this.gridResultados.AllowUserToAddRows = false;
            this.gridResultados.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.gridResultados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridResultados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResultados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tributo_ID,
            this.Tributo_Descricao,
            this.Tributo_RegimeTributacao,
            this.Tributo_Tipo,
            this.Tributo_IcmsOrIssqn,
            this.Tributo_CFOP,
            this.Tributo_GerarFinanceiro,
            this.Tributo_CalcularIBPT,
            this.Tributo_IcmsCst,
            this.Tributo_IcmsOrigem,
            this.Tributo_IcmsPercentualBaseCalculo,
            this.Tributo_IcmsPercentual,
            this.Tributo_IpiCst,
            this.Tributo_IpiPercentualBaseCalculo,
            this.Tributo_IpiPercentual,
            this.Tributo_PisCst,
            this.Tributo_PisPercentualBaseCalculo,
            this.Tributo_PisPercentual,
            this.Tributo_CofinsCst,
            this.Tributo_CofinsPercentualBaseCalculo,
            this.Tributo_CofinsPercentual});
            this.gridResultados.Location = new System.Drawing.Point(8, 63);
            this.gridResultados.Name = "gridResultados";
            this.gridResultados.ReadOnly = true;
            this.gridResultados.RowHeadersWidth = 10;
            this.gridResultados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResultados.Size = new System.Drawing.Size(941, 382);
            this.gridResultados.TabIndex = 350;
            this.gridResultados.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridResultados_RowsAdded);
            this.gridResultados.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridResultados_RowsRemoved);
            this.gridResultados.DoubleClick += new System.EventHandler(this.gridResultados_DoubleClick);
            this.gridResultados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridResultados_KeyDown);
            // 
            // cbbTipo
            // 
            this.cbbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTipo.FormattingEnabled = true;
            this.cbbTipo.Items.AddRange(new object[] {
            "Ambos",
            "Entrada",
            "Saida"});
            this.cbbTipo.Location = new System.Drawing.Point(8, 23);
            this.cbbTipo.Name = "cbbTipo";
            this.cbbTipo.Size = new System.Drawing.Size(120, 21);
            this.cbbTipo.TabIndex = 349;
            this.cbbTipo.SelectedIndexChanged += new System.EventHandler(this.cbbTipo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 348;
            this.label2.Text = "Tipo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(133, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 347;
            this.label1.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.Location = new System.Drawing.Point(134, 23);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(701, 21);
            this.txtDescricao.TabIndex = 346;
            this.txtDescricao.TextChanged += new System.EventHandler(this.txtDescricao_TextChanged);
            this.txtDescricao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescricao_KeyDown);
            // 
            // threadOperacoes
            // 
            this.threadOperacoes.WorkerReportsProgress = true;
            this.threadOperacoes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadOperacoes_DoWork);
            this.threadOperacoes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadOperacoes_RunWorkerCompleted);
            // 
            // Tributo_ID
            // 
            this.Tributo_ID.DataPropertyName = "Tributo_ID";
            this.Tributo_ID.HeaderText = "Tributo_ID";
            this.Tributo_ID.Name = "Tributo_ID";
            this.Tributo_ID.ReadOnly = true;
            this.Tributo_ID.Visible = false;
            // 
            // Tributo_Descricao
            // 
            this.Tributo_Descricao.DataPropertyName = "Tributo_Descricao";
            this.Tributo_Descricao.HeaderText = "Descrição";
            this.Tributo_Descricao.Name = "Tributo_Descricao";
            this.Tributo_Descricao.ReadOnly = true;
            this.Tributo_Descricao.Width = 600;
            // 
            // Tributo_RegimeTributacao
            // 
            this.Tributo_RegimeTributacao.DataPropertyName = "Tributo_RegimeTributacao";
            this.Tributo_RegimeTributacao.HeaderText = "Tributo_RegimeTributacao";
            this.Tributo_RegimeTributacao.Name = "Tributo_RegimeTributacao";
            this.Tributo_RegimeTributacao.ReadOnly = true;
            this.Tributo_RegimeTributacao.Visible = false;
            // 
            // Tributo_Tipo
            // 
            this.Tributo_Tipo.DataPropertyName = "Tipo";
            this.Tributo_Tipo.HeaderText = "Tipo";
            this.Tributo_Tipo.Name = "Tributo_Tipo";
            this.Tributo_Tipo.ReadOnly = true;
            // 
            // Tributo_IcmsOrIssqn
            // 
            this.Tributo_IcmsOrIssqn.DataPropertyName = "IcmsOrIssqn";
            this.Tributo_IcmsOrIssqn.HeaderText = "Tributo_IcmsOrIssqn";
            this.Tributo_IcmsOrIssqn.Name = "Tributo_IcmsOrIssqn";
            this.Tributo_IcmsOrIssqn.ReadOnly = true;
            this.Tributo_IcmsOrIssqn.Visible = false;
            // 
            // Tributo_CFOP
            // 
            this.Tributo_CFOP.DataPropertyName = "Tributo_CFOP";
            this.Tributo_CFOP.HeaderText = "CFOP";
            this.Tributo_CFOP.Name = "Tributo_CFOP";
            this.Tributo_CFOP.ReadOnly = true;
            this.Tributo_CFOP.Width = 600;
            // 
            // Tributo_GerarFinanceiro
            // 
            this.Tributo_GerarFinanceiro.DataPropertyName = "GerarFinanceiro";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Tributo_GerarFinanceiro.DefaultCellStyle = dataGridViewCellStyle2;
            this.Tributo_GerarFinanceiro.HeaderText = "Gerar financeiro";
            this.Tributo_GerarFinanceiro.Name = "Tributo_GerarFinanceiro";
            this.Tributo_GerarFinanceiro.ReadOnly = true;
            this.Tributo_GerarFinanceiro.Width = 120;
            // 
            // Tributo_CalcularIBPT
            // 
            this.Tributo_CalcularIBPT.DataPropertyName = "CalcularIBPT";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Tributo_CalcularIBPT.DefaultCellStyle = dataGridViewCellStyle3;
            this.Tributo_CalcularIBPT.HeaderText = "Calcular IBPT";
            this.Tributo_CalcularIBPT.Name = "Tributo_CalcularIBPT";
            this.Tributo_CalcularIBPT.ReadOnly = true;
            this.Tributo_CalcularIBPT.Width = 110;
            // 
            // Tributo_IcmsCst
            // 
            this.Tributo_IcmsCst.DataPropertyName = "Tributo_IcmsCst";
            this.Tributo_IcmsCst.HeaderText = "Cst Icms";
            this.Tributo_IcmsCst.Name = "Tributo_IcmsCst";
            this.Tributo_IcmsCst.ReadOnly = true;
            this.Tributo_IcmsCst.Width = 600;
            // 
            // Tributo_IcmsOrigem
            // 
            this.Tributo_IcmsOrigem.DataPropertyName = "Tributo_IcmsOrigem";
            this.Tributo_IcmsOrigem.HeaderText = "Origem Icms";
            this.Tributo_IcmsOrigem.Name = "Tributo_IcmsOrigem";
            this.Tributo_IcmsOrigem.ReadOnly = true;
            this.Tributo_IcmsOrigem.Width = 450;
            // 
            // Tributo_IcmsPercentualBaseCalculo
            // 
            this.Tributo_IcmsPercentualBaseCalculo.DataPropertyName = "Tributo_IcmsPercentualBaseCalculo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.Tributo_IcmsPercentualBaseCalculo.DefaultCellStyle = dataGridViewCellStyle4;
            this.Tributo_IcmsPercentualBaseCalculo.HeaderText = "% Base cálculo icms";
            this.Tributo_IcmsPercentualBaseCalculo.Name = "Tributo_IcmsPercentualBaseCalculo";
            this.Tributo_IcmsPercentualBaseCalculo.ReadOnly = true;
            this.Tributo_IcmsPercentualBaseCalculo.Width = 130;
            // 
            // Tributo_IcmsPercentual
            // 
            this.Tributo_IcmsPercentual.DataPropertyName = "Tributo_IcmsPercentual";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Tributo_IcmsPercentual.DefaultCellStyle = dataGridViewCellStyle5;
            this.Tributo_IcmsPercentual.HeaderText = "% Icms";
            this.Tributo_IcmsPercentual.Name = "Tributo_IcmsPercentual";
            this.Tributo_IcmsPercentual.ReadOnly = true;
            // 
            // Tributo_IpiCst
            // 
            this.Tributo_IpiCst.DataPropertyName = "Tributo_IpiCst";
            this.Tributo_IpiCst.HeaderText = "Cst Ipi";
            this.Tributo_IpiCst.Name = "Tributo_IpiCst";
            this.Tributo_IpiCst.ReadOnly = true;
            this.Tributo_IpiCst.Width = 500;
            // 
            // Tributo_IpiPercentualBaseCalculo
            // 
            this.Tributo_IpiPercentualBaseCalculo.DataPropertyName = "Tributo_IpiPercentualBaseCalculo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Tributo_IpiPercentualBaseCalculo.DefaultCellStyle = dataGridViewCellStyle6;
            this.Tributo_IpiPercentualBaseCalculo.HeaderText = "% Base cálculo ipi";
            this.Tributo_IpiPercentualBaseCalculo.Name = "Tributo_IpiPercentualBaseCalculo";
            this.Tributo_IpiPercentualBaseCalculo.ReadOnly = true;
            this.Tributo_IpiPercentualBaseCalculo.Width = 120;
            // 
            // Tributo_IpiPercentual
            // 
            this.Tributo_IpiPercentual.DataPropertyName = "Tributo_IpiPercentual";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Tributo_IpiPercentual.DefaultCellStyle = dataGridViewCellStyle7;
            this.Tributo_IpiPercentual.HeaderText = "% Ipi";
            this.Tributo_IpiPercentual.Name = "Tributo_IpiPercentual";
            this.Tributo_IpiPercentual.ReadOnly = true;
            // 
            // Tributo_PisCst
            // 
            this.Tributo_PisCst.DataPropertyName = "Tributo_PisCst";
            this.Tributo_PisCst.HeaderText = "Cst Pis";
            this.Tributo_PisCst.Name = "Tributo_PisCst";
            this.Tributo_PisCst.ReadOnly = true;
            this.Tributo_PisCst.Width = 500;
            // 
            // Tributo_PisPercentualBaseCalculo
            // 
            this.Tributo_PisPercentualBaseCalculo.DataPropertyName = "Tributo_PisPercentualBaseCalculo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Tributo_PisPercentualBaseCalculo.DefaultCellStyle = dataGridViewCellStyle8;
            this.Tributo_PisPercentualBaseCalculo.HeaderText = "% Base cálculo Pis";
            this.Tributo_PisPercentualBaseCalculo.Name = "Tributo_PisPercentualBaseCalculo";
            this.Tributo_PisPercentualBaseCalculo.ReadOnly = true;
            this.Tributo_PisPercentualBaseCalculo.Width = 120;
            // 
            // Tributo_PisPercentual
            // 
            this.Tributo_PisPercentual.DataPropertyName = "Tributo_PisPercentual";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Tributo_PisPercentual.DefaultCellStyle = dataGridViewCellStyle9;
            this.Tributo_PisPercentual.HeaderText = "% Pis";
            this.Tributo_PisPercentual.Name = "Tributo_PisPercentual";
            this.Tributo_PisPercentual.ReadOnly = true;
            // 
            // Tributo_CofinsCst
            // 
            this.Tributo_CofinsCst.DataPropertyName = "Tributo_CofinsCst";
            this.Tributo_CofinsCst.HeaderText = "Cst Cofins";
            this.Tributo_CofinsCst.Name = "Tributo_CofinsCst";
            this.Tributo_CofinsCst.ReadOnly = true;
            this.Tributo_CofinsCst.Width = 500;
            // 
            // Tributo_CofinsPercentualBaseCalculo
            // 
            this.Tributo_CofinsPercentualBaseCalculo.DataPropertyName = "Tributo_CofinsPercentualBaseCalculo";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.Tributo_CofinsPercentualBaseCalculo.DefaultCellStyle = dataGridViewCellStyle10;
            this.Tributo_CofinsPercentualBaseCalculo.HeaderText = "% Base cálculo Cofins";
            this.Tributo_CofinsPercentualBaseCalculo.Name = "Tributo_CofinsPercentualBaseCalculo";
            this.Tributo_CofinsPercentualBaseCalculo.ReadOnly = true;
            this.Tributo_CofinsPercentualBaseCalculo.Width = 135;
            // 
            // Tributo_CofinsPercentual
            // 
            this.Tributo_CofinsPercentual.DataPropertyName = "Tributo_CofinsPercentual";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.Tributo_CofinsPercentual.DefaultCellStyle = dataGridViewCellStyle11;
            this.Tributo_CofinsPercentual.HeaderText = "% Cofins";
            this.Tributo_CofinsPercentual.Name = "Tributo_CofinsPercentual";
            this.Tributo_CofinsPercentual.ReadOnly = true;
            // 
            // FrmGerenciamentoGruposImpostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(957, 485);
            this.Controls.Add(this.lblNovaBusca);
            this.Controls.Add(this.btnExcluirGrupoImposto);
            this.Controls.Add(this.btnAlterarGrupoImposto);
            this.Controls.Add(this.btnNovaOperacaoFiscalEntrada);
            this.Controls.Add(this.btnNovaOperacaoFiscalSaida);
            this.Controls.Add(this.lblResultados);
            this.Controls.Add(this.gridResultados);
            this.Controls.Add(this.cbbTipo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescricao);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoGruposImpostos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento de grupos de impostos";
            this.Load += new System.EventHandler(this.FrmGerenciamentoGruposImpostos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoGruposImpostos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridResultados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNovaBusca;
        public System.Windows.Forms.Button btnExcluirGrupoImposto;
        public System.Windows.Forms.Button btnAlterarGrupoImposto;
        public System.Windows.Forms.Button btnNovaOperacaoFiscalEntrada;
        public System.Windows.Forms.Button btnNovaOperacaoFiscalSaida;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.DataGridView gridResultados;
        public AlbeLix.Componentes.ComboBoxNorriVio cbbTipo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.TextBoxNorriVio txtDescricao;
        private System.ComponentModel.BackgroundWorker threadOperacoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_RegimeTributacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsOrIssqn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_GerarFinanceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CalcularIBPT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsOrigem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsPercentualBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IcmsPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IpiCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IpiPercentualBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_IpiPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_PisCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_PisPercentualBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_PisPercentual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CofinsCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CofinsPercentualBaseCalculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_CofinsPercentual;
    }
}
