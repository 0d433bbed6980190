/*
 * Edits one customer record in a dialog and saves it together with its list of e-mail addresses.
 * When _clienteID is above zero, Load copies the first row found for that ID into the controls and
 * fills the e-mail list. The city search dialog and Load both set _cidadeID, which confirm then
 * checks and saves. Confirming checks three required fields, builds a clientesInfo from the
 * controls, then inserts or updates it. The new ID must be read before SalvarEmails runs, since
 * the e-mails are rewritten under _clienteID.
 */
using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Creates or edits a customer and its e-mail addresses. The caller sets _clienteID above zero
    /// to edit that customer and reads _executouOperacao after the dialog closes.
    /// </summary>
    public partial class FrmCliente : Form
    {
        private clientesControl _objClientesControl = new clientesControl();
        private emailsControl _objEmailsControl = new emailsControl();
        /// <summary>
        /// Holds the chosen city's key; zero means no city yet, and confirm refuses to save with
        /// zero. txtCidade only displays the city and is never saved.
        /// </summary>
        private int _cidadeID = 0;

        /// <summary>
        /// Zero means a new customer. Confirming a new customer replaces it with the inserted ID.
        /// </summary>
        public int _clienteID = 0;
        /// <summary>
        /// Set true only at the end of a save; closing with Escape or after a failed check leaves
        /// it false.
        /// </summary>
        public bool _executouOperacao = false;

        public FrmCliente()
        {
            InitializeComponent();
            // Only whether the file exists decides the icon; the file's contents are never read.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }

            // The constructor runs before Load, so a new customer defaults to the first item and
            // editing overrides it.
            cbbTipoContribuinteIcms.SelectedIndex = 0;
        }

        private void FrmCliente_Load(object sender, EventArgs e)
        {
            if (_clienteID > 0)
            {
                DataTable dt = _objClientesControl.PesquisarClientePorCodigo(_clienteID);

                txtNomeRazaoSocial.Text = dt.Rows[0]["ClienteNomeRazaoSocial"].ToString();
                txtFantasiaApelido.Text = dt.Rows[0]["ClienteFantasiaApelido"].ToString();
                txtCPFCNPJ.Text = dt.Rows[0]["ClienteCPFCNPJ"].ToString();
                txtRGIE.Text = dt.Rows[0]["ClienteRGIE"].ToString();
                // The stored type is 1, 2 or 9; the combo items start with that digit.
                string tipoContribuinte = dt.Rows[0]["ClienteTipoContribuinteIcms"].ToString();
                // For example, "9" gives index 2, "2" gives 1, and anything else, including empty,
                // gives 0.
                cbbTipoContribuinteIcms.SelectedIndex = tipoContribuinte.Equals("2") ? 1 : (tipoContribuinte.Equals("9") ? 2 : 0);
                // Only the exact text "1" checks the box.
                chkConsumidorFinal.Checked = dt.Rows[0]["ClienteConsumidorFinal"].ToString().Equals("1");
                txtFonePrincipal.Text = dt.Rows[0]["ClienteFonePrincipal"].ToString();
                txtFoneSecundario.Text = dt.Rows[0]["ClienteFoneSecundario"].ToString();
                txtFoneTerciario.Text = dt.Rows[0]["ClienteFoneTerciario"].ToString();
                txtContato.Text = dt.Rows[0]["ClienteContato"].ToString();
                txtCep.Text = dt.Rows[0]["ClienteCep"].ToString();
                txtEndereco.Text = dt.Rows[0]["ClienteEndereco"].ToString();
                txtNumero.Text = dt.Rows[0]["ClienteNumero"].ToString();
                txtBairro.Text = dt.Rows[0]["ClienteBairro"].ToString();
                txtComplemento.Text = dt.Rows[0]["ClienteComplemento"].ToString();
                // A null column turns into an empty string, which gives 0 here; confirm then asks
                // for a city.
                _cidadeID = string.IsNullOrEmpty(dt.Rows[0]["ClienteCidadeID"].ToString()) ? 0 : Convert.ToInt32(dt.Rows[0]["ClienteCidadeID"]);
                txtCidade.Text = dt.Rows[0]["ClienteCidade"].ToString();
                txtObservacao.Text = dt.Rows[0]["ClienteObservacao"].ToString();
                chkSituacao.Checked = dt.Rows[0]["ClienteSituacao"].ToString().Equals("1");

                // These rows become the full list that SalvarEmails later writes back.
                foreach (DataRow linha in _objEmailsControl.PesquisarEmailsPorCliente(_clienteID).Rows)
                {
                    lstEmails.Items.Add(linha["EmailDescricao"].ToString());
                }
            }
        }

        private void FrmCliente_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 goes through the same confirm path as the button, including all of its checks.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chk_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled here; every other key passes through unchanged.
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        /// <summary>
        /// The NF-e code tells a CPF from a CNPJ by the masked length (14 or 18 characters), so 11
        /// or 14 typed digits are stored with their mask.
        /// </summary>
        private void txtCPFCNPJ_Leave(object sender, EventArgs e)
        {
            // Only digits are kept, so the mask can be applied again whatever the user typed. For
            // example, "012.345.678-90" becomes "01234567890" (11 digits) and is printed as
            // "012.345.678-90", because the zero placeholders restore the leading zero. Any other
            // length is left exactly as typed.
            string digitos = new string(txtCPFCNPJ.Text.Where(char.IsDigit).ToArray());
            if (digitos.Length == 11)
                txtCPFCNPJ.Text = Convert.ToUInt64(digitos).ToString(@"000\.000\.000\-00");
            else if (digitos.Length == 14)
                txtCPFCNPJ.Text = Convert.ToUInt64(digitos).ToString(@"00\.000\.000\/0000\-00");
        }

        private void btnConsultaCidade_Click(object sender, EventArgs e)
        {
            Buscas.FrmFindCidade frmCidade = new Buscas.FrmFindCidade();
            frmCidade.ShowInTaskbar = false;
            // ShowDialog blocks until the search closes, so its fields are read only after the
            // user has finished.
            frmCidade.ShowDialog();
            // Closing the search without a choice keeps the city already set.
            if (frmCidade.cidadeID > 0)
            {
                _cidadeID = frmCidade.cidadeID;
                // The displayed text is "name - UF"; only the ID is saved.
                txtCidade.Text = frmCidade.cidadeNome + " - " + frmCidade.cidadeUF;
            }
            txtObservacao.Focus();
        }

        private void btnAdicionarEmail_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry is rejected; otherwise the trimmed text is added
            // with no duplicate check, so the same address can appear twice.
            if (string.IsNullOrEmpty(txtEmail.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o e-mail!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                lstEmails.Items.Add(txtEmail.Text.Trim());
                txtEmail.Clear();
            }
            txtEmail.Focus();
        }

        private void btnRemoverEmail_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and this check keeps RemoveAt from
            // getting that index.
            if (lstEmails.SelectedIndex >= 0)
                lstEmails.Items.RemoveAt(lstEmails.SelectedIndex);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // The checks run in the order name, CPF/CNPJ, city. The first failure shows a message,
            // focuses that field and returns without saving.
            if (string.IsNullOrEmpty(txtNomeRazaoSocial.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o nome / razão social!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNomeRazaoSocial.Focus();
                return;
            }

            // Only emptiness is checked here; the digit count is not.
            if (string.IsNullOrEmpty(txtCPFCNPJ.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o CPF / CNPJ!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCPFCNPJ.Focus();
                return;
            }

            // The NF-e takes the recipient's state from the first two digits of the city code.
            if (_cidadeID.Equals(0))
            {
                MessageBox.Show("Por favor informe a cidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnConsultaCidade.Focus();
                return;
            }

            clientesInfo objInfo = new clientesInfo();
            // The company key comes from the first row of the logged-in company table.
            objInfo.ClienteEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            objInfo.ClienteNomeRazaoSocial = txtNomeRazaoSocial.Text;
            objInfo.ClienteFantasiaApelido = txtFantasiaApelido.Text;
            objInfo.ClienteCPFCNPJ = txtCPFCNPJ.Text;
            objInfo.ClienteRGIE = txtRGIE.Text;
            // The first character of the selected item's text is parsed as the code, so an item
            // beginning with "2" gives 2.
            objInfo.ClienteTipoContribuinteIcms = Convert.ToInt32(cbbTipoContribuinteIcms.Text.Substring(0, 1));
            objInfo.ClienteConsumidorFinal = chkConsumidorFinal.Checked;
            objInfo.ClienteFonePrincipal = txtFonePrincipal.Text;
            objInfo.ClienteFoneSecundario = txtFoneSecundario.Text;
            objInfo.ClienteFoneTerciario = txtFoneTerciario.Text;
            objInfo.ClienteContato = txtContato.Text;
            objInfo.ClienteCep = txtCep.Text;
            objInfo.ClienteEndereco = txtEndereco.Text;
            objInfo.ClienteNumero = txtNumero.Text;
            objInfo.ClienteBairro = txtBairro.Text;
            objInfo.ClienteComplemento = txtComplemento.Text;
            objInfo.ClienteCidadeID = _cidadeID;
            objInfo.ClienteObservacao = txtObservacao.Text;
            objInfo.ClienteSituacao = chkSituacao.Checked;

            // Zero means insert; any other value updates the record with that ClienteID.
            if (_clienteID.Equals(0))
            {
                _objClientesControl.Inserir(objInfo);
                // The inserted customer is the highest ID; its e-mails are saved under it.
                _clienteID = _objClientesControl.PesquisarUltimoID();
                // This must come after _clienteID is replaced, so the e-mails are stored under the
                // new customer.
                SalvarEmails();
                MessageBox.Show("Cliente cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objInfo.ClienteID = _clienteID;
                _objClientesControl.Atualizar(objInfo);
                SalvarEmails();
                MessageBox.Show("Cliente alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This line is reached only when the insert or update and SalvarEmails ran without
            // throwing.
            _executouOperacao = true;
            this.Close();
        }

        /// <summary>
        /// The list is the full set of addresses: the saved ones are deleted and the list is
        /// inserted again.
        /// </summary>
        private void SalvarEmails()
        {
            // A single object is reused: ClienteID stays fixed while EmailDescricao is overwritten
            // on each pass. An empty list therefore leaves the customer with no e-mails.
            emailsInfo objEmail = new emailsInfo();
            objEmail.ClienteID = _clienteID;
            // The delete also runs for a customer that was just inserted.
            _objEmailsControl.Excluir(objEmail);

            foreach (string email in lstEmails.Items)
            {
                objEmail.EmailDescricao = email;
                _objEmailsControl.Inserir(objEmail);
            }
        }
    }
}
