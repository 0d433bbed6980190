namespace AlbeLix
{
    partial class FrmPrincipal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cadastrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClientes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFornecedores = new System.Windows.Forms.ToolStripMenuItem();
            this.toolItens = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGruposItens = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUnidadesMedidas = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTabelasPrecos = new System.Windows.Forms.ToolStripMenuItem();
            this.itemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGruposImposto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDefinirTributacaoPorEstado = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCFOPs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNCMIVA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTransportadora = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEspecie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUsuarios = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCadSair = new System.Windows.Forms.ToolStripMenuItem();
            this.faturamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEmitirNFe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGerenciamentoNFe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInutilizarNFe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEnviarXmlsContador = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrincipalRelatorios = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNFeEmitidas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuConfiguracoesNFe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEmpresa = new System.Windows.Forms.ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAjuSobre = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAtualizacaoSistema = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSair = new System.Windows.Forms.ToolStripMenuItem();
            this.barramenuPrincipal = new System.Windows.Forms.ToolStrip();
            this.toolClientes = new System.Windows.Forms.ToolStripButton();
            this.toolFornecedores = new System.Windows.Forms.ToolStripButton();
            this.toolProdutos = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFaturamento = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMaquina = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCaminhoSQL = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBancoDados = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusDataHora = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerDataHora = new System.Windows.Forms.Timer(this.components);
            this.threadCadastroOnline = new System.ComponentModel.BackgroundWorker();
            this.threadInserirEstadosAliquotas = new System.ComponentModel.BackgroundWorker();
            this.threadInserirTabelaIBPT = new System.ComponentModel.BackgroundWorker();
            this.menuCopiarNFe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.barramenuPrincipal.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastrosToolStripMenuItem,
            this.faturamentoToolStripMenuItem,
            this.menuPrincipalRelatorios,
            this.toolStripMenuItem2,
            this.ajudaToolStripMenuItem,
            this.MenuSair});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1194, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // cadastrosToolStripMenuItem
            // 
            this.cadastrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuClientes,
            this.menuFornecedores,
            this.toolItens,
            this.toolStripMenuItem1,
            this.menuTransportadora,
            this.menuEspecie,
            this.toolStripSeparator1,
            this.menuUsuarios,
            this.menuCadSair});
            this.cadastrosToolStripMenuItem.Name = "cadastrosToolStripMenuItem";
            this.cadastrosToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.cadastrosToolStripMenuItem.Text = "&Cadastros";
            // 
            // menuClientes
            // 
            this.menuClientes.Image = ((System.Drawing.Image)(resources.GetObject("menuClientes.Image")));
            this.menuClientes.Name = "menuClientes";
            this.menuClientes.Size = new System.Drawing.Size(171, 22);
            this.menuClientes.Text = "&1. Clientes";
            this.menuClientes.Click += new System.EventHandler(this.menuClientes_Click);
            // 
            // menuFornecedores
            // 
            this.menuFornecedores.Image = ((System.Drawing.Image)(resources.GetObject("menuFornecedores.Image")));
            this.menuFornecedores.Name = "menuFornecedores";
            this.menuFornecedores.Size = new System.Drawing.Size(171, 22);
            this.menuFornecedores.Text = "&2. Fornecedores";
            this.menuFornecedores.Click += new System.EventHandler(this.menuFornecedores_Click);
            // 
            // toolItens
            // 
            this.toolItens.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGruposItens,
            this.menuUnidadesMedidas,
            this.menuTabelasPrecos,
            this.itemToolStripMenuItem});
            this.toolItens.Image = ((System.Drawing.Image)(resources.GetObject("toolItens.Image")));
            this.toolItens.Name = "toolItens";
            this.toolItens.Size = new System.Drawing.Size(171, 22);
            this.toolItens.Text = "3. Itens";
            // 
            // menuGruposItens
            // 
            this.menuGruposItens.Name = "menuGruposItens";
            this.menuGruposItens.Size = new System.Drawing.Size(194, 22);
            this.menuGruposItens.Text = "1. Grupo de itens";
            this.menuGruposItens.Click += new System.EventHandler(this.menuGruposItens_Click);
            // 
            // menuUnidadesMedidas
            // 
            this.menuUnidadesMedidas.Name = "menuUnidadesMedidas";
            this.menuUnidadesMedidas.Size = new System.Drawing.Size(194, 22);
            this.menuUnidadesMedidas.Text = "2. Unidade de medidas";
            this.menuUnidadesMedidas.Click += new System.EventHandler(this.menuUnidadesMedidas_Click);
            // 
            // menuTabelasPrecos
            // 
            this.menuTabelasPrecos.Name = "menuTabelasPrecos";
            this.menuTabelasPrecos.Size = new System.Drawing.Size(194, 22);
            this.menuTabelasPrecos.Text = "3. Tabelas de preços";
            this.menuTabelasPrecos.Click += new System.EventHandler(this.menuTabelasPrecos_Click);
            // 
            // itemToolStripMenuItem
            // 
            this.itemToolStripMenuItem.Name = "itemToolStripMenuItem";
            this.itemToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.itemToolStripMenuItem.Text = "4. Itens";
            this.itemToolStripMenuItem.Click += new System.EventHandler(this.itemToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGruposImposto,
            this.menuDefinirTributacaoPorEstado,
            this.menuCFOPs,
            this.menuNCMIVA});
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.toolStripMenuItem1.Text = "4. Tributação";
            // 
            // menuGruposImposto
            // 
            this.menuGruposImposto.Name = "menuGruposImposto";
            this.menuGruposImposto.Size = new System.Drawing.Size(265, 22);
            this.menuGruposImposto.Text = "1. Grupo de imposto";
            this.menuGruposImposto.Click += new System.EventHandler(this.menuGruposImposto_Click);
            // 
            // menuDefinirTributacaoPorEstado
            // 
            this.menuDefinirTributacaoPorEstado.Name = "menuDefinirTributacaoPorEstado";
            this.menuDefinirTributacaoPorEstado.Size = new System.Drawing.Size(265, 22);
            this.menuDefinirTributacaoPorEstado.Text = "2. Definir tributação por estado";
            this.menuDefinirTributacaoPorEstado.Click += new System.EventHandler(this.menuDefinirTributacaoPorEstado_Click);
            // 
            // menuCFOPs
            // 
            this.menuCFOPs.Name = "menuCFOPs";
            this.menuCFOPs.Size = new System.Drawing.Size(265, 22);
            this.menuCFOPs.Text = "3. CFOPs";
            this.menuCFOPs.Click += new System.EventHandler(this.menuCFOPs_Click);
            // 
            // menuNCMIVA
            // 
            this.menuNCMIVA.Name = "menuNCMIVA";
            this.menuNCMIVA.Size = new System.Drawing.Size(265, 22);
            this.menuNCMIVA.Text = "4. NCM/IVA (Substituição Tributária)";
            this.menuNCMIVA.Click += new System.EventHandler(this.menuNCMIVA_Click);
            // 
            // menuTransportadora
            // 
            this.menuTransportadora.Image = ((System.Drawing.Image)(resources.GetObject("menuTransportadora.Image")));
            this.menuTransportadora.Name = "menuTransportadora";
            this.menuTransportadora.Size = new System.Drawing.Size(171, 22);
            this.menuTransportadora.Text = "5. Transportadoras";
            this.menuTransportadora.Click += new System.EventHandler(this.menuTransportadora_Click);
            // 
            // menuEspecie
            // 
            this.menuEspecie.Image = ((System.Drawing.Image)(resources.GetObject("menuEspecie.Image")));
            this.menuEspecie.Name = "menuEspecie";
            this.menuEspecie.Size = new System.Drawing.Size(171, 22);
            this.menuEspecie.Text = "6. Espécies";
            this.menuEspecie.Click += new System.EventHandler(this.menuEspecie_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // menuUsuarios
            // 
            this.menuUsuarios.Image = ((System.Drawing.Image)(resources.GetObject("menuUsuarios.Image")));
            this.menuUsuarios.Name = "menuUsuarios";
            this.menuUsuarios.Size = new System.Drawing.Size(171, 22);
            this.menuUsuarios.Text = "&4. Usuários";
            this.menuUsuarios.Click += new System.EventHandler(this.menuUsuarios_Click);
            // 
            // menuCadSair
            // 
            this.menuCadSair.Name = "menuCadSair";
            this.menuCadSair.Size = new System.Drawing.Size(171, 22);
            this.menuCadSair.Text = "&5. Sair";
            this.menuCadSair.Click += new System.EventHandler(this.menuCadSair_Click);
            // 
            // faturamentoToolStripMenuItem
            // 
            this.faturamentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEmitirNFe,
            this.menuGerenciamentoNFe,
            this.menuInutilizarNFe,
            this.menuEnviarXmlsContador,
            this.menuCopiarNFe});
            this.faturamentoToolStripMenuItem.Name = "faturamentoToolStripMenuItem";
            this.faturamentoToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.faturamentoToolStripMenuItem.Text = "&Faturamento";
            // 
            // menuEmitirNFe
            // 
            this.menuEmitirNFe.Name = "menuEmitirNFe";
            this.menuEmitirNFe.Size = new System.Drawing.Size(217, 22);
            this.menuEmitirNFe.Text = "1. Emitir NF-e";
            this.menuEmitirNFe.Click += new System.EventHandler(this.menuEmitirNFe_Click);
            // 
            // menuGerenciamentoNFe
            // 
            this.menuGerenciamentoNFe.Name = "menuGerenciamentoNFe";
            this.menuGerenciamentoNFe.Size = new System.Drawing.Size(217, 22);
            this.menuGerenciamentoNFe.Text = "2. Gerenciamento de NF-e";
            this.menuGerenciamentoNFe.Click += new System.EventHandler(this.menuGerenciamentoNFe_Click);
            // 
            // menuInutilizarNFe
            // 
            this.menuInutilizarNFe.Name = "menuInutilizarNFe";
            this.menuInutilizarNFe.Size = new System.Drawing.Size(217, 22);
            this.menuInutilizarNFe.Text = "3. Inutilizar NF-e";
            this.menuInutilizarNFe.Click += new System.EventHandler(this.menuInutilizarNFe_Click);
            // 
            // menuEnviarXmlsContador
            // 
            this.menuEnviarXmlsContador.Name = "menuEnviarXmlsContador";
            this.menuEnviarXmlsContador.Size = new System.Drawing.Size(217, 22);
            this.menuEnviarXmlsContador.Text = "4. Enviar Xml\'s ao contador";
            this.menuEnviarXmlsContador.Click += new System.EventHandler(this.menuEnviarXmlsContador_Click);
            // 
            // menuPrincipalRelatorios
            // 
            this.menuPrincipalRelatorios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNFeEmitidas});
            this.menuPrincipalRelatorios.Name = "menuPrincipalRelatorios";
            this.menuPrincipalRelatorios.Size = new System.Drawing.Size(74, 20);
            this.menuPrincipalRelatorios.Text = "&Relatórios ";
            // 
            // menuNFeEmitidas
            // 
            this.menuNFeEmitidas.Name = "menuNFeEmitidas";
            this.menuNFeEmitidas.Size = new System.Drawing.Size(165, 22);
            this.menuNFeEmitidas.Text = "1. NF-es emitidas";
            this.menuNFeEmitidas.Click += new System.EventHandler(this.menuNFeEmitidas_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConfiguracoesNFe,
            this.menuEmpresa});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(64, 20);
            this.toolStripMenuItem2.Text = "Empresa";
            // 
            // menuConfiguracoesNFe
            // 
            this.menuConfiguracoesNFe.Name = "menuConfiguracoesNFe";
            this.menuConfiguracoesNFe.Size = new System.Drawing.Size(163, 22);
            this.menuConfiguracoesNFe.Text = "&1. Configurações";
            this.menuConfiguracoesNFe.Click += new System.EventHandler(this.menuConfiguracoesNFe_Click);
            // 
            // menuEmpresa
            // 
            this.menuEmpresa.Name = "menuEmpresa";
            this.menuEmpresa.Size = new System.Drawing.Size(163, 22);
            this.menuEmpresa.Text = "&2. Empresa";
            this.menuEmpresa.Click += new System.EventHandler(this.menuEmpresa_Click);
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAjuSobre,
            this.menuAtualizacaoSistema});
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.ajudaToolStripMenuItem.Text = "&Utilitários";
            // 
            // menuAjuSobre
            // 
            this.menuAjuSobre.Image = ((System.Drawing.Image)(resources.GetObject("menuAjuSobre.Image")));
            this.menuAjuSobre.Name = "menuAjuSobre";
            this.menuAjuSobre.Size = new System.Drawing.Size(207, 22);
            this.menuAjuSobre.Text = "&1. Sobre";
            this.menuAjuSobre.Click += new System.EventHandler(this.menuAjuSobre_Click);
            // 
            // menuAtualizacaoSistema
            // 
            this.menuAtualizacaoSistema.Image = ((System.Drawing.Image)(resources.GetObject("menuAtualizacaoSistema.Image")));
            this.menuAtualizacaoSistema.Name = "menuAtualizacaoSistema";
            this.menuAtualizacaoSistema.Size = new System.Drawing.Size(207, 22);
            this.menuAtualizacaoSistema.Text = "2. Atualização do sistema";
            this.menuAtualizacaoSistema.Click += new System.EventHandler(this.menuAtualizacaoSistema_Click);
            // 
            // MenuSair
            // 
            this.MenuSair.Name = "MenuSair";
            this.MenuSair.Size = new System.Drawing.Size(38, 20);
            this.MenuSair.Text = "&Sair";
            this.MenuSair.Click += new System.EventHandler(this.MenuSair_Click);
            // 
            // barramenuPrincipal
            // 
            this.barramenuPrincipal.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.barramenuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolClientes,
            this.toolFornecedores,
            this.toolProdutos,
            this.toolStripSeparator6,
            this.toolFaturamento});
            this.barramenuPrincipal.Location = new System.Drawing.Point(0, 24);
            this.barramenuPrincipal.Name = "barramenuPrincipal";
            this.barramenuPrincipal.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.barramenuPrincipal.Size = new System.Drawing.Size(1194, 54);
            this.barramenuPrincipal.Stretch = true;
            this.barramenuPrincipal.TabIndex = 17;
            this.barramenuPrincipal.Text = "toolStrip1";
            // 
            // toolClientes
            // 
            this.toolClientes.Image = ((System.Drawing.Image)(resources.GetObject("toolClientes.Image")));
            this.toolClientes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClientes.Name = "toolClientes";
            this.toolClientes.Size = new System.Drawing.Size(53, 51);
            this.toolClientes.Text = "Clientes";
            this.toolClientes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolClientes.ToolTipText = "Cadastro de clientes";
            this.toolClientes.Click += new System.EventHandler(this.toolClientes_Click);
            // 
            // toolFornecedores
            // 
            this.toolFornecedores.Image = ((System.Drawing.Image)(resources.GetObject("toolFornecedores.Image")));
            this.toolFornecedores.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFornecedores.Name = "toolFornecedores";
            this.toolFornecedores.Size = new System.Drawing.Size(82, 51);
            this.toolFornecedores.Text = "Fornecedores";
            this.toolFornecedores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolFornecedores.ToolTipText = "Cadastro de fornecedores";
            this.toolFornecedores.Click += new System.EventHandler(this.toolFornecedores_Click);
            // 
            // toolProdutos
            // 
            this.toolProdutos.Image = ((System.Drawing.Image)(resources.GetObject("toolProdutos.Image")));
            this.toolProdutos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolProdutos.Name = "toolProdutos";
            this.toolProdutos.Size = new System.Drawing.Size(54, 51);
            this.toolProdutos.Text = "Produto";
            this.toolProdutos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolProdutos.ToolTipText = "Cadastro de produtos";
            this.toolProdutos.Click += new System.EventHandler(this.toolProdutos_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 54);
            // 
            // toolFaturamento
            // 
            this.toolFaturamento.Image = ((System.Drawing.Image)(resources.GetObject("toolFaturamento.Image")));
            this.toolFaturamento.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFaturamento.Name = "toolFaturamento";
            this.toolFaturamento.Size = new System.Drawing.Size(49, 51);
            this.toolFaturamento.Text = "  NF-e  ";
            this.toolFaturamento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolFaturamento.ToolTipText = "Emitir Nota Fiscal Eletrônica";
            this.toolFaturamento.Click += new System.EventHandler(this.toolFaturamento_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel5,
            this.lblMaquina,
            this.toolStripStatusLabel1,
            this.lblCaminhoSQL,
            this.toolStripStatusLabel2,
            this.lblBancoDados,
            this.toolStripStatusLabel7,
            this.lblStatusUser,
            this.toolStripStatusLabel9,
            this.lblStatusDataHora});
            this.statusStrip2.Location = new System.Drawing.Point(0, 358);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(1194, 22);
            this.statusStrip2.TabIndex = 19;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel5.Image")));
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(26, 17);
            this.toolStripStatusLabel5.Text = " ";
            this.toolStripStatusLabel5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // lblMaquina
            // 
            this.lblMaquina.BackColor = System.Drawing.Color.Transparent;
            this.lblMaquina.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaquina.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMaquina.Name = "lblMaquina";
            this.lblMaquina.Size = new System.Drawing.Size(104, 17);
            this.lblMaquina.Text = "NOMEMAQUINA";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            // 
            // lblCaminhoSQL
            // 
            this.lblCaminhoSQL.BackColor = System.Drawing.Color.Transparent;
            this.lblCaminhoSQL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaminhoSQL.ForeColor = System.Drawing.Color.DarkGray;
            this.lblCaminhoSQL.Name = "lblCaminhoSQL";
            this.lblCaminhoSQL.Size = new System.Drawing.Size(91, 17);
            this.lblCaminhoSQL.Text = "CAMINHOSQL";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel2.Image")));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 17);
            // 
            // lblBancoDados
            // 
            this.lblBancoDados.BackColor = System.Drawing.Color.Transparent;
            this.lblBancoDados.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBancoDados.ForeColor = System.Drawing.Color.DarkGray;
            this.lblBancoDados.Name = "lblBancoDados";
            this.lblBancoDados.Size = new System.Drawing.Size(94, 17);
            this.lblBancoDados.Text = "BANCODADOS";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel7.Image")));
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(16, 17);
            // 
            // lblStatusUser
            // 
            this.lblStatusUser.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusUser.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusUser.ForeColor = System.Drawing.Color.DarkGray;
            this.lblStatusUser.Name = "lblStatusUser";
            this.lblStatusUser.Size = new System.Drawing.Size(50, 17);
            this.lblStatusUser.Text = "ADMIN";
            // 
            // toolStripStatusLabel9
            // 
            this.toolStripStatusLabel9.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel9.Image")));
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            this.toolStripStatusLabel9.Size = new System.Drawing.Size(16, 17);
            // 
            // lblStatusDataHora
            // 
            this.lblStatusDataHora.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusDataHora.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusDataHora.ForeColor = System.Drawing.Color.DarkGray;
            this.lblStatusDataHora.Name = "lblStatusDataHora";
            this.lblStatusDataHora.Size = new System.Drawing.Size(93, 17);
            this.lblStatusDataHora.Text = "DATA E HORA";
            // 
            // timerDataHora
            // 
            this.timerDataHora.Tick += new System.EventHandler(this.timerDataHora_Tick);
            // 
            // threadCadastroOnline
            // 
            this.threadCadastroOnline.WorkerReportsProgress = true;
            this.threadCadastroOnline.WorkerSupportsCancellation = true;
            this.threadCadastroOnline.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadCadastroOnline_DoWork);
            this.threadCadastroOnline.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadCadastroOnline_RunWorkerCompleted);
            // 
            // threadInserirEstadosAliquotas
            // 
            this.threadInserirEstadosAliquotas.WorkerReportsProgress = true;
            this.threadInserirEstadosAliquotas.WorkerSupportsCancellation = true;
            this.threadInserirEstadosAliquotas.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadInserirEstadosAliquotas_DoWork);
            // 
            // threadInserirTabelaIBPT
            // 
            this.threadInserirTabelaIBPT.WorkerReportsProgress = true;
            this.threadInserirTabelaIBPT.WorkerSupportsCancellation = true;
            this.threadInserirTabelaIBPT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadInserirTabelaIBPT_DoWork);
            // 
            // menuCopiarNFe
            // 
            this.menuCopiarNFe.Name = "menuCopiarNFe";
            this.menuCopiarNFe.Size = new System.Drawing.Size(217, 22);
            this.menuCopiarNFe.Text = "5. Copiar NF-e";
            this.menuCopiarNFe.Click += new System.EventHandler(this.menuCopiarNFe_Click);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1194, 380);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.barramenuPrincipal);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IsMdiContainer = true;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Empresa Logada: 1 - EMPRESA MODELO SISTEMAS LTDA";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.barramenuPrincipal.ResumeLayout(false);
            this.barramenuPrincipal.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cadastrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuClientes;
        private System.Windows.Forms.ToolStripMenuItem menuFornecedores;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuCadSair;
        private System.Windows.Forms.ToolStripMenuItem faturamentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuPrincipalRelatorios;
        private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuAjuSobre;
        private System.Windows.Forms.ToolStripMenuItem MenuSair;
        private System.Windows.Forms.ToolStrip barramenuPrincipal;
        private System.Windows.Forms.ToolStripButton toolClientes;
        private System.Windows.Forms.ToolStripButton toolFornecedores;
        private System.Windows.Forms.ToolStripButton toolProdutos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolFaturamento;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel lblMaquina;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblCaminhoSQL;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lblBancoDados;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusDataHora;
        private System.Windows.Forms.Timer timerDataHora;
        private System.Windows.Forms.ToolStripMenuItem menuUsuarios;
        private System.Windows.Forms.ToolStripMenuItem toolItens;
        private System.Windows.Forms.ToolStripMenuItem menuGruposItens;
        private System.Windows.Forms.ToolStripMenuItem menuUnidadesMedidas;
        private System.Windows.Forms.ToolStripMenuItem menuTabelasPrecos;
        private System.Windows.Forms.ToolStripMenuItem itemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuGruposImposto;
        private System.Windows.Forms.ToolStripMenuItem menuDefinirTributacaoPorEstado;
        private System.Windows.Forms.ToolStripMenuItem menuCFOPs;
        private System.Windows.Forms.ToolStripMenuItem menuTransportadora;
        private System.Windows.Forms.ToolStripMenuItem menuEspecie;
        private System.Windows.Forms.ToolStripMenuItem menuEmitirNFe;
        private System.Windows.Forms.ToolStripMenuItem menuGerenciamentoNFe;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuConfiguracoesNFe;
        private System.Windows.Forms.ToolStripMenuItem menuNCMIVA;
        private System.Windows.Forms.ToolStripMenuItem menuNFeEmitidas;
        private System.Windows.Forms.ToolStripMenuItem menuAtualizacaoSistema;
        private System.ComponentModel.BackgroundWorker threadCadastroOnline;
        private System.Windows.Forms.ToolStripMenuItem menuEmpresa;
        private System.ComponentModel.BackgroundWorker threadInserirEstadosAliquotas;
        private System.Windows.Forms.ToolStripMenuItem menuEnviarXmlsContador;
        public System.ComponentModel.BackgroundWorker threadInserirTabelaIBPT;
        private System.Windows.Forms.ToolStripMenuItem menuInutilizarNFe;
        private System.Windows.Forms.ToolStripMenuItem menuCopiarNFe;
    }
}
