namespace AlbeLix.Movimentacao
{
    partial class FrmDefinirTributacaoProdutoEstados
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefinirTributacaoProdutoEstados));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabGeral = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbbTipoDestinatario = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label4 = new System.Windows.Forms.Label();
            this.chkCheckEstados = new System.Windows.Forms.CheckBox();
            this.btnNovo = new System.Windows.Forms.Button();
            this.rbtItem = new System.Windows.Forms.RadioButton();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.gridEstados = new System.Windows.Forms.DataGridView();
            this.EstaCodi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.EstaNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstaSigl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtItemGrupoProduto = new AlbeLix.Componentes.TextBoxNorriVio();
            this.lblQuantidadeEstados = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFindGrupoImposto = new System.Windows.Forms.Button();
            this.txtGrupoImposto = new AlbeLix.Componentes.TextBoxNorriVio();
            this.rbtGrupoProduto = new System.Windows.Forms.RadioButton();
            this.btnFindItemGrupoProduto = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbTipoPessoa = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkSelecionar = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblResultados = new System.Windows.Forms.Label();
            this.gridImpostos = new System.Windows.Forms.DataGridView();
            this.Check_ = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Tributacao_ProdutoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributacao_EstadoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Estado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributacao_TipoPessoa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributacao_TipoDestinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributacao_GrupoImpostoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tributo_Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGeral.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEstados)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImpostos)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGeral
            // 
            this.tabGeral.Controls.Add(this.tabPage1);
            this.tabGeral.Controls.Add(this.tabPage2);
            this.tabGeral.Location = new System.Drawing.Point(4, 4);
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.SelectedIndex = 0;
            this.tabGeral.Size = new System.Drawing.Size(1005, 463);
            this.tabGeral.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbbTipoDestinatario);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.chkCheckEstados);
            this.tabPage1.Controls.Add(this.btnNovo);
            this.tabPage1.Controls.Add(this.rbtItem);
            this.tabPage1.Controls.Add(this.btnSalvar);
            this.tabPage1.Controls.Add(this.gridEstados);
            this.tabPage1.Controls.Add(this.txtItemGrupoProduto);
            this.tabPage1.Controls.Add(this.lblQuantidadeEstados);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnFindGrupoImposto);
            this.tabPage1.Controls.Add(this.txtGrupoImposto);
            this.tabPage1.Controls.Add(this.rbtGrupoProduto);
            this.tabPage1.Controls.Add(this.btnFindItemGrupoProduto);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbbTipoPessoa);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(997, 437);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Atribuir tributação";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbbTipoDestinatario
            // 
            this.cbbTipoDestinatario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTipoDestinatario.FormattingEnabled = true;
            this.cbbTipoDestinatario.Items.AddRange(new object[] {
            "0 - Todos",
            "1 - Revenda",
            "2 - Consumidor Final"});
            this.cbbTipoDestinatario.Location = new System.Drawing.Point(154, 73);
            this.cbbTipoDestinatario.Name = "cbbTipoDestinatario";
            this.cbbTipoDestinatario.Size = new System.Drawing.Size(152, 21);
            this.cbbTipoDestinatario.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(151, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 359;
            this.label4.Text = "Destinatário";
            // 
            // chkCheckEstados
            // 
            this.chkCheckEstados.AutoSize = true;
            this.chkCheckEstados.Checked = true;
            this.chkCheckEstados.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckEstados.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCheckEstados.Location = new System.Drawing.Point(534, 420);
            this.chkCheckEstados.Name = "chkCheckEstados";
            this.chkCheckEstados.Size = new System.Drawing.Size(93, 15);
            this.chkCheckEstados.TabIndex = 358;
            this.chkCheckEstados.Text = "Desmarcar todos";
            this.chkCheckEstados.UseVisualStyleBackColor = true;
            // 
            // btnNovo
            // 
            this.btnNovo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovo.Image = ((System.Drawing.Image)(resources.GetObject("btnNovo.Image")));
            this.btnNovo.Location = new System.Drawing.Point(6, 400);
            this.btnNovo.Name = "btnNovo";
            this.btnNovo.Size = new System.Drawing.Size(120, 30);
            this.btnNovo.TabIndex = 357;
            this.btnNovo.Text = "   Novo [ F2 ]";
            this.btnNovo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovo.UseVisualStyleBackColor = true;
            this.btnNovo.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // rbtItem
            // 
            this.rbtItem.AutoSize = true;
            this.rbtItem.Checked = true;
            this.rbtItem.Location = new System.Drawing.Point(6, 6);
            this.rbtItem.Name = "rbtItem";
            this.rbtItem.Size = new System.Drawing.Size(47, 17);
            this.rbtItem.TabIndex = 128;
            this.rbtItem.TabStop = true;
            this.rbtItem.Text = "Item";
            this.rbtItem.UseVisualStyleBackColor = true;
            this.rbtItem.CheckedChanged += new System.EventHandler(this.rbtItem_CheckedChanged);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(402, 400);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(114, 31);
            this.btnSalvar.TabIndex = 133;
            this.btnSalvar.Text = "Salvar [ F7 ]";
            this.btnSalvar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // gridEstados
            // 
            this.gridEstados.AllowUserToAddRows = false;
            this.gridEstados.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.gridEstados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridEstados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEstados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EstaCodi,
            this.Check,
            this.EstaNome,
            this.EstaSigl});
            this.gridEstados.Location = new System.Drawing.Point(525, 23);
            this.gridEstados.Name = "gridEstados";
            this.gridEstados.ReadOnly = true;
            this.gridEstados.RowHeadersWidth = 5;
            this.gridEstados.RowTemplate.Height = 20;
            this.gridEstados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEstados.Size = new System.Drawing.Size(467, 392);
            this.gridEstados.TabIndex = 356;
            this.gridEstados.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridEstados_CellMouseClick);
            // 
            // EstaCodi
            // 
            this.EstaCodi.HeaderText = "EstaCodi";
            this.EstaCodi.Name = "EstaCodi";
            this.EstaCodi.ReadOnly = true;
            this.EstaCodi.Visible = false;
            // 
            // Check
            // 
            this.Check.HeaderText = "";
            this.Check.Name = "Check";
            this.Check.ReadOnly = true;
            this.Check.Width = 20;
            // 
            // EstaNome
            // 
            this.EstaNome.HeaderText = "Estado";
            this.EstaNome.Name = "EstaNome";
            this.EstaNome.ReadOnly = true;
            this.EstaNome.Width = 345;
            // 
            // EstaSigl
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EstaSigl.DefaultCellStyle = dataGridViewCellStyle2;
            this.EstaSigl.HeaderText = "UF";
            this.EstaSigl.Name = "EstaSigl";
            this.EstaSigl.ReadOnly = true;
            this.EstaSigl.Width = 75;
            // 
            // txtItemGrupoProduto
            // 
            this.txtItemGrupoProduto.BackColor = System.Drawing.Color.White;
            this.txtItemGrupoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemGrupoProduto.Enabled = false;
            this.txtItemGrupoProduto.Location = new System.Drawing.Point(7, 25);
            this.txtItemGrupoProduto.Name = "txtItemGrupoProduto";
            this.txtItemGrupoProduto.Size = new System.Drawing.Size(472, 21);
            this.txtItemGrupoProduto.TabIndex = 0;
            this.txtItemGrupoProduto.Text = "SELECIONE O ITEM";
            // 
            // lblQuantidadeEstados
            // 
            this.lblQuantidadeEstados.BackColor = System.Drawing.Color.LightBlue;
            this.lblQuantidadeEstados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuantidadeEstados.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidadeEstados.Location = new System.Drawing.Point(525, 7);
            this.lblQuantidadeEstados.Name = "lblQuantidadeEstados";
            this.lblQuantidadeEstados.Size = new System.Drawing.Size(467, 17);
            this.lblQuantidadeEstados.TabIndex = 213;
            this.lblQuantidadeEstados.Text = "ESTADOS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Grupo de Imposto";
            // 
            // btnFindGrupoImposto
            // 
            this.btnFindGrupoImposto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindGrupoImposto.Image = ((System.Drawing.Image)(resources.GetObject("btnFindGrupoImposto.Image")));
            this.btnFindGrupoImposto.Location = new System.Drawing.Point(483, 114);
            this.btnFindGrupoImposto.Name = "btnFindGrupoImposto";
            this.btnFindGrupoImposto.Size = new System.Drawing.Size(35, 28);
            this.btnFindGrupoImposto.TabIndex = 5;
            this.btnFindGrupoImposto.UseVisualStyleBackColor = true;
            this.btnFindGrupoImposto.Click += new System.EventHandler(this.btnFindGrupoImposto_Click);
            // 
            // txtGrupoImposto
            // 
            this.txtGrupoImposto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrupoImposto.Enabled = false;
            this.txtGrupoImposto.Location = new System.Drawing.Point(6, 118);
            this.txtGrupoImposto.Name = "txtGrupoImposto";
            this.txtGrupoImposto.Size = new System.Drawing.Size(473, 21);
            this.txtGrupoImposto.TabIndex = 4;
            this.txtGrupoImposto.Text = "SELECIONE O GRUPO DE IMPOSTO";
            // 
            // rbtGrupoProduto
            // 
            this.rbtGrupoProduto.AutoSize = true;
            this.rbtGrupoProduto.Location = new System.Drawing.Point(59, 6);
            this.rbtGrupoProduto.Name = "rbtGrupoProduto";
            this.rbtGrupoProduto.Size = new System.Drawing.Size(92, 17);
            this.rbtGrupoProduto.TabIndex = 129;
            this.rbtGrupoProduto.Text = "Grupo do item";
            this.rbtGrupoProduto.UseVisualStyleBackColor = true;
            this.rbtGrupoProduto.CheckedChanged += new System.EventHandler(this.rbtGrupoProduto_CheckedChanged);
            // 
            // btnFindItemGrupoProduto
            // 
            this.btnFindItemGrupoProduto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindItemGrupoProduto.Image = ((System.Drawing.Image)(resources.GetObject("btnFindItemGrupoProduto.Image")));
            this.btnFindItemGrupoProduto.Location = new System.Drawing.Point(483, 22);
            this.btnFindItemGrupoProduto.Name = "btnFindItemGrupoProduto";
            this.btnFindItemGrupoProduto.Size = new System.Drawing.Size(33, 28);
            this.btnFindItemGrupoProduto.TabIndex = 1;
            this.btnFindItemGrupoProduto.UseVisualStyleBackColor = true;
            this.btnFindItemGrupoProduto.Click += new System.EventHandler(this.btnFindItemGrupoProduto_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 131;
            this.label1.Text = "Tipo de Pessoa";
            // 
            // cbbTipoPessoa
            // 
            this.cbbTipoPessoa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTipoPessoa.FormattingEnabled = true;
            this.cbbTipoPessoa.Items.AddRange(new object[] {
            "0 - Ambos",
            "1 - Fisica",
            "2 - Juridica"});
            this.cbbTipoPessoa.Location = new System.Drawing.Point(6, 73);
            this.cbbTipoPessoa.Name = "cbbTipoPessoa";
            this.cbbTipoPessoa.Size = new System.Drawing.Size(139, 21);
            this.cbbTipoPessoa.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chkSelecionar);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.lblResultados);
            this.tabPage2.Controls.Add(this.gridImpostos);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(997, 437);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Visualizar tributação";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chkSelecionar
            // 
            this.chkSelecionar.AutoSize = true;
            this.chkSelecionar.Enabled = false;
            this.chkSelecionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelecionar.Location = new System.Drawing.Point(11, 417);
            this.chkSelecionar.Name = "chkSelecionar";
            this.chkSelecionar.Size = new System.Drawing.Size(105, 17);
            this.chkSelecionar.TabIndex = 216;
            this.chkSelecionar.Text = "Selecionar todos";
            this.chkSelecionar.UseVisualStyleBackColor = true;
            this.chkSelecionar.CheckedChanged += new System.EventHandler(this.chkSelecionar_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(619, 416);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(372, 13);
            this.label3.TabIndex = 215;
            this.label3.Text = "Para excluir alguma tributação, selecione-a na grade acima e aperte DELETE";
            // 
            // lblResultados
            // 
            this.lblResultados.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultados.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultados.Location = new System.Drawing.Point(4, 3);
            this.lblResultados.Name = "lblResultados";
            this.lblResultados.Size = new System.Drawing.Size(989, 17);
            this.lblResultados.TabIndex = 214;
            this.lblResultados.Text = "RESULTADO ENCONTRADO!";
            // 
            // gridImpostos
            // 
            this.gridImpostos.AllowUserToAddRows = false;
            this.gridImpostos.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            this.gridImpostos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridImpostos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridImpostos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check_,
            this.Tributacao_ProdutoID,
            this.ItemDescricao,
            this.Tributacao_EstadoID,
            this.Estado,
            this.Tributacao_TipoPessoa,
            this.Tributacao_TipoDestinatario,
            this.Tributacao_GrupoImpostoID,
            this.Tributo_Descricao});
            this.gridImpostos.Location = new System.Drawing.Point(4, 19);
            this.gridImpostos.Name = "gridImpostos";
            this.gridImpostos.RowHeadersWidth = 5;
            this.gridImpostos.RowTemplate.Height = 20;
            this.gridImpostos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridImpostos.Size = new System.Drawing.Size(989, 391);
            this.gridImpostos.TabIndex = 7;
            this.gridImpostos.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridImpostos_CellMouseClick);
            // 
            // Check_
            // 
            this.Check_.DataPropertyName = "Check_";
            this.Check_.HeaderText = "";
            this.Check_.Name = "Check_";
            this.Check_.Width = 30;
            // 
            // Tributacao_ProdutoID
            // 
            this.Tributacao_ProdutoID.DataPropertyName = "Tributacao_ProdutoID";
            this.Tributacao_ProdutoID.HeaderText = "Tributacao_ProdutoID";
            this.Tributacao_ProdutoID.Name = "Tributacao_ProdutoID";
            this.Tributacao_ProdutoID.ReadOnly = true;
            this.Tributacao_ProdutoID.Visible = false;
            // 
            // ItemDescricao
            // 
            this.ItemDescricao.DataPropertyName = "ItemDescricao";
            this.ItemDescricao.HeaderText = "Item";
            this.ItemDescricao.Name = "ItemDescricao";
            this.ItemDescricao.ReadOnly = true;
            this.ItemDescricao.Width = 280;
            // 
            // Tributacao_EstadoID
            // 
            this.Tributacao_EstadoID.DataPropertyName = "Tributacao_EstadoID";
            this.Tributacao_EstadoID.HeaderText = "Tributacao_EstadoID";
            this.Tributacao_EstadoID.Name = "Tributacao_EstadoID";
            this.Tributacao_EstadoID.ReadOnly = true;
            this.Tributacao_EstadoID.Visible = false;
            // 
            // Estado
            // 
            this.Estado.DataPropertyName = "Estado";
            this.Estado.HeaderText = "Estado";
            this.Estado.Name = "Estado";
            this.Estado.ReadOnly = true;
            this.Estado.Width = 120;
            // 
            // Tributacao_TipoPessoa
            // 
            this.Tributacao_TipoPessoa.DataPropertyName = "Tributacao_TipoPessoa";
            this.Tributacao_TipoPessoa.HeaderText = "Tipo Pessoa";
            this.Tributacao_TipoPessoa.Name = "Tributacao_TipoPessoa";
            this.Tributacao_TipoPessoa.ReadOnly = true;
            this.Tributacao_TipoPessoa.Width = 105;
            // 
            // Tributacao_TipoDestinatario
            // 
            this.Tributacao_TipoDestinatario.DataPropertyName = "Tributacao_TipoDestinatario";
            this.Tributacao_TipoDestinatario.HeaderText = "Tipo Destinatário";
            this.Tributacao_TipoDestinatario.Name = "Tributacao_TipoDestinatario";
            this.Tributacao_TipoDestinatario.Width = 115;
            // 
            // Tributacao_GrupoImpostoID
            // 
            this.Tributacao_GrupoImpostoID.DataPropertyName = "Tributacao_GrupoImpostoID";
            this.Tributacao_GrupoImpostoID.HeaderText = "Tributacao_OperacaoFiscalID";
            this.Tributacao_GrupoImpostoID.Name = "Tributacao_GrupoImpostoID";
            this.Tributacao_GrupoImpostoID.ReadOnly = true;
            this.Tributacao_GrupoImpostoID.Visible = false;
            // 
            // Tributo_Descricao
            // 
            this.Tributo_Descricao.DataPropertyName = "Tributo_Descricao";
            this.Tributo_Descricao.HeaderText = "Grupo de imposto";
            this.Tributo_Descricao.Name = "Tributo_Descricao";
            this.Tributo_Descricao.ReadOnly = true;
            this.Tributo_Descricao.Width = 700;
            // 
            // FrmDefinirTributacaoProdutoEstados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 471);
            this.Controls.Add(this.tabGeral);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmDefinirTributacaoProdutoEstados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Definir tributação por estado";
            this.Load += new System.EventHandler(this.FrmDefinirTributacaoProdutoEstados_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefinirTributacaoProdutoEstados_KeyDown);
            this.tabGeral.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEstados)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridImpostos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Data.DataTable dtTributacoes;
        private System.Windows.Forms.TabControl tabGeral;
        private System.Windows.Forms.TabPage tabPage1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbTipoDestinatario;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkCheckEstados;
        public System.Windows.Forms.Button btnNovo;
        private System.Windows.Forms.RadioButton rbtItem;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.DataGridView gridEstados;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstaCodi;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstaNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstaSigl;
        private AlbeLix.Componentes.TextBoxNorriVio txtItemGrupoProduto;
        private System.Windows.Forms.Label lblQuantidadeEstados;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFindGrupoImposto;
        private AlbeLix.Componentes.TextBoxNorriVio txtGrupoImposto;
        private System.Windows.Forms.RadioButton rbtGrupoProduto;
        private System.Windows.Forms.Button btnFindItemGrupoProduto;
        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbTipoPessoa;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkSelecionar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblResultados;
        private System.Windows.Forms.DataGridView gridImpostos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check_;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributacao_ProdutoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributacao_EstadoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Estado;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributacao_TipoPessoa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributacao_TipoDestinatario;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributacao_GrupoImpostoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tributo_Descricao;
    }
}
