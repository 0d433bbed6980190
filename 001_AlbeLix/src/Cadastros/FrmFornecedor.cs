/*
 * Lets the user create or edit one supplier, with its main and delivery addresses, and keep a list
 * of its e-mail addresses. On load, a positive _fornecedorID fills the fields and the e-mail list
 * from fornecedoresControl and emailsControl. Confirming checks the name, CPF/CNPJ and main city,
 * builds a fornecedoresInfo, and then inserts or updates it. SalvarEmails then rewrites the
 * e-mails under _fornecedorID, so the insert path must learn the new ID before calling it. The two
 * city IDs are set only by the city search dialogs and the load, and are read back when saving.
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
    /// Creates or edits a supplier (with its delivery address) and its e-mail addresses. The
    /// caller sets _fornecedorID above zero to edit that supplier and reads _executouOperacao
    /// after the dialog closes.
    /// </summary>
    public partial class FrmFornecedor : Form
    {
        /// <summary>
        /// Both control objects live as long as the form, and every load and save goes through
        /// them.
        /// </summary>
        private fornecedoresControl _objFornecedoresControl = new fornecedoresControl();
        private emailsControl _objEmailsControl = new emailsControl();
        /// <summary>
        /// Zero means no main city chosen, and confirming refuses to save in that state.
        /// </summary>
        private int _cidadeID = 0;
        /// <summary>
        /// The delivery city may stay at zero; it is saved as is, with no check.
        /// </summary>
        private int _cidadeEntregaID = 0;

        /// <summary>
        /// Zero means a new supplier. Confirming a new supplier replaces it with the inserted ID.
        /// </summary>
        public int _fornecedorID = 0;
        public bool _executouOperacao = false;

        public FrmFornecedor()
        {
            InitializeComponent();
            // The icon depends only on whether that image file is in the startup folder: one
            // resource icon if it is, the other if not.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }

            // A new supplier starts on the first contributor type; the load overwrites this when
            // editing.
            cbbTipoContribuinteIcms.SelectedIndex = 0;
        }

        private void FrmFornecedor_Load(object sender, EventArgs e)
        {
            // Only a positive ID loads a record; a new supplier keeps the blank fields.
            if (_fornecedorID > 0)
            {
                // Reads Rows[0] without a row count check, so the ID must match an existing
                // supplier.
                DataTable dt = _objFornecedoresControl.PesquisarFornecedorPorCodigo(_fornecedorID);

                txtNomeRazaoSocial.Text = dt.Rows[0]["FornecedorNomeRazaoSocial"].ToString();
                txtFantasiaApelido.Text = dt.Rows[0]["FornecedorFantasiaApelido"].ToString();
                txtCpfCnpj.Text = dt.Rows[0]["FornecedorCPFCNPJ"].ToString();
                txtRGIE.Text = dt.Rows[0]["FornecedorRGIE"].ToString();
                // The stored type is 1, 2 or 9; the combo items start with that digit.
                string tipoContribuinte = dt.Rows[0]["FornecedorTipoContribuinteIcms"].ToString();
                // Example: "9" selects index 2, and any other value, including an empty cell,
                // falls back to index 0.
                cbbTipoContribuinteIcms.SelectedIndex = tipoContribuinte.Equals("2") ? 1 : (tipoContribuinte.Equals("9") ? 2 : 0);
                txtFonePrincipal.Text = dt.Rows[0]["FornecedorFonePrincipal"].ToString();
                txtFoneSecundario.Text = dt.Rows[0]["FornecedorFoneSecundario"].ToString();
                txtFoneTerciario.Text = dt.Rows[0]["FornecedorFoneTerciario"].ToString();
                txtContato.Text = dt.Rows[0]["FornecedorContato"].ToString();
                txtCep.Text = dt.Rows[0]["FornecedorCep"].ToString();
                txtEndereco.Text = dt.Rows[0]["FornecedorEndereco"].ToString();
                txtNumero.Text = dt.Rows[0]["FornecedorNumero"].ToString();
                txtBairro.Text = dt.Rows[0]["FornecedorBairro"].ToString();
                txtComplemento.Text = dt.Rows[0]["FornecedorComplemento"].ToString();
                // An empty cell gives "" from ToString, so the ID stays 0 and the user must pick a
                // city before confirming.
                _cidadeID = string.IsNullOrEmpty(dt.Rows[0]["FornecedorCidadeID"].ToString()) ? 0 : Convert.ToInt32(dt.Rows[0]["FornecedorCidadeID"]);
                txtCidade.Text = dt.Rows[0]["FornecedorCidade"].ToString();
                txtEntregaCep.Text = dt.Rows[0]["FornecedorEntregaCep"].ToString();
                txtEntregaEndereco.Text = dt.Rows[0]["FornecedorEntregaEndereco"].ToString();
                txtEntregaNumero.Text = dt.Rows[0]["FornecedorEntregaNumero"].ToString();
                txtEntregaBairro.Text = dt.Rows[0]["FornecedorEntregaBairro"].ToString();
                _cidadeEntregaID = string.IsNullOrEmpty(dt.Rows[0]["FornecedorEntregaCidadeID"].ToString()) ? 0 : Convert.ToInt32(dt.Rows[0]["FornecedorEntregaCidadeID"]);
                txtCidadeEntrega.Text = dt.Rows[0]["FornecedorCidadeEntrega"].ToString();
                txtObservacao.Text = dt.Rows[0]["FornecedorObservacao"].ToString();
                // Only the text "1" checks the box; any other stored value leaves it unchecked.
                chkSituacao.Checked = dt.Rows[0]["FornecedorSituacao"].ToString().Equals("1");

                // The listed addresses become the working set that SalvarEmails later writes back
                // in full.
                foreach (DataRow linha in _objEmailsControl.PesquisarEmailsPorFornecedor(_fornecedorID).Rows)
                {
                    lstEmails.Items.Add(linha["EmailDescricao"].ToString());
                }
            }
        }

        private void FrmFornecedor_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 runs the same handler as the button, with all its checks, so the shortcut cannot
            // skip validation.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chk_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a check box is passed to clsPadrao.Tabfunction with the key event.
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        /// <summary>
        /// The NF-e code tells a CPF from a CNPJ by the masked length (14 or 18 characters), so 11
        /// or 14 typed digits are stored with their mask.
        /// </summary>
        private void txtCpfCnpj_Leave(object sender, EventArgs e)
        {
            // Example: "012.345.678-90" gives the digits "01234567890" (11 of them); the ulong
            // drops the leading zero, and the 0 placeholders put it back as "012.345.678-90". Any
            // other digit count leaves the text as typed.
            string digitos = new string(txtCpfCnpj.Text.Where(char.IsDigit).ToArray());
            if (digitos.Length == 11)
                txtCpfCnpj.Text = Convert.ToUInt64(digitos).ToString(@"000\.000\.000\-00");
            else if (digitos.Length == 14)
                txtCpfCnpj.Text = Convert.ToUInt64(digitos).ToString(@"00\.000\.000\/0000\-00");
        }

        private void btnConsultaCidade_Click(object sender, EventArgs e)
        {
            // A new search dialog is built on each click and shown modally, so cidadeID is read
            // only after it closes.
            Buscas.FrmFindCidade frmCidade = new Buscas.FrmFindCidade();
            frmCidade.ShowInTaskbar = false;
            frmCidade.ShowDialog();
            // Closing the search without a choice keeps the city already set.
            if (frmCidade.cidadeID > 0)
            {
                _cidadeID = frmCidade.cidadeID;
                // The text shows the city name and state, while only the ID is saved.
                txtCidade.Text = frmCidade.cidadeNome + " - " + frmCidade.cidadeUF;
            }
            // Focus moves on to the delivery CEP, whether or not a city was chosen.
            txtEntregaCep.Focus();
        }

        private void btnConsultaCidadeEntrega_Click(object sender, EventArgs e)
        {
            Buscas.FrmFindCidade frmCidade = new Buscas.FrmFindCidade();
            frmCidade.ShowInTaskbar = false;
            frmCidade.ShowDialog();
            // Same rule as the main city: a zero ID from the search keeps the current delivery
            // city.
            if (frmCidade.cidadeID > 0)
            {
                _cidadeEntregaID = frmCidade.cidadeID;
                txtCidadeEntrega.Text = frmCidade.cidadeNome + " - " + frmCidade.cidadeUF;
            }
            txtObservacao.Focus();
        }

        private void btnAdicionarEmail_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty; the address is stored trimmed.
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
            // SelectedIndex is -1 when nothing is selected, and then nothing is removed.
            if (lstEmails.SelectedIndex >= 0)
                lstEmails.Items.RemoveAt(lstEmails.SelectedIndex);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // The checks run in this order: name, CPF/CNPJ, then city. The first one that fails
            // shows a message, focuses its field and returns without saving.
            if (string.IsNullOrEmpty(txtNomeRazaoSocial.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o nome / razão social!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNomeRazaoSocial.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtCpfCnpj.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o CPF / CNPJ!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCpfCnpj.Focus();
                return;
            }

            // The NF-e takes the recipient's state from the first two digits of the city code.
            if (_cidadeID.Equals(0))
            {
                MessageBox.Show("Por favor informe a cidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnConsultaCidade.Focus();
                return;
            }

            fornecedoresInfo objInfo = new fornecedoresInfo();
            // The company ID comes from the first row of the logged-in company table in
            // FrmPrincipal.
            objInfo.FornecedorEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            objInfo.FornecedorNomeRazaoSocial = txtNomeRazaoSocial.Text;
            objInfo.FornecedorFantasiaApelido = txtFantasiaApelido.Text;
            objInfo.FornecedorCPFCNPJ = txtCpfCnpj.Text;
            objInfo.FornecedorRGIE = txtRGIE.Text;
            // Only the first character of the combo text is parsed, so an item beginning "2"
            // stores 2.
            objInfo.FornecedorTipoContribuinteIcms = Convert.ToInt32(cbbTipoContribuinteIcms.Text.Substring(0, 1));
            objInfo.FornecedorFonePrincipal = txtFonePrincipal.Text;
            objInfo.FornecedorFoneSecundario = txtFoneSecundario.Text;
            objInfo.FornecedorFoneTerciario = txtFoneTerciario.Text;
            objInfo.FornecedorContato = txtContato.Text;
            objInfo.FornecedorCep = txtCep.Text;
            objInfo.FornecedorEndereco = txtEndereco.Text;
            objInfo.FornecedorNumero = txtNumero.Text;
            objInfo.FornecedorBairro = txtBairro.Text;
            objInfo.FornecedorComplemento = txtComplemento.Text;
            objInfo.FornecedorCidadeID = _cidadeID;
            objInfo.FornecedorEntregaCep = txtEntregaCep.Text;
            objInfo.FornecedorEntregaEndereco = txtEntregaEndereco.Text;
            objInfo.FornecedorEntregaNumero = txtEntregaNumero.Text;
            objInfo.FornecedorEntregaBairro = txtEntregaBairro.Text;
            objInfo.FornecedorEntregaCidadeID = _cidadeEntregaID;
            objInfo.FornecedorObservacao = txtObservacao.Text;
            // The check box maps straight to a bool here, while the load reads the stored value as
            // the text "1".
            objInfo.FornecedorSituacao = chkSituacao.Checked;

            // Zero takes the insert path, and any other ID updates that supplier.
            if (_fornecedorID.Equals(0))
            {
                _objFornecedoresControl.Inserir(objInfo);
                // PesquisarUltimoID returns the highest ID, which is the supplier just inserted;
                // its e-mails are saved under it.
                _fornecedorID = _objFornecedoresControl.PesquisarUltimoID();
                SalvarEmails();
                MessageBox.Show("Fornecedor cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The update needs the ID on the info object, and only this path sets it.
                objInfo.FornecedorID = _fornecedorID;
                _objFornecedoresControl.Atualizar(objInfo);
                SalvarEmails();
                MessageBox.Show("Fornecedor alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Only a completed save sets the flag; closing with Escape or the window leaves it
            // false.
            _executouOperacao = true;
            this.Close();
        }

        /// <summary>
        /// The list is the full set of addresses: the saved ones are deleted and the list is
        /// inserted again.
        /// </summary>
        private void SalvarEmails()
        {
            // One info object is reused: its FornecedorID is set once, and only EmailDescricao
            // changes for each insert.
            emailsInfo objEmail = new emailsInfo();
            objEmail.FornecedorID = _fornecedorID;
            // The delete runs first, so an empty list leaves the supplier with no e-mail
            // addresses.
            _objEmailsControl.ExcluirFornecedor(objEmail);

            foreach (string email in lstEmails.Items)
            {
                objEmail.EmailDescricao = email;
                _objEmailsControl.Inserir(objEmail);
            }
        }
    }
}
