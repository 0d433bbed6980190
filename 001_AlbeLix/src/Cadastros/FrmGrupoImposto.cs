using MelviRo.Classes;
using System;
using System.Data;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Formulário para cadastro e manipulação dos grupos de impostos.
    /// Permite configurar tributos como ICMS, IPI, PIS e COFINS, além de definir regras específicas para entrada e saída de mercadorias.
    /// Herda de <see cref="Form"/> para exibir a interface gráfica e gerenciar interações do usuário.
    /// </summary>
    public partial class FrmGrupoImposto : Form
    {
        #region Controles

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de origem ICMS.
        /// </summary>
        tabela_OrigemIcmsControl _objOrigemControl = new tabela_OrigemIcmsControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de ICMS.
        /// </summary>
        tabela_IcmsControl _objTabelaIcmsControl = new tabela_IcmsControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de PIS.
        /// </summary>
        tabela_PisControl _objPisControl = new tabela_PisControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de COFINS.
        /// </summary>
        tabela_CofinsControl _objCofinsControl = new tabela_CofinsControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de IPI.
        /// </summary>
        tabela_IpiControl _objTabelaIpiControl = new tabela_IpiControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de CFOPs.
        /// </summary>
        cfopsControl _objCFOPControl = new cfopsControl();

        /// <summary>
        /// Objeto de controle para operações relacionadas à tabela de grupos de impostos.
        /// </summary>
        tributacao_GrupoImpostoControl _objGrupoImpostoControl = new tributacao_GrupoImpostoControl();

        #endregion

        #region Variáveis

        /// <summary>
        /// Armazena o tipo de entrada ou saída associado ao grupo de impostos.
        /// </summary>
        int _tipoEntradaSaida = 0;

        /// <summary>
        /// Identificador único do grupo de impostos em edição ou criação.
        /// </summary>
        public int _grupoImpostoID = 0;

        /// <summary>
        /// Variável que indica se uma operação foi executada no formulário.
        /// </summary>
        public bool _executouOperacao = false;

        #endregion

        /// <summary>
        /// Construtor da classe FrmGrupoImposto. Inicializa os componentes do formulário e configura o tipo de entrada ou saída.
        /// </summary>
        /// <param name="paramEntradaOrSaida">Define o tipo de entrada ou saída associado ao grupo de impostos.</param>
        public FrmGrupoImposto(int paramEntradaOrSaida)
        {
            InitializeComponent();

            //Define um icone para janela
            this.Icon = Properties.Resources.play_favicon;
            _tipoEntradaSaida = paramEntradaOrSaida;
        }

        /// <summary>
        /// Evento disparado quando o formulário é carregado.
        /// Configura os campos, carrega as informações do grupo de impostos e prepara a interface.
        /// </summary>
        private void FrmGrupoImposto_Load(object sender, EventArgs e)
        {
            // Both base-type combos start on "1 - Percentual". Their change events also set the
            // matching "% BC" labels.
            cbbPisBaseCalculo.SelectedIndex =
                            cbbCofinsBaseCalculo.SelectedIndex = 0;

            // The caller must set _grupoImpostoID before the form loads. A value of 0 opens a new
            // group, and a positive value loads that group for editing.
            if (_grupoImpostoID.Equals(0))
                this.Text = "Novo grupo de imposto - " + (_tipoEntradaSaida.ToString().Equals("0") ? "Entrada" : "Saida");
            else
                this.Text = "Alterando grupo de imposto - " + (_tipoEntradaSaida.ToString().Equals("0") ? "Entrada" : "Saida");

            // Setting the regime index raises cbbRegimeTributacao_SelectedIndexChanged, which
            // loads the CST/CSOSN list, so this must run before any ICMS code is assigned. Only a
            // first character of "1" selects "1 - Simples nacional". Any other value selects
            // normal taxation.
            if (FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("1"))
            {
                cbbRegimeTributacao.SelectedIndex = 0;
            }
            else
                cbbRegimeTributacao.SelectedIndex = 1;

            //Origem ICMS
            CarregarOrigemIcms();

            //Pis - Cofins
            CarregarComboPisCofins(_tipoEntradaSaida);

            //CST IPI
            CarregarCstIpi();

            //Se codigo maior que zero, busca configuração e altera
            if (_grupoImpostoID > 0)
            {
                DataTable dt = new DataTable();
                // The edit path reads Rows[0] throughout, so the search must return the group's
                // row.
                dt = _objGrupoImpostoControl.PesquisarGrupoPorCodigo(_grupoImpostoID);

                txtDescricao.Text = dt.Rows[0]["Tributo_Descricao"].ToString();

                // The stored group's regime overrides the company's. If the index changes, the
                // event reloads the CST/CSOSN list, which is why the ICMS code is assigned only
                // after this step.
                if (dt.Rows[0]["Tributo_RegimeTributacao"].ToString().Equals("1"))
                    cbbRegimeTributacao.SelectedIndex = 0;
                else
                    cbbRegimeTributacao.SelectedIndex = 1;

                // A stored "1" means ICMS and anything else means ISSQN. On save these become 1 or
                // 2.
                if (dt.Rows[0]["Tributo_IcmsOrIssqn"].ToString().Equals("1"))
                    rbtIcms.Checked = true;
                else
                    rbtISSQN.Checked = true;

                txtCodigoCFOP.Text = dt.Rows[0]["Tributo_CFOP"].ToString();
                txtDescricaoCFOP.Text = dt.Rows[0]["DescricaoCFOP"].ToString();

                chkGerarFinanceiro.Checked = Convert.ToBoolean(dt.Rows[0]["Tributo_GerarFinanceiro"]);
                chkCalcularIBPT.Checked = Convert.ToBoolean(dt.Rows[0]["Tributo_CalcularIBPT"]);

                // The stored code must match a value in the list loaded for the regime selected
                // above.
                cbbIcmsCstCsosn.SelectedValue = dt.Rows[0]["Tributo_IcmsCst"].ToString();
                cbbIcmsOrigem.SelectedValue = Convert.ToInt32(dt.Rows[0]["Tributo_IcmsOrigem"]); // OrigemID is an INT column

                txtIcmsPercentualBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_IcmsPercentualBaseCalculo"]).ToString("N2");
                txtIcmsPercentual.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_IcmsPercentual"]).ToString("N2");

                // A null or empty stored credit percentage is shown as "0,00". Other percentages
                // use N2, which gives two decimals in the current culture; for example, 18 becomes
                // 18,00 under a comma-decimal culture.
                txtPercentualCreditoIcms.Text = !string.IsNullOrEmpty(dt.Rows[0]["Tributo_IcmsPercentualCredito"].ToString()) ?
                                                        Convert.ToDecimal(dt.Rows[0]["Tributo_IcmsPercentualCredito"]).ToString("N2") : "0,00";

                chkCalcularIcmsST.Checked = Convert.ToBoolean(dt.Rows[0]["Tributo_CalcularIcmsST"]);

                cbbIpiCst.SelectedValue = dt.Rows[0]["Tributo_IpiCst"].ToString();
                txtIpiCodigoEnquadramento.Text = dt.Rows[0]["Tributo_IpiCodigoEnquadramento"].ToString();
                txtIpiPercentualBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_IpiPercentualBaseCalculo"]).ToString("N2");
                txtIpiPercentual.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_IpiPercentual"]).ToString("N2");

                cbbPis.SelectedValue = dt.Rows[0]["Tributo_PisCst"].ToString();
                txtPisPercentualBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_PisPercentualBaseCalculo"]).ToString("N2");
                txtPisPercentual.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_PisPercentual"]).ToString("N2");

                chkGerarPisST.Checked = Convert.ToBoolean(dt.Rows[0]["Tributo_PisSTGerar"]);
                txtPisPercentualBaseCalculoST.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_PisSTPercentualBaseCalculo"]).ToString("N2");
                txtPisPercentualST.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_PisSTPercentual"]).ToString("N2");

                // An empty stored base type falls back to "1 - Percentual". A stored "1" selects
                // index 0 and any other value selects "2 - Valor". COFINS below follows the same
                // rule.
                if (string.IsNullOrEmpty(dt.Rows[0]["Tributo_PisTipoBaseCalculo"].ToString()))
                {
                    cbbPisBaseCalculo.SelectedIndex = 0;
                }
                else
                {
                    cbbPisBaseCalculo.SelectedIndex = dt.Rows[0]["Tributo_PisTipoBaseCalculo"].ToString().Equals("1") ? 0 : 1;
                }

                cbbCofins.SelectedValue = dt.Rows[0]["Tributo_CofinsCst"].ToString();
                txtCofinsPercentualBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_CofinsPercentualBaseCalculo"]).ToString("N2");
                txtCofinsPercentual.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_CofinsPercentual"]).ToString("N2");
                chkGerarCofinsST.Checked = Convert.ToBoolean(dt.Rows[0]["Tributo_CofinsSTGerar"]);
                txtCofinsPercentualBaseCalculoST.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_CofinsSTPercentualBaseCalculo"]).ToString("N2");
                txtCofinsPercentualST.Text = Convert.ToDecimal(dt.Rows[0]["Tributo_CofinsSTPercentual"]).ToString("N2");

                if (string.IsNullOrEmpty(dt.Rows[0]["Tributo_CofinsTipoBaseCalculo"].ToString()))
                {
                    cbbCofinsBaseCalculo.SelectedIndex = 0;
                }
                else
                {
                    cbbCofinsBaseCalculo.SelectedIndex = dt.Rows[0]["Tributo_CofinsTipoBaseCalculo"].ToString().Equals("1") ? 0 : 1;
                }
            }
        }

        /// <summary>
        /// Carrega as opções de origem para o campo ICMS no formulário. Inicializa o ComboBox com valores disponíveis.
        /// </summary>
        void CarregarOrigemIcms()
        {
            DataTable dt = _objOrigemControl.PesquisarOrigens();

            cbbIcmsOrigem.DataSource = dt;
            cbbIcmsOrigem.DisplayMember = "Origem";
            cbbIcmsOrigem.ValueMember = "OrigemID";
            cbbIcmsOrigem.SelectedIndex = -1;
        }

        private void cbbRegimeTributacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarCstCsosn();
        }

        /// <summary>
        /// Carrega os códigos CST ou CSOSN com base no regime tributário selecionado.
        /// Configura o ComboBox correspondente.
        /// </summary>
        void CarregarCstCsosn()
        {
            DataTable dt = new DataTable();
            // A regime text starting with "1" (Simples nacional) queries type 2, which goes with
            // the CSOSN label below. Any other regime queries type 1 and shows the CST label.
            dt = _objTabelaIcmsControl.PesquisarPorTipo(cbbRegimeTributacao.Text.Substring(0, 1).Equals("1") ? 2 : 1);

            cbbIcmsCstCsosn.DataSource = dt;
            cbbIcmsCstCsosn.DisplayMember = "Icms";
            cbbIcmsCstCsosn.ValueMember = "IcmsCstCsosn";
            // Binding a DataSource selects the first row. Resetting to -1 leaves the combo empty,
            // so the required-field check on Confirmar catches a code that was never chosen. It
            // also raises cbbIcmsCstCsosn_SelectedIndexChanged with a null value, which disables
            // ST and hides the credit field.
            cbbIcmsCstCsosn.SelectedIndex = -1;

            if (cbbRegimeTributacao.Text.Substring(0, 1).Equals("1"))
            {
                lblCstOrCsosn.Text = "Situação Trib. do ICMS (CSOSN)";
            }
            else
            {
                lblCstOrCsosn.Text = "Situação Trib. do ICMS (CST)";
            }
        }

        /// <summary>
        /// Carrega as opções de PIS e COFINS com base no tipo de entrada ou saída. Configura os ComboBoxes correspondentes.
        /// </summary>
        /// <param name="paramTipo">Tipo de entrada (0) ou saída (1).</param>
        void CarregarComboPisCofins(int paramTipo)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt = _objPisControl.PesquisarPis(paramTipo);
            dt1 = _objCofinsControl.PesquisarCofins(paramTipo);

            cbbPis.DataSource = dt;
            cbbPis.DisplayMember = "Pis";
            cbbPis.ValueMember = "PisCst";
            cbbPis.SelectedIndex = -1;

            //Cofins
            cbbCofins.DataSource = dt1;
            cbbCofins.DisplayMember = "Cofins";
            cbbCofins.ValueMember = "CofinsCst";
            cbbCofins.SelectedIndex = -1;
        }

        /// <summary>
        /// Carrega os códigos CST do IPI com base no tipo de entrada ou saída. Configura o ComboBox correspondente.
        /// </summary>
        void CarregarCstIpi()
        {
            DataTable dt = _objTabelaIpiControl.PesquisarIpi(_tipoEntradaSaida);

            cbbIpiCst.DataSource = dt;
            cbbIpiCst.DisplayMember = "Ipi";
            cbbIpiCst.ValueMember = "IpiCst";
            cbbIpiCst.SelectedIndex = -1;
        }

        private void FrmGrupoImposto_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Esc and F7 reach the form even while a child control has focus.
            // F7 runs the same validation and save as the Confirmar button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
            {
                if (txtCodigoCFOP.Focused)
                    txtCodigoCFOP_Leave(sender, e);
                btnConfirmar_Click(sender, e);
            }
        }

        /// <summary>
        /// Evento disparado ao clicar no botão Confirmar.
        /// Valida os dados preenchidos e realiza a inserção ou atualização do grupo de impostos.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            #region Validações de campos
            if (string.IsNullOrEmpty(txtDescricao.Text.Trim()))
            {
                MessageBox.Show("Por favor, informe descrição!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDescricao.Focus();
            }
            else if (string.IsNullOrEmpty(txtDescricaoCFOP.Text.Trim()))
            {
                MessageBox.Show("Por favor, informe o CFOP!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCodigoCFOP.Focus();
            }
            else if (string.IsNullOrEmpty(cbbIcmsCstCsosn.Text))
            {
                MessageBox.Show("Por favor, informe a " + lblCstOrCsosn.Text + " !", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbIcmsCstCsosn.Focus();
            }
            else if (string.IsNullOrEmpty(cbbIcmsOrigem.Text))
            {
                MessageBox.Show("Por favor, informe a origem!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbIcmsOrigem.Focus();
            }
            else if (string.IsNullOrEmpty(cbbIpiCst.Text))
            {
                MessageBox.Show("Por favor, informe a Situação Trib. do IPI (CST)!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbIpiCst.Focus();
            }
            else if (txtIpiCodigoEnquadramento.Text.Length != 3)
            {
                MessageBox.Show("Por favor, informe o código de enquadramento do IPI!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIpiCodigoEnquadramento.Focus();
            }
            else if (string.IsNullOrEmpty(cbbPis.Text))
            {
                MessageBox.Show("Por favor, informe o PIS!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbPis.Focus();
            }
            else if (string.IsNullOrEmpty(cbbCofins.Text))
            {
                MessageBox.Show("Por favor, informe o COFINS!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbCofins.Focus();
            }
            else
            {
                #endregion

                tributacao_GrupoImpostoInfo info = new tributacao_GrupoImpostoInfo();

                info.Tributo_Descricao = txtDescricao.Text;
                // The regime is the leading digit of the item text: "1 - Simples nacional" saves 1
                // and "2 - Tributação normal" saves 2.
                info.Tributo_RegimeTributacao = Convert.ToInt32(cbbRegimeTributacao.Text.Substring(0, 1));
                info.Tributo_Tipo = _tipoEntradaSaida;

                //ICMS OU ISSQN
                info.Tributo_IcmsOrIssqn = rbtIcms.Checked ? 1 : 2;

                //CFOP
                info.Tributo_CFOP = txtCodigoCFOP.Text;

                //Gerar financeiro
                info.Tributo_GerarFinanceiro = chkGerarFinanceiro.Checked;
                info.Tributo_CalcularIBPT = chkCalcularIBPT.Checked; //Calcular IBPT
                
                //Calcular Icms Substituição Tributaria
                info.Tributo_CalcularIcmsST = chkCalcularIcmsST.Enabled ? chkCalcularIcmsST.Checked : false;

                //ICMS CST OU CSOSN
                info.Tributo_IcmsCst = cbbIcmsCstCsosn.Text.Substring(0, 3).TrimEnd();

                //ICMS ORIGEM
                info.Tributo_IcmsOrigem = Convert.ToInt32(cbbIcmsOrigem.Text.Substring(0, 1));

                //ICMS PERCENTUAL BC
                info.Tributo_IcmsPercentualBaseCalculo = Convert.ToDecimal(txtIcmsPercentualBaseCalculo.Text);

                //ICMS PERCENTUAL
                info.Tributo_IcmsPercentual = Convert.ToDecimal(txtIcmsPercentual.Text);

                //Percentual Credito ICMS (Simples nacional)
                info.Tributo_IcmsPercentualCredito = txtPercentualCreditoIcms.Visible ?
                    Convert.ToDecimal(txtPercentualCreditoIcms.Text) : 0;

                //IPI CST
                info.Tributo_IpiCst = cbbIpiCst.Text.Substring(0, 2);
                info.Tributo_IpiCodigoEnquadramento = txtIpiCodigoEnquadramento.Text;
                info.Tributo_IpiPercentualBaseCalculo = Convert.ToDecimal(txtIpiPercentualBaseCalculo.Text);
                info.Tributo_IpiPercentual = Convert.ToDecimal(txtIpiPercentual.Text);

                //Pis CST
                info.Tributo_PisCst = cbbPis.Text.Substring(0, 2);
                // "1 - Percentual" saves 1 and "2 - Valor" saves 2.
                info.Tributo_PisTipoBaseCalculo = Convert.ToInt32(cbbPisBaseCalculo.Text.Substring(0, 1));
                info.Tributo_PisPercentualBaseCalculo = Convert.ToDecimal(txtPisPercentualBaseCalculo.Text);
                info.Tributo_PisPercentual = Convert.ToDecimal(txtPisPercentual.Text);
                info.Tributo_PisSTGerar = chkGerarPisST.Checked;
                info.Tributo_PisSTPercentualBaseCalculo = Convert.ToDecimal(txtPisPercentualBaseCalculoST.Text);
                info.Tributo_PisSTPercentual = Convert.ToDecimal(txtPisPercentualST.Text);

                //Cofins
                info.Tributo_CofinsCst = cbbCofins.Text.Substring(0, 2);
                info.Tributo_CofinsTipoBaseCalculo = Convert.ToInt32(cbbCofinsBaseCalculo.Text.Substring(0, 1));
                info.Tributo_CofinsPercentualBaseCalculo = Convert.ToDecimal(txtCofinsPercentualBaseCalculo.Text);
                info.Tributo_CofinsPercentual = Convert.ToDecimal(txtCofinsPercentual.Text);
                info.Tributo_CofinsSTGerar = chkGerarCofinsST.Checked;
                info.Tributo_CofinsSTPercentualBaseCalculo = Convert.ToDecimal(txtCofinsPercentualBaseCalculoST.Text);
                info.Tributo_CofinsSTPercentual = Convert.ToDecimal(txtCofinsPercentualST.Text);

                // The group is tied to the logged-in company's "Codigo". The same first row
                // supplies the default regime on load.
                info.Tributo_EmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

                // Zero means insert. Any other value updates the existing record through
                // Tributo_ID.
                if (_grupoImpostoID.Equals(0))
                {
                    _objGrupoImpostoControl.Inserir(info);
                    MessageBox.Show("Grupo de imposto cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    info.Tributo_ID = _grupoImpostoID;
                    _objGrupoImpostoControl.Atualizar(info);
                    MessageBox.Show("Grupo de imposto alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //Retornado parametros para formulario origem
                _executouOperacao = true;

                this.Close();
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbbIcmsCstCsosn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is reset first, so moving from an ST or credit code to another code
            // unchecks ST and hides the credit field. A hidden credit field is saved as 0 and a
            // disabled ST box as false.
            chkCalcularIcmsST.Checked =
                            chkCalcularIcmsST.Enabled =
                            lblPercentualCreditoIcms.Visible =
                            txtPercentualCreditoIcms.Visible = false;

            if (cbbIcmsCstCsosn.SelectedValue != null)
            {
                //Caso CST seja [201, 202, 203, 10, 10A, 70, 90 ,900 ou CSOSN 500]
                if (cbbIcmsCstCsosn.SelectedValue.Equals("201") || cbbIcmsCstCsosn.SelectedValue.Equals("202") || cbbIcmsCstCsosn.SelectedValue.Equals("203") ||
                    cbbIcmsCstCsosn.SelectedValue.Equals("10") || cbbIcmsCstCsosn.SelectedValue.Equals("10A") || cbbIcmsCstCsosn.SelectedValue.Equals("70") || cbbIcmsCstCsosn.SelectedValue.Equals("90") || cbbIcmsCstCsosn.SelectedValue.Equals("900") ||
                    cbbIcmsCstCsosn.SelectedValue.Equals("500"))
                {
                    chkCalcularIcmsST.Enabled = true;
                    chkCalcularIcmsST.Checked = true;
                }

                //Percentual Credito ICMS (Simples Nacional)
                if (cbbIcmsCstCsosn.SelectedValue.Equals("101") || cbbIcmsCstCsosn.SelectedValue.Equals("201"))
                {
                    lblPercentualCreditoIcms.Visible = txtPercentualCreditoIcms.Visible = true;
                }
            }
        }

        /// <summary>
        /// Evento disparado ao clicar no botão para buscar um CFOP.
        /// Abre o formulário de busca de CFOP e preenche os campos correspondentes com os dados selecionados.
        /// </summary>
        private void btnFindCFOP_Click(object sender, EventArgs e)
        {
            FrmCFOP frm = new FrmCFOP();
            frm.ShowInTaskbar = false;
            frm._pesquisaExterna = true;
            frm._tipoExterno = _tipoEntradaSaida;
            frm.ShowDialog();

            //Quando selecionado por pesquisa
            if (!string.IsNullOrEmpty(frm._codigoCFOP))
            {
                txtCodigoCFOP.Text = frm._codigoCFOP;
                txtDescricaoCFOP.Text = frm._descricaoCFOP;
                chkGerarFinanceiro.Focus();
            }
            else
                txtCodigoCFOP.Focus();
        }

        /// <summary>
        /// Evento disparado ao sair do campo de código CFOP.
        /// Busca a descrição do CFOP no banco de dados com base no código informado.
        /// </summary>
        private void txtCodigoCFOP_Leave(object sender, EventArgs e)
        {
            // The description is cleared first, so an unknown code leaves it empty, and that
            // blocks saving.
            txtDescricaoCFOP.Clear();

            if (!string.IsNullOrEmpty(txtCodigoCFOP.Text))
            {
                DataTable dt = new DataTable();

                dt = _objCFOPControl.PesquisarDTPorID(Convert.ToInt32(txtCodigoCFOP.Text));

                if (dt.Rows.Count > 0)
                {
                    txtDescricaoCFOP.Text = dt.Rows[0]["Descricao"].ToString();
                    chkGerarFinanceiro.Focus();
                }
            }
        }

        private void rbtIcms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsPadrao.Tabfunction(e);
        }

        private void cbbPisBaseCalculo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the label changes. The value is read from the same text box in both modes.
            if (cbbPisBaseCalculo.Text.Substring(0, 1).Equals("1"))
            {
                lblPisBaseCalculoPercentualOrValor.Text = "% BC (Pis)";
            }
            else
            {
                lblPisBaseCalculoPercentualOrValor.Text = "Valor BC (Pis)";
            }
        }

        private void cbbCofinsBaseCalculo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbCofinsBaseCalculo.Text.Substring(0, 1).Equals("1"))
            {
                lblCofinsBaseCalculoPercentualOrValor.Text = "% BC (Cofins)";
            }
            else
            {
                lblCofinsBaseCalculoPercentualOrValor.Text = "Valor BC (Cofins)";
            }
        }
    }
}
