/*
 * Edits one company record in a Windows Forms dialog: the load handler fills the tabs from the row
 * returned for _empresaID, and the confirm handler validates the fields, builds an empresasInfo
 * and either inserts it or updates it through empresasControl. CarregarCertificados must run
 * before the row is read, because the saved certificate serial is looked up in, and possibly added
 * to, the dtCertificados table it builds. _cidadeID is shared state, set either by the loaded row
 * or by the city picker, and saving stops while it is 0. After an insert, a default configuration
 * row is created for the code returned by PesquisarUltimoID, and _executouOperacao tells the
 * caller that a save happened.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using AlbeLix.Buscas;
using MelviRo.Classes;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Cadastro da empresa: dados empresariais, endereço, e-mail, contador e certificado digital.
    /// </summary>
    public partial class FrmEmpresa : Form
    {
        #region Controles

        /// <summary>
        /// Both control objects are created with the form and reused by the load and save handlers
        /// and by InserirConfiguracao.
        /// </summary>
        empresasControl _objEmpresasControl = new empresasControl();
        configuracoesControl _objConfiguracoesControl = new configuracoesControl();

        #endregion

        #region Variáveis

        /// <summary>
        /// Código da empresa em edição; 0 abre o cadastro de uma nova empresa.
        /// </summary>
        public int _empresaID = 0;

        /// <summary>
        /// Indica se a empresa foi gravada.
        /// </summary>
        public bool _executouOperacao = false;

        /// <summary>
        /// Código IBGE da cidade escolhida em FrmFindCidade.
        /// </summary>
        int _cidadeID = 0;

        /// <summary>
        /// Backing table of cbbCertificadoDigital, rebuilt by CarregarCertificados; the load
        /// handler may append a row to it for a serial missing from the store, so it must exist
        /// before that point.
        /// </summary>
        DataTable dtCertificados;

        #endregion

        public FrmEmpresa()
        {
            InitializeComponent();

            // The icon depends only on whether integra.png exists next to the executable; the file
            // itself is not read, and both icons come from embedded resources.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmEmpresa_Load(object sender, EventArgs e)
        {
            // Certificates load first so the saved serial can be matched below; the regime combo
            // starts on its first item so a new company, or a row with an empty regime, still has
            // a selection.
            CarregarCertificados();
            cbbRegimeTributacao.SelectedIndex = 0;

            // With _empresaID 0 the fields stay blank; if no row comes back for a positive code,
            // the form also stays blank but a save still takes the update path with that code.
            if (_empresaID > 0)
            {
                DataTable dtEmpresa = _objEmpresasControl.PesquisarEmpresaPorCodigo(_empresaID);

                if (dtEmpresa.Rows.Count > 0)
                {
                    DataRow r = dtEmpresa.Rows[0];
                    txtRazaoSocial.Text = r["RazaoSocial"].ToString();
                    txtNomeFantasia.Text = r["NomeFantasia"].ToString();
                    txtCNPJ.Text = r["CNPJ"].ToString();
                    txtInscricaoEstadual.Text = r["InscricaoEstadual"].ToString();
                    txtInscricaoMunicipal.Text = r["InscricaoMunicipal"].ToString();
                    txtFone.Text = r["Fone"].ToString();
                    txtFax.Text = r["Fax"].ToString();
                    txtCelular.Text = r["Celular"].ToString();
                    txtSite.Text = r["Site"].ToString();
                    txtEndereco.Text = r["Endereco"].ToString();
                    txtNumero.Text = r["Numero"].ToString();
                    txtComplemento.Text = r["Complemento"].ToString();
                    txtBairro.Text = r["Bairro"].ToString();
                    txtCep.Text = r["Cep"].ToString();

                    // The city may be empty in the stored row; then _cidadeID stays 0 and
                    // confirming will ask for a city. The text joins name and state abbreviation,
                    // for example Curitiba - PR.
                    if (!string.IsNullOrEmpty(r["Cidade"].ToString()))
                    {
                        _cidadeID = Convert.ToInt32(r["Cidade"]);
                        txtCidade.Text = r["NomeCidade"].ToString() + " - " + r["SiglaEstado"].ToString();
                    }

                    txtEmailDescricao.Text = r["EmailDescricao"].ToString();
                    txtEmailSenha.Text = r["EmailSenha"].ToString();
                    txtEmailSmtp.Text = r["EmailSmtp"].ToString();
                    txtEmailPorta.Text = r["EmailPorta"].ToString();
                    // The flag is accepted as either a numeric or a boolean text, so both "1" and
                    // "True" count as checked; any other value, including empty, leaves it
                    // unchecked.
                    chkEmailRequerAutenticacao.Checked = r["EmailRequerAutenticacao"].ToString().Equals("1") || r["EmailRequerAutenticacao"].ToString().Equals("True");

                    txtNomeContador.Text = r["NomeContador"].ToString();
                    txtFoneContador.Text = r["FoneContador"].ToString();
                    txtEmailContador.Text = r["EmailContador"].ToString();

                    // The regime is chosen by its first character (the CRT digit).
                    string regime = r["RegimeTributacao"].ToString();
                    // The loop does not stop at the first match, so if several items start with
                    // the same character the last one is selected; a stored value starting with 3
                    // selects the item whose text starts with 3.
                    for (int i = 0; i < cbbRegimeTributacao.Items.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(regime) && cbbRegimeTributacao.Items[i].ToString().Substring(0, 1).Equals(regime.Substring(0, 1)))
                            cbbRegimeTributacao.SelectedIndex = i;
                    }

                    // A serial that is no longer in the store stays listed, so saving keeps it.
                    string serial = r["CertificadoDigital"].ToString();
                    if (!string.IsNullOrEmpty(serial))
                    {
                        // Quotes in the serial are doubled because DataTable.Select parses its
                        // argument as a filter expression.
                        if (dtCertificados.Select("SerialNumber = '" + serial.Replace("'", "''") + "'").Length.Equals(0))
                            dtCertificados.Rows.Add(serial, "Certificado não encontrado no repositório (" + serial + ")");
                        // SelectedValue matches on the SerialNumber column set as ValueMember, and
                        // the row added just above ensures a match exists.
                        cbbCertificadoDigital.SelectedValue = serial;
                    }
                }
            }

            txtRazaoSocial.Focus();
        }

        private void FrmEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving; F7 runs the same path as the confirm button, including
            // all of its validation.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                btnConfirmar_Click(sender, e);
            }
        }

        private void chkEmailRequerAutenticacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsPadrao.Tabfunction(e);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtCNPJ_Leave(object sender, EventArgs e)
        {
            // Fourteen typed digits are shown with the usual mask 00.000.000/0000-00.
            string cnpj = txtCNPJ.Text.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
            long numero;
            if (cnpj.Length.Equals(14) && long.TryParse(cnpj, out numero))
                txtCNPJ.Text = cnpj.Substring(0, 2) + "." + cnpj.Substring(2, 3) + "." + cnpj.Substring(5, 3) + "/" + cnpj.Substring(8, 4) + "-" + cnpj.Substring(12, 2);
        }

        private void btnFindCidade_Click(object sender, EventArgs e)
        {
            // The picker is modal, so its cidadeID, cidadeNome and cidadeUF fields are read only
            // after it closes.
            FrmFindCidade frmCidade = new FrmFindCidade();
            frmCidade.ShowInTaskbar = false;
            frmCidade.ShowDialog();

            // cidadeID stays 0 when the picker is closed without a choice.
            if (frmCidade.cidadeID > 0)
            {
                _cidadeID = frmCidade.cidadeID;
                txtCidade.Text = frmCidade.cidadeNome + " - " + frmCidade.cidadeUF;
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Checks run in order: razão social, CNPJ, city; each failure switches to the tab
            // holding the field, focuses it and returns without saving.
            if (string.IsNullOrEmpty(txtRazaoSocial.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a razão social!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabEmpresa.SelectedTab = tabDadosEmpresa;
                txtRazaoSocial.Focus();
                return;
            }

            // Only presence is checked here; the digits and check digits of the CNPJ are not
            // validated.
            if (string.IsNullOrEmpty(txtCNPJ.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o CNPJ!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabEmpresa.SelectedTab = tabDadosEmpresa;
                txtCNPJ.Focus();
                return;
            }

            if (_cidadeID.Equals(0))
            {
                MessageBox.Show("Por favor informe a cidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabEmpresa.SelectedTab = tabEndereco;
                btnFindCidade.Focus();
                return;
            }

            try
            {
                // The duplicate CNPJ check runs only for new companies, and it compares the
                // trimmed text in the box, which txtCNPJ_Leave has masked when it held fourteen
                // digits.
                if (_empresaID.Equals(0))
                {
                    string nomeEmpresa = _objEmpresasControl.PesquisarEmpresa(txtCNPJ.Text.Trim());
                    if (!string.IsNullOrEmpty(nomeEmpresa))
                    {
                        MessageBox.Show("CNPJ já está cadastrado para a empresa '" + nomeEmpresa + "'!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtCNPJ.Focus();
                        return;
                    }
                }

                empresasInfo empresa = new empresasInfo();
                empresa.RazaoSocial = txtRazaoSocial.Text.Trim();
                empresa.NomeFantasia = txtNomeFantasia.Text.Trim();
                empresa.Fone = txtFone.Text.Trim();
                empresa.Fax = txtFax.Text.Trim();
                empresa.Celular = txtCelular.Text.Trim();
                empresa.Endereco = txtEndereco.Text.Trim();
                empresa.Bairro = txtBairro.Text.Trim();
                empresa.Cep = txtCep.Text.Trim();
                empresa.Numero = txtNumero.Text.Trim();
                empresa.Complemento = txtComplemento.Text.Trim();
                empresa.Cidade = _cidadeID;
                empresa.CNPJ = txtCNPJ.Text.Trim();
                empresa.InscricaoEstadual = txtInscricaoEstadual.Text.Trim();
                empresa.InscricaoMunicipal = txtInscricaoMunicipal.Text.Trim();
                empresa.EmailDescricao = txtEmailDescricao.Text.Trim();
                // This is the only text box saved without trimming, so leading or trailing spaces
                // in the password are kept.
                empresa.EmailSenha = txtEmailSenha.Text;
                empresa.EmailSmtp = txtEmailSmtp.Text.Trim();
                empresa.EmailPorta = txtEmailPorta.Text.Trim();
                empresa.EmailRequerAutenticacao = chkEmailRequerAutenticacao.Checked;
                empresa.Site = txtSite.Text.Trim();
                // The full item text is stored, not just the digit; the load handler matches it
                // back by its first character.
                empresa.RegimeTributacao = cbbRegimeTributacao.Text;
                empresa.NomeContador = txtNomeContador.Text.Trim();
                empresa.FoneContador = txtFoneContador.Text.Trim();
                empresa.EmailContador = txtEmailContador.Text.Trim();
                // The blank first row of the certificate table has an empty serial, so choosing it
                // stores an empty string.
                empresa.CertificadoDigital = cbbCertificadoDigital.SelectedValue != null ? cbbCertificadoDigital.SelectedValue.ToString() : string.Empty;
                // EmpresaID (the licence date) is left empty, so it is never written from here.

                if (_empresaID.Equals(0))
                {
                    _objEmpresasControl.Inserir(empresa);
                    // The configuration is tied to the code read right after the insert, so these
                    // two calls must stay in this order.
                    InserirConfiguracao(_objEmpresasControl.PesquisarUltimoID());
                    MessageBox.Show("Empresa cadastrada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    empresa.Codigo = _empresaID;
                    _objEmpresasControl.Atualizar(empresa);
                    MessageBox.Show("Empresa alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Set only after a successful insert or update; an exception leaves it false and
                // keeps the form open so the user can try again.
                _executouOperacao = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao gravar a empresa!\n\n" + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region [ FUNÇÕES ]

        /// <summary>
        /// Lists the certificates of the CurrentUser "My" store by Subject; the value kept is the SerialNumber.
        /// </summary>
        private void CarregarCertificados()
        {
            // A fresh table on each call, starting with a blank row so the combo can show that no
            // certificate is chosen.
            dtCertificados = new DataTable();
            dtCertificados.Columns.Add("SerialNumber");
            dtCertificados.Columns.Add("Subject");
            dtCertificados.Rows.Add(string.Empty, string.Empty);

            try
            {
                // If opening or reading the store fails, the message is shown and the combo still
                // binds to the rows added so far, at least the blank one.
                X509Store store = new X509Store("My", StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 certificado in store.Certificates)
                {
                    dtCertificados.Rows.Add(certificado.SerialNumber, certificado.Subject);
                }
                store.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível ler os certificados digitais instalados!\n\n" + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Binding sits after the try block so it happens on both success and failure.
            cbbCertificadoDigital.DataSource = dtCertificados;
            cbbCertificadoDigital.DisplayMember = "Subject";
            cbbCertificadoDigital.ValueMember = "SerialNumber";
        }

        /// <summary>
        /// Every screen reads the company's first Configuracoes row, so a new company gets one:
        /// homologação (ambiente 2) and numbering starting at 1.
        /// </summary>
        private void InserirConfiguracao(int paramEmpresaID)
        {
            // Returns early when a configuration already exists for that code, so calling it twice
            // adds no second row.
            if (_objConfiguracoesControl.PesquisarConfiguracao(paramEmpresaID).Rows.Count > 0)
                return;

            configuracoesInfo configuracao = new configuracoesInfo();
            configuracao.ConfiguracaoEmpresaID = paramEmpresaID;
            configuracao.ConfiguracaoAmbiente = 2;
            configuracao.ConfiguracaoNumeracaoInicialHomologacao = 1;
            configuracao.ConfiguracaoNumeracaoInicialProducao = 1;
            configuracao.ConfiguracaoMensagemFixa = string.Empty;
            configuracao.ConfiguracaoGerarSTNaoGerarIcms = false;
            configuracao.ConfiguracaoCodigoFornecedorXmlDanfe = false;
            configuracao.ConfiguracaoBuscaItemPor = 0;
            _objConfiguracoesControl.Inserir(configuracao);
        }

        #endregion
    }
}
