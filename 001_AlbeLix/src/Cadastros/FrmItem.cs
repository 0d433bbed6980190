/*
 * Windows Forms dialog that creates or edits one item for the logged-in company, together with its
 * sale price for each price table. The constructor sets the icon and the default type. Load binds
 * the active price tables and, when _itemID is above zero, fills the fields and the price grid
 * from the database. Group and unit come back from modal lookup forms through their public fields,
 * and price rows are built in gridPrecosVenda, with margin and sale price recalculated from each
 * other on Leave. Confirm validates, inserts or updates the item, then writes every grid row as a
 * price; callers read _itemID and _executouOperacao after the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelviRo;
using MelviRo.Classes;


namespace AlbeLix.Cadastros
{
    public class FrmItem : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label9;
        private Componentes.TextBoxNorriVio txtDescricao;
        private Componentes.TextBoxNorriVio txtGrupo;
        private Componentes.TextBoxNorriVio txtUnidade;
        private Componentes.TextBoxNorriVio txtCodigoBarras;
        private Componentes.TextBoxNorriVio txtNCM;
        private Componentes.DecimalTextBox txtPeso;
        public Button btnConsultaGrupo;
        public Button btnConsultaUnidadeMedida;
        private CheckBox chkSituacao;
        private Label label10;
        private Componentes.ComboBoxNorriVio cbbTipoItem;
        private Componentes.TextBoxNorriVio txtObservacao;
        private TabControl tabControl1;
        private TabPage tabPrincipal;
        public Button btnAdicionarPrecoVenda;
        private Componentes.DecimalTextBox txtPercentualLucro;
        private Label label12;
        private Label label11;
        private Componentes.ComboBoxNorriVio cbbTabelasPrecos;
        private Label label8;
        private DataGridView gridPrecosVenda;
        private Componentes.DecimalTextBox txtPrecoCusto;
        private Label label7;
        private Label lblResultadosEncontrado;
        public Button btnRemoverPrecoVenda;
        public Button btnConfirmar;
        private Componentes.DecimalTextBox3 txtPrecoVenda;
        DataGridViewTextBoxColumn TabelaID;
        DataGridViewTextBoxColumn TabelaDescricao;
        DataGridViewTextBoxColumn PercentualLucro;
        DataGridViewTextBoxColumn PrecoVenda;
        private Componentes.TextBoxNorriVio txtCodigoFornecedor;
        private Label label13;

        /// <summary>
        /// Data-access objects for price tables, items and item sale prices; each query here also
        /// passes the company code from row 0 of FrmPrincipal.dtEmpresaLogada.
        /// </summary>
        private MelviRo.Classes.tabelasPrecosControl _objTabelasControl = new MelviRo.Classes.tabelasPrecosControl();
        private MelviRo.Classes.itensControl _objItensControl = new MelviRo.Classes.itensControl();
        private MelviRo.Classes.itensPrecosVendasControl _objItensPrecosControl = new MelviRo.Classes.itensPrecosVendasControl();

        /// <summary>
        /// Zero means a new item; any positive value must be set before Load, which then loads that
        /// item, and Confirm updates it instead of inserting.
        /// </summary>
        public int _itemID = 0;
        /// <summary>
        /// Holds the chosen group; zero means none, and Confirm refuses to save with zero.
        /// </summary>
        private int _grupoID = 0;
        /// <summary>
        /// Same rule as _grupoID, for the unit of measure.
        /// </summary>
        private int _unidadeID = 0;
        /// <summary>
        /// Becomes true only after a successful insert or update, just before Close; Esc leaves it
        /// false.
        /// </summary>
        public bool _executouOperacao = false;

        private System.ComponentModel.IContainer components = null;

        public FrmItem()
        {
            InitializeComponent();
            // The icon file is only tested for presence in the startup folder; both branches load
            // the icon from embedded resources.
            if (System.IO.File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = AlbeLix.Properties.Resources.integra;
            }
            else
            {
                this.Icon = AlbeLix.Properties.Resources.play_favicon;
            }

            // Index 0 is "1 - Produto"; Load overrides it when editing.
            cbbTipoItem.SelectedIndex = 0;
        }

        private void FrmItem_Load(object sender, EventArgs e)
        {
            // Runs before item data is loaded, so the table combo is bound in both new and edit
            // mode.
            CarregarTabelasPrecos();

            if (_itemID > 0)
            {
                // Fields are copied from the first returned row.
                DataTable dt = _objItensControl.PesquisarItemPorCodigo(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _itemID);

                txtDescricao.Text = dt.Rows[0]["ItemDescricao"].ToString();
                // Only the text "1" marks the item active; any other value unchecks the box.
                chkSituacao.Checked = (dt.Rows[0]["ItemSituacao"].ToString().Equals("1") ? true : false);
                _grupoID = Convert.ToInt32(dt.Rows[0]["ItemGrupoID"]);
                txtGrupo.Text = dt.Rows[0]["GrupoDescricao"].ToString();
                _unidadeID = Convert.ToInt32(dt.Rows[0]["ItemUnidadeID"]);
                txtUnidade.Text = dt.Rows[0]["UnidadeDescricao"].ToString();
                txtCodigoBarras.Text = dt.Rows[0]["ItemCodigoBarras"].ToString();
                // Cost is shown with three decimals and weight with two, the same formats Confirm
                // parses back with Convert.ToDecimal.
                txtPrecoCusto.Text = Convert.ToDecimal(dt.Rows[0]["ItemPrecoCusto"]).ToString("N3");
                txtNCM.Text = dt.Rows[0]["ItemNCM"].ToString();
                txtPeso.Text = Convert.ToDecimal(dt.Rows[0]["ItemPeso"]).ToString("N2");
                // ItemTipo "1" selects "1 - Produto" (index 0); any other value selects "2 -
                // Serviço".
                cbbTipoItem.SelectedIndex = dt.Rows[0]["ItemTipo"].ToString().Equals("1") ? 0 : 1;
                txtObservacao.Text = dt.Rows[0]["ItemObservacao"].ToString();
                txtCodigoFornecedor.Text = dt.Rows[0]["ItemCodigoFornecedor"].ToString();

                //precos
                DataTable dtPreco = _objItensPrecosControl.PesquisarPrecosPorItem(_itemID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                foreach (DataRow linha in dtPreco.Rows)
                {
                    // Values are passed in column order TabelaID, TabelaDescricao,
                    // PercentualLucro, PrecoVenda; the other handlers read these cells by column
                    // name.
                    gridPrecosVenda.Rows.Add(
                        linha["PrecoTabelaID"].ToString(),
                        linha["TabelaDescricao"].ToString(),
                        Convert.ToDecimal(linha["PrecoPercentualLucro"].ToString()).ToString("N2"),
                        Convert.ToDecimal(linha["PrecoVenda"].ToString()).ToString("N3")
                    );
                }
            }
        }

        /// <summary>
        /// Binds only when at least one table comes back; with none the combo stays empty, and
        /// adding a price then stops at the "selecione a tabela" check.
        /// </summary>
        void CarregarTabelasPrecos()
        {
            DataTable dt = _objTabelasControl.PesquisarTabelasAtivas(
                1,
                Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"])
            );

            if (dt.Rows.Count > 0)
            {
                this.cbbTabelasPrecos.DataSource = dt;
                this.cbbTabelasPrecos.DisplayMember = "TabelaDescricao";
                this.cbbTabelasPrecos.ValueMember = "TabelaID";
                this.cbbTabelasPrecos.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a child control has focus; F7
        /// runs the same validation and save as the Confirm button.
        /// </summary>
        private void FrmItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void btnConsultaGrupo_Click(object sender, EventArgs e)
        {
            FrmGerenciamentoGruposItens FrmGerenciamentoGruposItens = new FrmGerenciamentoGruposItens(true);//Instanciando o form
            FrmGerenciamentoGruposItens.ShowInTaskbar = false;//Desabilitando a exibição na barra de tarefas
            FrmGerenciamentoGruposItens.ShowDialog();//Exibindo o form
            // The lookup form's public fields are read after ShowDialog returns; a value of 0
            // leaves the placeholder text and makes Confirm reject the item.
            _grupoID = FrmGerenciamentoGruposItens._grupoID;//Pegando a variavel publica do form q chamou para exibir somente a escolha da tabela
            txtGrupo.Text = _grupoID > 0 ? FrmGerenciamentoGruposItens._grupoDescricao : "SELECIONE O GRUPO"; //Verificando se pegou alguma para poder colocar na caixa
            btnConsultaUnidadeMedida.Focus();
        }

        private void btnConsultaUnidadeMedida_Click(object sender, EventArgs e)
        {
            //Carregando o form de gerenciamento de UMs
            FrmGerenciamentoUnidadesMedidas FrmGerenciamentoUnidadesMedidas = new FrmGerenciamentoUnidadesMedidas(true);//Instanciando o form
            FrmGerenciamentoUnidadesMedidas.ShowInTaskbar = false;//Desabilitando a exibição na barra de tarefas
            FrmGerenciamentoUnidadesMedidas.ShowDialog();//Exibindo o form
            // Same pattern as the group lookup; focus then moves on to the barcode field.
            _unidadeID = FrmGerenciamentoUnidadesMedidas._unidadeID;//Pegando a variavel publica do form q chamou para exibir somente a escolha da tabela
            txtUnidade.Text = _unidadeID > 0 ? FrmGerenciamentoUnidadesMedidas._unidadeDescricao : "SELECIONE A UNIDADE"; //Verificando se pegou alguma para poder colocar na caixa
            txtCodigoBarras.Focus();
        }

        private void btnAdicionarPrecoVenda_Click(object sender, EventArgs e)
        {
            // Empty text means no table is bound or selected.
            if (string.IsNullOrEmpty(cbbTabelasPrecos.Text))
            {
                MessageBox.Show("Por favor selecione a tabela!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbTabelasPrecos.Focus();
                return;
            }

            // A zero sale price is refused; the margin may be zero.
            if (Convert.ToDecimal(txtPrecoVenda.Text).Equals(0m))
            {
                MessageBox.Show("Por favor informe o preço de venda!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPrecoVenda.Focus();
                return;
            }

            bool encontrou = false;
            // Keeps one row per table: a row with the same TabelaID is overwritten, otherwise a
            // new row is appended. Example: table 3 already holds 10,00 / 11,000; adding table 3
            // with 20,00 / 12,000 replaces those values instead of adding a second row.
            foreach (DataGridViewRow linha in gridPrecosVenda.Rows)
            {
                if (Convert.ToInt32(linha.Cells["TabelaID"].Value) == Convert.ToInt32(cbbTabelasPrecos.SelectedValue))
                {
                    // Stores the raw text of the boxes; InserirPrecosVendas converts it to decimal
                    // at save time.
                    linha.Cells["PercentualLucro"].Value = txtPercentualLucro.Text;
                    linha.Cells["PrecoVenda"].Value = txtPrecoVenda.Text;
                    encontrou = true;
                    break;
                }
            }

            if (encontrou.Equals(false))
            {
                gridPrecosVenda.Rows.Add(
                    cbbTabelasPrecos.SelectedValue,
                    cbbTabelasPrecos.Text,
                    txtPercentualLucro.Text,
                    txtPrecoVenda.Text
                );
            }

            // Resets the inputs in comma-decimal form, matching the designer defaults.
            txtPercentualLucro.Text = "0,00";
            txtPrecoVenda.Text = "0,000";
            cbbTabelasPrecos.Focus();
        }

        private void btnRemoverPrecoVenda_Click(object sender, EventArgs e)
        {
            // Removes only the row holding the current cell.
            gridPrecosVenda.Rows.RemoveAt(gridPrecosVenda.CurrentRow.Index);
            cbbTabelasPrecos.Focus();
        }

        private void gridPrecosVenda_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Keeps the remove button enabled only while the grid has rows; the designer starts it
            // disabled.
            btnRemoverPrecoVenda.Enabled = gridPrecosVenda.Rows.Count > 0 ? true : false;
        }

        private void gridPrecosVenda_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            btnRemoverPrecoVenda.Enabled = gridPrecosVenda.Rows.Count > 0 ? true : false;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Checks run in this order; the first failure shows a message, focuses the field to
            // fix and returns without saving.
            if (string.IsNullOrEmpty(txtDescricao.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a descrição do item!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDescricao.Focus();
                return;
            }

            if (_grupoID.Equals(0))
            {
                MessageBox.Show("Por favor informe o grupo!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnConsultaGrupo.Focus();
                return;
            }

            if (_unidadeID.Equals(0))
            {
                MessageBox.Show("Por favor informe a unidade de medida!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnConsultaUnidadeMedida.Focus();
                return;
            }

            // NCM must be exactly 2 or 8 characters (the box allows at most 8); for example "99"
            // or an 8-character code passes, while 5 characters is rejected.
            if (!txtNCM.Text.Length.Equals(2) && !txtNCM.Text.Length.Equals(8))
            {
                MessageBox.Show("Numero de caracteres inválidos para o NCM5! \n\n Informe 99 para serviços ou 8 caracteres para produtos!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNCM.Focus();
                return;
            }

            //PEGANDO VALORES DO FORM PARA O INFO
            MelviRo.Classes.itensInfo itensInfo = new MelviRo.Classes.itensInfo();
            itensInfo.ItemDescricao = txtDescricao.Text;
            itensInfo.ItemGrupoID = _grupoID;
            itensInfo.ItemUnidadeID = _unidadeID;
            itensInfo.ItemCodigoBarras = txtCodigoBarras.Text;
            itensInfo.ItemPrecoCusto = Convert.ToDecimal(txtPrecoCusto.Text);
            itensInfo.ItemNCM = txtNCM.Text;
            itensInfo.ItemPeso = Convert.ToDecimal(txtPeso.Text);
            // The type code is the first character of the combo text, so "2 - Serviço" gives 2.
            itensInfo.ItemTipo = Convert.ToInt32(cbbTipoItem.Text.Substring(0, 1));
            itensInfo.ItemObservacao = txtObservacao.Text;
            itensInfo.ItemSituacao = chkSituacao.Checked;
            itensInfo.ItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            itensInfo.ItemCodigoFornecedor = txtCodigoFornecedor.Text;

            if (_itemID.Equals(0))
            {
                // The ID is fetched before Inserir and reused for both the item and its price
                // rows.
                _itemID = _objItensControl.PesquisarUltimoID(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                itensInfo.ItemID = _itemID;
                _objItensControl.Inserir(itensInfo);
                //INSERINDO PRECOS DE VENDA                    
                InserirPrecosVendas(_itemID);
                //MENSAGEM DE CONCLUSÃO
                MessageBox.Show("Item cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // On edit, every price of this item for the company is deleted before the grid is
                // written again, so the grid always becomes the full price list.
                MelviRo.Classes.itensPrecosVendasInfo itensPrecosVendasInfo = new MelviRo.Classes.itensPrecosVendasInfo();
                itensPrecosVendasInfo.PrecoItemID = _itemID;
                itensPrecosVendasInfo.PrecoEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

                _objItensPrecosControl.Excluir(itensPrecosVendasInfo);

                itensInfo.ItemID = _itemID;
                _objItensControl.Atualizar(itensInfo);

                //INSERINDO PRECOS DE VENDA
                InserirPrecosVendas(_itemID);
                MessageBox.Show("Item alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Set only after every database call above returned without throwing.
            _executouOperacao = true;
            this.Close();

        }

        /// <summary>
        /// Sale price = cost + cost × margin / 100. Example: cost 50,00 and margin 20,00 give
        /// 60,000. If any box fails to parse, the margin is reset to 0,00 and the price is left
        /// unchanged.
        /// </summary>
        private void txtPercentualLucro_Leave(object sender, EventArgs e)
        {
            try
            {
                txtPrecoVenda.Text =
                    Convert.ToDecimal(
                        Convert.ToDecimal(txtPrecoCusto.Text) + (Convert.ToDecimal(txtPrecoCusto.Text) * Convert.ToDecimal(txtPercentualLucro.Text) / 100)
                    ).ToString("N3");
            }
            catch
            {
                txtPercentualLucro.Text = "0,00";
            }
        }

        /// <summary>
        /// Reverse of the margin calculation: margin = (price − cost) × 100 / cost. Example: cost
        /// 50,00 and price 60,000 give 20,00. With zero cost the margin is set to 100,00 instead of
        /// dividing by zero.
        /// </summary>
        private void txtPrecoVenda_Leave(object sender, EventArgs e)
        {
            try
            {
                //CALCULANDO LUCRO
                if (Convert.ToDecimal(txtPrecoCusto.Text) > 0)
                {
                    txtPercentualLucro.Text = ((Convert.ToDecimal(txtPrecoVenda.Text) - Convert.ToDecimal(txtPrecoCusto.Text)) * 100 / Convert.ToDecimal(txtPrecoCusto.Text)).ToString("N2");
                }
                else
                    txtPercentualLucro.Text = "100,00";
            }
            catch
            {
                txtPercentualLucro.Text = "0,00";
            }

        }

        /// <summary>
        /// One info object carries the item and company IDs; its table, margin and price fields are
        /// overwritten for each grid row before each Inserir call. Cell text is parsed with
        /// Convert.ToDecimal, which uses the current culture.
        /// </summary>
        private void InserirPrecosVendas(int paramItemID)
        {
            MelviRo.Classes.itensPrecosVendasInfo itensPrecosVendasInfo = new MelviRo.Classes.itensPrecosVendasInfo();
            itensPrecosVendasInfo.PrecoItemID = paramItemID;
            itensPrecosVendasInfo.PrecoEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

            foreach (DataGridViewRow linha in gridPrecosVenda.Rows)
            {
                itensPrecosVendasInfo.PrecoTabelaID = Convert.ToInt32(linha.Cells["TabelaID"].Value);
                itensPrecosVendasInfo.PrecoPercentualLucro = Convert.ToDecimal(linha.Cells["PercentualLucro"].Value);
                itensPrecosVendasInfo.PrecoVenda = Convert.ToDecimal(linha.Cells["PrecoVenda"].Value);
                _objItensPrecosControl.Inserir(itensPrecosVendasInfo);
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and wires their events. The grid column names set here
        /// are the keys the handlers use with Cells[...], and KeyPreview enables the Esc/F7
        /// shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnConsultaGrupo = new System.Windows.Forms.Button();
            this.btnConsultaUnidadeMedida = new System.Windows.Forms.Button();
            this.chkSituacao = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPrincipal = new System.Windows.Forms.TabPage();
            this.txtPrecoVenda = new AlbeLix.Componentes.DecimalTextBox3();
            this.btnRemoverPrecoVenda = new System.Windows.Forms.Button();
            this.btnAdicionarPrecoVenda = new System.Windows.Forms.Button();
            this.txtPercentualLucro = new AlbeLix.Componentes.DecimalTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbbTabelasPrecos = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.label8 = new System.Windows.Forms.Label();
            this.gridPrecosVenda = new System.Windows.Forms.DataGridView();
            this.TabelaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabelaDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PercentualLucro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecoVenda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPrecoCusto = new AlbeLix.Componentes.DecimalTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblResultadosEncontrado = new System.Windows.Forms.Label();
            this.txtDescricao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtObservacao = new AlbeLix.Componentes.TextBoxNorriVio();
            this.cbbTipoItem = new AlbeLix.Componentes.ComboBoxNorriVio();
            this.txtPeso = new AlbeLix.Componentes.DecimalTextBox();
            this.txtGrupo = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtNCM = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtUnidade = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtCodigoBarras = new AlbeLix.Componentes.TextBoxNorriVio();
            this.btnConfirmar = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCodigoFornecedor = new AlbeLix.Componentes.TextBoxNorriVio();
            this.tabControl1.SuspendLayout();
            this.tabPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrecosVenda)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Descrição";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(399, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "NCM";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Código de barras";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(490, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Unid. Medida";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Grupo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(458, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Peso";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 136);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Observação";
            // 
            // btnConsultaGrupo
            // 
            this.btnConsultaGrupo.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultaGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultaGrupo.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnConsultaGrupo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnConsultaGrupo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultaGrupo.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultaGrupo.Image")));
            this.btnConsultaGrupo.Location = new System.Drawing.Point(456, 59);
            this.btnConsultaGrupo.Name = "btnConsultaGrupo";
            this.btnConsultaGrupo.Size = new System.Drawing.Size(30, 28);
            this.btnConsultaGrupo.TabIndex = 2;
            this.btnConsultaGrupo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultaGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaGrupo.UseVisualStyleBackColor = false;
            this.btnConsultaGrupo.Click += new System.EventHandler(this.btnConsultaGrupo_Click);
            // 
            // btnConsultaUnidadeMedida
            // 
            this.btnConsultaUnidadeMedida.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultaUnidadeMedida.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultaUnidadeMedida.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnConsultaUnidadeMedida.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnConsultaUnidadeMedida.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultaUnidadeMedida.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultaUnidadeMedida.Image")));
            this.btnConsultaUnidadeMedida.Location = new System.Drawing.Point(635, 57);
            this.btnConsultaUnidadeMedida.Name = "btnConsultaUnidadeMedida";
            this.btnConsultaUnidadeMedida.Size = new System.Drawing.Size(30, 28);
            this.btnConsultaUnidadeMedida.TabIndex = 4;
            this.btnConsultaUnidadeMedida.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultaUnidadeMedida.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaUnidadeMedida.UseVisualStyleBackColor = false;
            this.btnConsultaUnidadeMedida.Click += new System.EventHandler(this.btnConsultaUnidadeMedida_Click);
            // 
            // chkSituacao
            // 
            this.chkSituacao.AutoSize = true;
            this.chkSituacao.Checked = true;
            this.chkSituacao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSituacao.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSituacao.Location = new System.Drawing.Point(59, 7);
            this.chkSituacao.Name = "chkSituacao";
            this.chkSituacao.Size = new System.Drawing.Size(51, 15);
            this.chkSituacao.TabIndex = 17;
            this.chkSituacao.Text = "Ativo?";
            this.chkSituacao.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(539, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Tipo";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPrincipal);
            this.tabControl1.Location = new System.Drawing.Point(5, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 412);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.txtCodigoFornecedor);
            this.tabPrincipal.Controls.Add(this.label13);
            this.tabPrincipal.Controls.Add(this.txtPrecoVenda);
            this.tabPrincipal.Controls.Add(this.btnRemoverPrecoVenda);
            this.tabPrincipal.Controls.Add(this.btnAdicionarPrecoVenda);
            this.tabPrincipal.Controls.Add(this.txtPercentualLucro);
            this.tabPrincipal.Controls.Add(this.label12);
            this.tabPrincipal.Controls.Add(this.label11);
            this.tabPrincipal.Controls.Add(this.cbbTabelasPrecos);
            this.tabPrincipal.Controls.Add(this.label8);
            this.tabPrincipal.Controls.Add(this.gridPrecosVenda);
            this.tabPrincipal.Controls.Add(this.txtPrecoCusto);
            this.tabPrincipal.Controls.Add(this.label7);
            this.tabPrincipal.Controls.Add(this.lblResultadosEncontrado);
            this.tabPrincipal.Controls.Add(this.txtDescricao);
            this.tabPrincipal.Controls.Add(this.txtObservacao);
            this.tabPrincipal.Controls.Add(this.label9);
            this.tabPrincipal.Controls.Add(this.label1);
            this.tabPrincipal.Controls.Add(this.cbbTipoItem);
            this.tabPrincipal.Controls.Add(this.label2);
            this.tabPrincipal.Controls.Add(this.label10);
            this.tabPrincipal.Controls.Add(this.label3);
            this.tabPrincipal.Controls.Add(this.chkSituacao);
            this.tabPrincipal.Controls.Add(this.label4);
            this.tabPrincipal.Controls.Add(this.btnConsultaUnidadeMedida);
            this.tabPrincipal.Controls.Add(this.label5);
            this.tabPrincipal.Controls.Add(this.btnConsultaGrupo);
            this.tabPrincipal.Controls.Add(this.label6);
            this.tabPrincipal.Controls.Add(this.txtPeso);
            this.tabPrincipal.Controls.Add(this.txtGrupo);
            this.tabPrincipal.Controls.Add(this.txtNCM);
            this.tabPrincipal.Controls.Add(this.txtUnidade);
            this.tabPrincipal.Controls.Add(this.txtCodigoBarras);
            this.tabPrincipal.Location = new System.Drawing.Point(4, 22);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrincipal.Size = new System.Drawing.Size(672, 386);
            this.tabPrincipal.TabIndex = 0;
            this.tabPrincipal.Text = "Dados Principais";
            this.tabPrincipal.UseVisualStyleBackColor = true;
            // 
            // txtPrecoVenda
            // 
            this.txtPrecoVenda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrecoVenda.Location = new System.Drawing.Point(219, 249);
            this.txtPrecoVenda.Name = "txtPrecoVenda";
            this.txtPrecoVenda.Size = new System.Drawing.Size(99, 21);
            this.txtPrecoVenda.TabIndex = 14;
            this.txtPrecoVenda.Text = "0,000";
            this.txtPrecoVenda.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrecoVenda.ValorDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPrecoVenda.Leave += new System.EventHandler(this.txtPrecoVenda_Leave);
            // 
            // btnRemoverPrecoVenda
            // 
            this.btnRemoverPrecoVenda.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoverPrecoVenda.Enabled = false;
            this.btnRemoverPrecoVenda.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnRemoverPrecoVenda.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoverPrecoVenda.Image")));
            this.btnRemoverPrecoVenda.Location = new System.Drawing.Point(359, 244);
            this.btnRemoverPrecoVenda.Name = "btnRemoverPrecoVenda";
            this.btnRemoverPrecoVenda.Size = new System.Drawing.Size(34, 29);
            this.btnRemoverPrecoVenda.TabIndex = 362;
            this.btnRemoverPrecoVenda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoverPrecoVenda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoverPrecoVenda.UseVisualStyleBackColor = false;
            this.btnRemoverPrecoVenda.Click += new System.EventHandler(this.btnRemoverPrecoVenda_Click);
            // 
            // btnAdicionarPrecoVenda
            // 
            this.btnAdicionarPrecoVenda.BackColor = System.Drawing.Color.Transparent;
            this.btnAdicionarPrecoVenda.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnAdicionarPrecoVenda.Image = ((System.Drawing.Image)(resources.GetObject("btnAdicionarPrecoVenda.Image")));
            this.btnAdicionarPrecoVenda.Location = new System.Drawing.Point(324, 244);
            this.btnAdicionarPrecoVenda.Name = "btnAdicionarPrecoVenda";
            this.btnAdicionarPrecoVenda.Size = new System.Drawing.Size(34, 29);
            this.btnAdicionarPrecoVenda.TabIndex = 15;
            this.btnAdicionarPrecoVenda.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdicionarPrecoVenda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdicionarPrecoVenda.UseVisualStyleBackColor = false;
            this.btnAdicionarPrecoVenda.Click += new System.EventHandler(this.btnAdicionarPrecoVenda_Click);
            // 
            // txtPercentualLucro
            // 
            this.txtPercentualLucro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercentualLucro.Location = new System.Drawing.Point(156, 249);
            this.txtPercentualLucro.Name = "txtPercentualLucro";
            this.txtPercentualLucro.Size = new System.Drawing.Size(59, 21);
            this.txtPercentualLucro.TabIndex = 13;
            this.txtPercentualLucro.Text = "0,00";
            this.txtPercentualLucro.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentualLucro.ValorDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPercentualLucro.Leave += new System.EventHandler(this.txtPercentualLucro_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(217, 234);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 358;
            this.label12.Text = "Preço de Venda";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(156, 234);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 13);
            this.label11.TabIndex = 357;
            this.label11.Text = "% Lucro";
            // 
            // cbbTabelasPrecos
            // 
            this.cbbTabelasPrecos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTabelasPrecos.FormattingEnabled = true;
            this.cbbTabelasPrecos.Location = new System.Drawing.Point(6, 249);
            this.cbbTabelasPrecos.Name = "cbbTabelasPrecos";
            this.cbbTabelasPrecos.Size = new System.Drawing.Size(144, 21);
            this.cbbTabelasPrecos.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 234);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 355;
            this.label8.Text = "Tabela de Preço";
            // 
            // gridPrecosVenda
            // 
            this.gridPrecosVenda.AllowUserToAddRows = false;
            this.gridPrecosVenda.AllowUserToDeleteRows = false;
            this.gridPrecosVenda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPrecosVenda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TabelaID,
            this.TabelaDescricao,
            this.PercentualLucro,
            this.PrecoVenda});
            this.gridPrecosVenda.Location = new System.Drawing.Point(6, 275);
            this.gridPrecosVenda.Name = "gridPrecosVenda";
            this.gridPrecosVenda.ReadOnly = true;
            this.gridPrecosVenda.RowHeadersWidth = 10;
            this.gridPrecosVenda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPrecosVenda.Size = new System.Drawing.Size(387, 105);
            this.gridPrecosVenda.TabIndex = 354;
            this.gridPrecosVenda.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridPrecosVenda_RowsAdded);
            this.gridPrecosVenda.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridPrecosVenda_RowsRemoved);
            // 
            // TabelaID
            // 
            this.TabelaID.HeaderText = "TabelaID";
            this.TabelaID.Name = "TabelaID";
            this.TabelaID.ReadOnly = true;
            this.TabelaID.Visible = false;
            // 
            // TabelaDescricao
            // 
            this.TabelaDescricao.HeaderText = "Tabela";
            this.TabelaDescricao.Name = "TabelaDescricao";
            this.TabelaDescricao.ReadOnly = true;
            this.TabelaDescricao.Width = 170;
            // 
            // PercentualLucro
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PercentualLucro.DefaultCellStyle = dataGridViewCellStyle1;
            this.PercentualLucro.HeaderText = "% Lucro";
            this.PercentualLucro.Name = "PercentualLucro";
            this.PercentualLucro.ReadOnly = true;
            this.PercentualLucro.Width = 70;
            // 
            // PrecoVenda
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PrecoVenda.DefaultCellStyle = dataGridViewCellStyle2;
            this.PrecoVenda.HeaderText = "Preço de venda";
            this.PrecoVenda.Name = "PrecoVenda";
            this.PrecoVenda.ReadOnly = true;
            this.PrecoVenda.Width = 120;
            // 
            // txtPrecoCusto
            // 
            this.txtPrecoCusto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrecoCusto.Location = new System.Drawing.Point(295, 106);
            this.txtPrecoCusto.Name = "txtPrecoCusto";
            this.txtPrecoCusto.Size = new System.Drawing.Size(100, 21);
            this.txtPrecoCusto.TabIndex = 7;
            this.txtPrecoCusto.Text = "0,00";
            this.txtPrecoCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrecoCusto.ValorDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(293, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 352;
            this.label7.Text = "Preço de custo";
            // 
            // lblResultadosEncontrado
            // 
            this.lblResultadosEncontrado.BackColor = System.Drawing.Color.LightBlue;
            this.lblResultadosEncontrado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResultadosEncontrado.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultadosEncontrado.Location = new System.Drawing.Point(6, 214);
            this.lblResultadosEncontrado.Name = "lblResultadosEncontrado";
            this.lblResultadosEncontrado.Size = new System.Drawing.Size(387, 17);
            this.lblResultadosEncontrado.TabIndex = 351;
            this.lblResultadosEncontrado.Text = "PREÇOS DE VENDA POR TABELA";
            this.lblResultadosEncontrado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.Location = new System.Drawing.Point(6, 22);
            this.txtDescricao.MaxLength = 120;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(659, 21);
            this.txtDescricao.TabIndex = 0;
            // 
            // txtObservacao
            // 
            this.txtObservacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObservacao.Location = new System.Drawing.Point(6, 151);
            this.txtObservacao.MaxLength = 255;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Size = new System.Drawing.Size(660, 55);
            this.txtObservacao.TabIndex = 11;
            // 
            // cbbTipoItem
            // 
            this.cbbTipoItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTipoItem.FormattingEnabled = true;
            this.cbbTipoItem.Items.AddRange(new object[] {
            "1 - Produto",
            "2 - Serviço"});
            this.cbbTipoItem.Location = new System.Drawing.Point(543, 106);
            this.cbbTipoItem.Name = "cbbTipoItem";
            this.cbbTipoItem.Size = new System.Drawing.Size(122, 21);
            this.cbbTipoItem.TabIndex = 10;
            // 
            // txtPeso
            // 
            this.txtPeso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeso.Location = new System.Drawing.Point(461, 106);
            this.txtPeso.Name = "txtPeso";
            this.txtPeso.Size = new System.Drawing.Size(76, 21);
            this.txtPeso.TabIndex = 9;
            this.txtPeso.Text = "0,00";
            this.txtPeso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPeso.ValorDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtGrupo
            // 
            this.txtGrupo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrupo.Enabled = false;
            this.txtGrupo.Location = new System.Drawing.Point(6, 63);
            this.txtGrupo.Name = "txtGrupo";
            this.txtGrupo.Size = new System.Drawing.Size(444, 21);
            this.txtGrupo.TabIndex = 1;
            this.txtGrupo.Text = "SELECIONE O GRUPO";
            // 
            // txtNCM
            // 
            this.txtNCM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNCM.Location = new System.Drawing.Point(400, 106);
            this.txtNCM.MaxLength = 8;
            this.txtNCM.Name = "txtNCM";
            this.txtNCM.Size = new System.Drawing.Size(55, 21);
            this.txtNCM.TabIndex = 8;
            // 
            // txtUnidade
            // 
            this.txtUnidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnidade.Enabled = false;
            this.txtUnidade.Location = new System.Drawing.Point(492, 63);
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.Size = new System.Drawing.Size(137, 21);
            this.txtUnidade.TabIndex = 3;
            this.txtUnidade.Text = "SELECIONE A UNIDADE";
            // 
            // txtCodigoBarras
            // 
            this.txtCodigoBarras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoBarras.Location = new System.Drawing.Point(6, 106);
            this.txtCodigoBarras.MaxLength = 20;
            this.txtCodigoBarras.Name = "txtCodigoBarras";
            this.txtCodigoBarras.Size = new System.Drawing.Size(127, 21);
            this.txtCodigoBarras.TabIndex = 5;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.Location = new System.Drawing.Point(565, 422);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(119, 30);
            this.btnConfirmar.TabIndex = 1;
            this.btnConfirmar.Text = " Confirmar [ F7 ]";
            this.btnConfirmar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(138, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 13);
            this.label13.TabIndex = 363;
            this.label13.Text = "Código do fornecedor";
            // 
            // txtCodigoFornecedor
            // 
            this.txtCodigoFornecedor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoFornecedor.Location = new System.Drawing.Point(139, 106);
            this.txtCodigoFornecedor.MaxLength = 50;
            this.txtCodigoFornecedor.Name = "txtCodigoFornecedor";
            this.txtCodigoFornecedor.Size = new System.Drawing.Size(150, 21);
            this.txtCodigoFornecedor.TabIndex = 6;
            // 
            // FrmItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(690, 456);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Novo Item";
            this.Load += new System.EventHandler(this.FrmItem_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmItem_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPrincipal.ResumeLayout(false);
            this.tabPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrecosVenda)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
