namespace AlbeLix.NFe
{
    partial class FrmGerenciamentoNFe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGerenciamentoNFe));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNovaNFe = new System.Windows.Forms.Button();
            this.btnCancelarNFe = new System.Windows.Forms.Button();
            this.btnConsultarNFe = new System.Windows.Forms.Button();
            this.imgLoad = new System.Windows.Forms.PictureBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cbbOpcoes = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label5 = new System.Windows.Forms.Label();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.dtpDataFinal = new AlbeLix.Componentes.DateTimePickerNorriVio();
            this.dtpDataInicial = new AlbeLix.Componentes.DateTimePickerNorriVio();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumeroNFe = new AlbeLix.Componentes.NumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbSituacao = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPesquisaCliente = new System.Windows.Forms.Button();
            this.txtDestino = new System.Windows.Forms.TextBox();
            this.rbtCliente = new System.Windows.Forms.CheckBox();
            this.rbtFornecedor = new System.Windows.Forms.CheckBox();
            this.gridNFe = new System.Windows.Forms.DataGridView();
            this.NFeNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Destino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeDataEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeTotalGeral = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotaChavAcess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeProtolocoAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeDataHoraAutorizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Situacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeProtocoloCancelamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeDataHoraCancelamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeProtocoloDenegada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeDataHoraDenegada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeProtocoloInutilizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NFeDataHoraInutilizacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.threadCarregarNfe = new System.ComponentModel.BackgroundWorker();
            this.btnEmitirCCe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFe)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNovaNFe
            // 
            this.btnNovaNFe.BackColor = System.Drawing.Color.Transparent;
            this.btnNovaNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNovaNFe.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnNovaNFe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNovaNFe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNovaNFe.Image = ((System.Drawing.Image)(resources.GetObject("btnNovaNFe.Image")));
            this.btnNovaNFe.Location = new System.Drawing.Point(620, 455);
            this.btnNovaNFe.Name = "btnNovaNFe";
            this.btnNovaNFe.Size = new System.Drawing.Size(122, 27);
            this.btnNovaNFe.TabIndex = 216;
            this.btnNovaNFe.Text = " Nova NF-e [ F7 ]";
            this.btnNovaNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNovaNFe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovaNFe.UseVisualStyleBackColor = false;
            this.btnNovaNFe.Click += new System.EventHandler(this.btnNovaNFe_Click);
            // 
            // btnCancelarNFe
            // 
            this.btnCancelarNFe.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelarNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelarNFe.Enabled = false;
            this.btnCancelarNFe.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancelarNFe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelarNFe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelarNFe.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelarNFe.Image")));
            this.btnCancelarNFe.Location = new System.Drawing.Point(374, 457);
            this.btnCancelarNFe.Name = "btnCancelarNFe";
            this.btnCancelarNFe.Size = new System.Drawing.Size(117, 27);
            this.btnCancelarNFe.TabIndex = 215;
            this.btnCancelarNFe.Text = " Cancelar [ F3 ]";
            this.btnCancelarNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelarNFe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelarNFe.UseVisualStyleBackColor = false;
            this.btnCancelarNFe.Click += new System.EventHandler(this.btnCancelarNFe_Click);
            // 
            // btnConsultarNFe
            // 
            this.btnConsultarNFe.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultarNFe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultarNFe.Enabled = false;
            this.btnConsultarNFe.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnConsultarNFe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnConsultarNFe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultarNFe.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultarNFe.Image")));
            this.btnConsultarNFe.Location = new System.Drawing.Point(251, 456);
            this.btnConsultarNFe.Name = "btnConsultarNFe";
            this.btnConsultarNFe.Size = new System.Drawing.Size(117, 27);
            this.btnConsultarNFe.TabIndex = 214;
            this.btnConsultarNFe.Text = " Consultar [ F8 ]";
            this.btnConsultarNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultarNFe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultarNFe.UseVisualStyleBackColor = false;
            this.btnConsultarNFe.Click += new System.EventHandler(this.btnConsultarNFe_Click);
            // 
            // imgLoad
            // 
            this.imgLoad.Image = ((System.Drawing.Image)(resources.GetObject("imgLoad.Image")));
            this.imgLoad.Location = new System.Drawing.Point(859, 17);
            this.imgLoad.Name = "imgLoad";
            this.imgLoad.Size = new System.Drawing.Size(31, 31);
            this.imgLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgLoad.TabIndex = 213;
            this.imgLoad.TabStop = false;
            this.imgLoad.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(751, 453);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(239, 24);
            this.lblTotal.TabIndex = 210;
            this.lblTotal.Text = "0,00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbbOpcoes
            // 
            this.cbbOpcoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOpcoes.FormattingEnabled = true;
            this.cbbOpcoes.Items.AddRange(new object[] {
            "SELECIONE UMA OPÇÃO",
            "1. Visualizar DANFE [ Ctrl + 1 ]",
            "2. Enviar DANFE-XML por e-mail [ Ctrl + 2 ]",
            "3. Visualizar CC-e [ Ctrl + 3 ]",
            "4. Enviar CC-e por e-mail [ Ctrl + 4 ]"});
            this.cbbOpcoes.Location = new System.Drawing.Point(7, 461);
            this.cbbOpcoes.Name = "cbbOpcoes";
            this.cbbOpcoes.Size = new System.Drawing.Size(238, 21);
            this.cbbOpcoes.TabIndex = 209;
            this.cbbOpcoes.SelectedIndexChanged += new System.EventHandler(this.cbbOpcoes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(5, 445);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 208;
            this.label5.Text = "Opções";
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(6, 50);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(987, 15);
            this.lblResultadosEncontrado.TabIndex = 207;
            this.lblResultadosEncontrado.Text = " RESULTADOS ENCONTRADOS";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFiltrar.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnFiltrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnFiltrar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiltrar.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltrar.Image")));
            this.btnFiltrar.Location = new System.Drawing.Point(829, 19);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(91, 28);
            this.btnFiltrar.TabIndex = 206;
            this.btnFiltrar.Text = "Filtrar [ F5 ]";
            this.btnFiltrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFiltrar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFiltrar.UseVisualStyleBackColor = false;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFinal.Location = new System.Drawing.Point(728, 25);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(95, 21);
            this.dtpDataFinal.TabIndex = 205;
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicial.Location = new System.Drawing.Point(629, 25);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(94, 21);
            this.dtpDataInicial.TabIndex = 204;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(725, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 203;
            this.label2.Text = "até";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(626, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 202;
            this.label4.Text = "Período de";
            // 
            // txtNumeroNFe
            // 
            this.txtNumeroNFe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroNFe.Location = new System.Drawing.Point(536, 25);
            this.txtNumeroNFe.Name = "txtNumeroNFe";
            this.txtNumeroNFe.Size = new System.Drawing.Size(87, 21);
            this.txtNumeroNFe.TabIndex = 201;
            this.txtNumeroNFe.Text = "0";
            this.txtNumeroNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroNFe.ValorInteiro = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(535, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 200;
            this.label1.Text = "Nº NF-e";
            // 
            // cbbSituacao
            // 
            this.cbbSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSituacao.FormattingEnabled = true;
            this.cbbSituacao.Items.AddRange(new object[] {
            "0 - Todas",
            "1 - Autorizada",
            "2 - Não Autorizada",
            "3 - Cancelada",
            "4 - Inutilizada",
            "5 - Denegada"});
            this.cbbSituacao.Location = new System.Drawing.Point(409, 25);
            this.cbbSituacao.Name = "cbbSituacao";
            this.cbbSituacao.Size = new System.Drawing.Size(121, 21);
            this.cbbSituacao.TabIndex = 199;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(407, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 198;
            this.label3.Text = "Situação";
            // 
            // btnPesquisaCliente
            // 
            this.btnPesquisaCliente.BackColor = System.Drawing.Color.Transparent;
            this.btnPesquisaCliente.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesquisaCliente.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPesquisaCliente.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPesquisaCliente.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisaCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaCliente.Image")));
            this.btnPesquisaCliente.Location = new System.Drawing.Point(370, 21);
            this.btnPesquisaCliente.Name = "btnPesquisaCliente";
            this.btnPesquisaCliente.Size = new System.Drawing.Size(33, 28);
            this.btnPesquisaCliente.TabIndex = 197;
            this.btnPesquisaCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPesquisaCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaCliente.UseVisualStyleBackColor = false;
            this.btnPesquisaCliente.Click += new System.EventHandler(this.btnPesquisaCliente_Click);
            // 
            // txtDestino
            // 
            this.txtDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestino.Enabled = false;
            this.txtDestino.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestino.Location = new System.Drawing.Point(6, 26);
            this.txtDestino.Name = "txtDestino";
            this.txtDestino.Size = new System.Drawing.Size(358, 21);
            this.txtDestino.TabIndex = 196;
            this.txtDestino.Text = " TODOS";
            // 
            // rbtCliente
            // 
            this.rbtCliente.AutoSize = true;
            this.rbtCliente.Checked = true;
            this.rbtCliente.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtCliente.Location = new System.Drawing.Point(6, 9);
            this.rbtCliente.Name = "rbtCliente";
            this.rbtCliente.Size = new System.Drawing.Size(60, 17);
            this.rbtCliente.TabIndex = 194;
            this.rbtCliente.Text = "Cliente";
            this.rbtCliente.UseVisualStyleBackColor = true;
            this.rbtCliente.CheckedChanged += new System.EventHandler(this.rbtCliente_CheckedChanged);
            // 
            // rbtFornecedor
            // 
            this.rbtFornecedor.AutoSize = true;
            this.rbtFornecedor.Location = new System.Drawing.Point(71, 9);
            this.rbtFornecedor.Name = "rbtFornecedor";
            this.rbtFornecedor.Size = new System.Drawing.Size(80, 17);
            this.rbtFornecedor.TabIndex = 195;
            this.rbtFornecedor.Text = "Fornecedor";
            this.rbtFornecedor.UseVisualStyleBackColor = true;
            this.rbtFornecedor.CheckedChanged += new System.EventHandler(this.rbtFornecedor_CheckedChanged);
            // 
            // gridNFe
            // 
            this.gridNFe.AllowUserToAddRows = false;
            this.gridNFe.AllowUserToDeleteRows = false;
            this.gridNFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NFeNumero,
            this.Destino,
            this.NFeDataEmissao,
            this.NFeTotalGeral,
            this.NotaChavAcess,
            this.NFeProtolocoAutorizacao,
            this.NFeDataHoraAutorizacao,
            this.Situacao,
            this.NFeProtocoloCancelamento,
            this.NFeDataHoraCancelamento,
            this.NFeProtocoloDenegada,
            this.NFeDataHoraDenegada,
            this.NFeProtocoloInutilizacao,
            this.NFeDataHoraInutilizacao});
            this.gridNFe.Location = new System.Drawing.Point(6, 68);
            this.gridNFe.MultiSelect = false;
            this.gridNFe.Name = "gridNFe";
            this.gridNFe.ReadOnly = true;
            this.gridNFe.RowHeadersWidth = 20;
            this.gridNFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNFe.Size = new System.Drawing.Size(987, 375);
            this.gridNFe.TabIndex = 193;
            this.gridNFe.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridNFe_RowsAdded);
            this.gridNFe.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridNFe_RowsRemoved);
            this.gridNFe.SelectionChanged += new System.EventHandler(this.gridNFe_SelectionChanged);
            this.gridNFe.DoubleClick += new System.EventHandler(this.gridNFe_DoubleClick);
            // 
            // NFeNumero
            // 
            this.NFeNumero.DataPropertyName = "NFeNumero";
            this.NFeNumero.HeaderText = "N° NF-e";
            this.NFeNumero.Name = "NFeNumero";
            this.NFeNumero.ReadOnly = true;
            this.NFeNumero.Width = 70;
            // 
            // Destino
            // 
            this.Destino.DataPropertyName = "Destino";
            this.Destino.HeaderText = "Destino";
            this.Destino.Name = "Destino";
            this.Destino.ReadOnly = true;
            this.Destino.Width = 250;
            // 
            // NFeDataEmissao
            // 
            this.NFeDataEmissao.DataPropertyName = "NFeDataEmissao";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy HH:mm";
            this.NFeDataEmissao.DefaultCellStyle = dataGridViewCellStyle1;
            this.NFeDataEmissao.HeaderText = "Emissão";
            this.NFeDataEmissao.Name = "NFeDataEmissao";
            this.NFeDataEmissao.ReadOnly = true;
            this.NFeDataEmissao.Width = 110;
            // 
            // NFeTotalGeral
            // 
            this.NFeTotalGeral.DataPropertyName = "NFeTotalGeral";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.NFeTotalGeral.DefaultCellStyle = dataGridViewCellStyle2;
            this.NFeTotalGeral.HeaderText = "Valor Total";
            this.NFeTotalGeral.Name = "NFeTotalGeral";
            this.NFeTotalGeral.ReadOnly = true;
            this.NFeTotalGeral.Width = 85;
            // 
            // NotaChavAcess
            // 
            this.NotaChavAcess.DataPropertyName = "NotaChavAcess";
            this.NotaChavAcess.HeaderText = "Chave de acesso";
            this.NotaChavAcess.Name = "NotaChavAcess";
            this.NotaChavAcess.ReadOnly = true;
            this.NotaChavAcess.Visible = false;
            this.NotaChavAcess.Width = 190;
            // 
            // NFeProtolocoAutorizacao
            // 
            this.NFeProtolocoAutorizacao.DataPropertyName = "NFeProtolocoAutorizacao";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NFeProtolocoAutorizacao.DefaultCellStyle = dataGridViewCellStyle3;
            this.NFeProtolocoAutorizacao.HeaderText = "Protocolo";
            this.NFeProtolocoAutorizacao.Name = "NFeProtolocoAutorizacao";
            this.NFeProtolocoAutorizacao.ReadOnly = true;
            this.NFeProtolocoAutorizacao.Width = 140;
            // 
            // NFeDataHoraAutorizacao
            // 
            this.NFeDataHoraAutorizacao.DataPropertyName = "NFeDataHoraAutorizacao";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NFeDataHoraAutorizacao.DefaultCellStyle = dataGridViewCellStyle4;
            this.NFeDataHoraAutorizacao.HeaderText = "Data e Hora";
            this.NFeDataHoraAutorizacao.Name = "NFeDataHoraAutorizacao";
            this.NFeDataHoraAutorizacao.ReadOnly = true;
            this.NFeDataHoraAutorizacao.Width = 150;
            // 
            // Situacao
            // 
            this.Situacao.DataPropertyName = "Situacao";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Situacao.DefaultCellStyle = dataGridViewCellStyle5;
            this.Situacao.HeaderText = "Situação";
            this.Situacao.Name = "Situacao";
            this.Situacao.ReadOnly = true;
            this.Situacao.Width = 130;
            // 
            // NFeProtocoloCancelamento
            // 
            this.NFeProtocoloCancelamento.DataPropertyName = "NFeProtocoloCancelamento";
            this.NFeProtocoloCancelamento.HeaderText = "NFeProtocoloCancelamento";
            this.NFeProtocoloCancelamento.Name = "NFeProtocoloCancelamento";
            this.NFeProtocoloCancelamento.ReadOnly = true;
            this.NFeProtocoloCancelamento.Visible = false;
            // 
            // NFeDataHoraCancelamento
            // 
            this.NFeDataHoraCancelamento.DataPropertyName = "NFeDataHoraCancelamento";
            this.NFeDataHoraCancelamento.HeaderText = "NFeDataHoraCancelamento";
            this.NFeDataHoraCancelamento.Name = "NFeDataHoraCancelamento";
            this.NFeDataHoraCancelamento.ReadOnly = true;
            this.NFeDataHoraCancelamento.Visible = false;
            // 
            // NFeProtocoloDenegada
            // 
            this.NFeProtocoloDenegada.DataPropertyName = "NFeProtocoloDenegada";
            this.NFeProtocoloDenegada.HeaderText = "NFeProtocoloDenegada";
            this.NFeProtocoloDenegada.Name = "NFeProtocoloDenegada";
            this.NFeProtocoloDenegada.ReadOnly = true;
            this.NFeProtocoloDenegada.Visible = false;
            // 
            // NFeDataHoraDenegada
            // 
            this.NFeDataHoraDenegada.DataPropertyName = "NFeDataHoraDenegada";
            this.NFeDataHoraDenegada.HeaderText = "NFeDataHoraDenegada";
            this.NFeDataHoraDenegada.Name = "NFeDataHoraDenegada";
            this.NFeDataHoraDenegada.ReadOnly = true;
            this.NFeDataHoraDenegada.Visible = false;
            // 
            // NFeProtocoloInutilizacao
            // 
            this.NFeProtocoloInutilizacao.DataPropertyName = "NFeProtocoloInutilizacao";
            this.NFeProtocoloInutilizacao.HeaderText = "NFeProtocoloInutilizacao";
            this.NFeProtocoloInutilizacao.Name = "NFeProtocoloInutilizacao";
            this.NFeProtocoloInutilizacao.ReadOnly = true;
            this.NFeProtocoloInutilizacao.Visible = false;
            // 
            // NFeDataHoraInutilizacao
            // 
            this.NFeDataHoraInutilizacao.DataPropertyName = "NFeDataHoraInutilizacao";
            this.NFeDataHoraInutilizacao.HeaderText = "NFeDataHoraInutilizacao";
            this.NFeDataHoraInutilizacao.Name = "NFeDataHoraInutilizacao";
            this.NFeDataHoraInutilizacao.ReadOnly = true;
            this.NFeDataHoraInutilizacao.Visible = false;
            // 
            // threadCarregarNfe
            // 
            this.threadCarregarNfe.WorkerReportsProgress = true;
            this.threadCarregarNfe.WorkerSupportsCancellation = true;
            this.threadCarregarNfe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.threadCarregarNfe_DoWork);
            this.threadCarregarNfe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.threadCarregarNfe_RunWorkerCompleted);
            // 
            // btnEmitirCCe
            // 
            this.btnEmitirCCe.BackColor = System.Drawing.Color.Transparent;
            this.btnEmitirCCe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmitirCCe.Enabled = false;
            this.btnEmitirCCe.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnEmitirCCe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEmitirCCe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmitirCCe.Image = ((System.Drawing.Image)(resources.GetObject("btnEmitirCCe.Image")));
            this.btnEmitirCCe.Location = new System.Drawing.Point(497, 456);
            this.btnEmitirCCe.Name = "btnEmitirCCe";
            this.btnEmitirCCe.Size = new System.Drawing.Size(117, 27);
            this.btnEmitirCCe.TabIndex = 217;
            this.btnEmitirCCe.Text = "  CC-e [ F3 ]";
            this.btnEmitirCCe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmitirCCe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEmitirCCe.UseVisualStyleBackColor = false;
            this.btnEmitirCCe.Click += new System.EventHandler(this.btnEmitirCCe_Click);
            // 
            // FrmGerenciamentoNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(999, 491);
            this.Controls.Add(this.btnEmitirCCe);
            this.Controls.Add(this.btnNovaNFe);
            this.Controls.Add(this.btnCancelarNFe);
            this.Controls.Add(this.btnConsultarNFe);
            this.Controls.Add(this.imgLoad);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.cbbOpcoes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblResultadosEncontrado);
            this.Controls.Add(this.btnFiltrar);
            this.Controls.Add(this.dtpDataFinal);
            this.Controls.Add(this.dtpDataInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNumeroNFe);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbbSituacao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnPesquisaCliente);
            this.Controls.Add(this.txtDestino);
            this.Controls.Add(this.rbtCliente);
            this.Controls.Add(this.rbtFornecedor);
            this.Controls.Add(this.gridNFe);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGerenciamentoNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerenciamento das NFe\'s";
            this.Load += new System.EventHandler(this.FrmGerenciamentoNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGerenciamentoNFe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNFe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button btnNovaNFe;
        public System.Windows.Forms.Button btnCancelarNFe;
        public System.Windows.Forms.Button btnConsultarNFe;
        private System.Windows.Forms.PictureBox imgLoad;
        private System.Windows.Forms.Label lblTotal;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbOpcoes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblResultadosEncontrado;
        public System.Windows.Forms.Button btnFiltrar;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataFinal;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataInicial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private AlbeLix.Componentes.NumericTextBox txtNumeroNFe;
        private System.Windows.Forms.Label label1;
        private AlbeLix.Componentes.ComboBoxNorriVio cbbSituacao;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Button btnPesquisaCliente;
        private System.Windows.Forms.TextBox txtDestino;
        private System.Windows.Forms.CheckBox rbtCliente;
        private System.Windows.Forms.CheckBox rbtFornecedor;
        private System.Windows.Forms.DataGridView gridNFe;
        private System.ComponentModel.BackgroundWorker threadCarregarNfe;
        public System.Windows.Forms.Button btnEmitirCCe;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Destino;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeDataEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeTotalGeral;
        private System.Windows.Forms.DataGridViewTextBoxColumn NotaChavAcess;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeProtolocoAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeDataHoraAutorizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Situacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeProtocoloCancelamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeDataHoraCancelamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeProtocoloDenegada;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeDataHoraDenegada;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeProtocoloInutilizacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn NFeDataHoraInutilizacao;
    }
}
