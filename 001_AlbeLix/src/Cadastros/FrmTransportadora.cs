/*
 * Loads, checks and saves one carrier record through transportadorasControl. On load, a positive
 * _transportadoraID fills every field from the first row of the lookup. A zero ID leaves the form
 * blank. The city that gets saved is _cidadeID, which is set on load or by the city search dialog,
 * not the txtCidade text. Confirming, by button or F7, checks the name, CPF/CNPJ and city in that
 * order, builds a transportadorasInfo, inserts it when the ID is zero and updates it otherwise,
 * then sets _executouOperacao and closes.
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
    /// Creates or edits a carrier. The caller sets _transportadoraID above zero to edit that
    /// carrier and reads _executouOperacao after the dialog closes.
    /// </summary>
    public partial class FrmTransportadora : Form
    {
        private transportadorasControl _objTransportadorasControl = new transportadorasControl();
        /// <summary>
        /// Holds the city key that is saved, while txtCidade only shows its name. Zero means no
        /// city was chosen and blocks confirmation.
        /// </summary>
        private int _cidadeID = 0;

        /// <summary>
        /// Zero means a new carrier.
        /// </summary>
        public int _transportadoraID = 0;
        /// <summary>
        /// Becomes true only after the insert or update call has returned. It stays false when
        /// Escape closes the form or a validation check stops the save.
        /// </summary>
        public bool _executouOperacao = false;

        public FrmTransportadora()
        {
            InitializeComponent();
            // The icon depends on whether integra.png sits in the application's startup folder.
            // Only the file's presence is checked, and both icons come from embedded resources.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmTransportadora_Load(object sender, EventArgs e)
        {
            // Only positive IDs are looked up. Zero, or any negative value, keeps the form empty
            // for a new carrier.
            if (_transportadoraID > 0)
            {
                // Every field below is read from row 0 only.
                DataTable dt = _objTransportadorasControl.PesquisarTransportadoraPorCodigo(_transportadoraID);

                txtNomeRazaoSocial.Text = dt.Rows[0]["TransportadoraNomeRazaoSocial"].ToString();
                txtNomeFantasiaApelido.Text = dt.Rows[0]["TransportadoraNomeFantasiaApelido"].ToString();
                txtCPFCNPJ.Text = dt.Rows[0]["TransportadoraCPFCNPJ"].ToString();
                txtRGIE.Text = dt.Rows[0]["TransportadoraRGIE"].ToString();
                txtPlaca.Text = dt.Rows[0]["TransportadoraPlaca"].ToString();
                txtEmail.Text = dt.Rows[0]["TransportadoraEmail"].ToString();
                txtFonePrincipal.Text = dt.Rows[0]["TransportadoraFonePrincipal"].ToString();
                txtFoneSecundario.Text = dt.Rows[0]["TransportadoraFoneSecundario"].ToString();
                txtFoneTerciario.Text = dt.Rows[0]["TransportadoraFoneTerciario"].ToString();
                txtContato.Text = dt.Rows[0]["TransportadoraContato"].ToString();
                txtCep.Text = dt.Rows[0]["TransportadoraCEP"].ToString();
                txtEndereco.Text = dt.Rows[0]["TransportadoraEndereco"].ToString();
                txtNumero.Text = dt.Rows[0]["TransportadoraNumero"].ToString();
                txtBairro.Text = dt.Rows[0]["TransportadoraBairro"].ToString();
                txtComplemento.Text = dt.Rows[0]["TransportadoraComplemento"].ToString();
                // A DBNull city column becomes an empty string through ToString and maps to zero.
                // Passing it straight to Convert.ToInt32 would throw.
                _cidadeID = string.IsNullOrEmpty(dt.Rows[0]["TransportadoraCidadeID"].ToString()) ? 0 : Convert.ToInt32(dt.Rows[0]["TransportadoraCidadeID"]);
                txtCidade.Text = dt.Rows[0]["TransportadoraCidade"].ToString();
                txtObservacao.Text = dt.Rows[0]["TransportadoraObservacao"].ToString();
                // The status box is checked only when the column text is exactly "1". Any other
                // text, including empty, leaves it unchecked.
                chkSituacao.Checked = dt.Rows[0]["TransportadoraSituacao"].ToString().Equals("1");
            }
        }

        private void FrmTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving. F7 runs the same validation and save as the confirm
            // button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chk_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a checkbox is handed to clsPadrao.Tabfunction. Other keys are left alone.
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        /// <summary>
        /// The NF-e code tells a CPF from a CNPJ by the masked length (14 or 18 characters), so 11
        /// or 14 typed digits are stored with their mask.
        /// </summary>
        private void txtCPFCNPJ_Leave(object sender, EventArgs e)
        {
            string digitos = new string(txtCPFCNPJ.Text.Where(char.IsDigit).ToArray());
            // Example: "012.345.678-90" yields the digits "01234567890". ToUInt64 drops the
            // leading zero, and the zero-padded pattern puts it back as "012.345.678-90". Any
            // other digit count leaves the text as typed.
            if (digitos.Length == 11)
                txtCPFCNPJ.Text = Convert.ToUInt64(digitos).ToString(@"000\.000\.000\-00");
            else if (digitos.Length == 14)
                txtCPFCNPJ.Text = Convert.ToUInt64(digitos).ToString(@"00\.000\.000\/0000\-00");
        }

        private void btnConsultaCidade_Click(object sender, EventArgs e)
        {
            Buscas.FrmFindCidade frmCidade = new Buscas.FrmFindCidade();
            frmCidade.ShowInTaskbar = false;
            frmCidade.ShowDialog();
            // Closing the search without a choice keeps the city already set.
            if (frmCidade.cidadeID > 0)
            {
                _cidadeID = frmCidade.cidadeID;
                // Example: a city "Curitiba" in "PR" is shown as "Curitiba - PR".
                txtCidade.Text = frmCidade.cidadeNome + " - " + frmCidade.cidadeUF;
            }
            // Focus moves on whether or not a city was chosen.
            txtObservacao.Focus();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Each check stops at the first missing value, shows a message and focuses that
            // control. Trimming makes whitespace-only input count as missing. The CPF/CNPJ is
            // checked only for presence, not for its digit count.
            if (string.IsNullOrEmpty(txtNomeRazaoSocial.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o nome / razão social!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNomeRazaoSocial.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtCPFCNPJ.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o CPF / CNPJ!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCPFCNPJ.Focus();
                return;
            }

            if (_cidadeID.Equals(0))
            {
                MessageBox.Show("Por favor informe a cidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnConsultaCidade.Focus();
                return;
            }

            transportadorasInfo objInfo = new transportadorasInfo();
            // The carrier is tied to the company key in row 0 of FrmPrincipal.dtEmpresaLogada.
            objInfo.TransportadoraEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            objInfo.TransportadoraNomeRazaoSocial = txtNomeRazaoSocial.Text;
            objInfo.TransportadoraNomeFantasiaApelido = txtNomeFantasiaApelido.Text;
            objInfo.TransportadoraCPFCNPJ = txtCPFCNPJ.Text;
            objInfo.TransportadoraRGIE = txtRGIE.Text;
            objInfo.TransportadoraPlaca = txtPlaca.Text;
            objInfo.TransportadoraEmail = txtEmail.Text;
            objInfo.TransportadoraFonePrincipal = txtFonePrincipal.Text;
            objInfo.TransportadoraFoneSecundario = txtFoneSecundario.Text;
            objInfo.TransportadoraFoneTerciario = txtFoneTerciario.Text;
            objInfo.TransportadoraContato = txtContato.Text;
            objInfo.TransportadoraCEP = txtCep.Text;
            objInfo.TransportadoraEndereco = txtEndereco.Text;
            objInfo.TransportadoraNumero = txtNumero.Text;
            objInfo.TransportadoraBairro = txtBairro.Text;
            objInfo.TransportadoraComplemento = txtComplemento.Text;
            objInfo.TransportadoraCidadeID = _cidadeID;
            objInfo.TransportadoraObservacao = txtObservacao.Text;
            objInfo.TransportadoraSituacao = chkSituacao.Checked;

            // TransportadoraID is set only on the update path, so an insert leaves it at the info
            // object's default.
            if (_transportadoraID.Equals(0))
            {
                _objTransportadorasControl.Inserir(objInfo);
                MessageBox.Show("Transportadora cadastrada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objInfo.TransportadoraID = _transportadoraID;
                _objTransportadorasControl.Atualizar(objInfo);
                MessageBox.Show("Transportadora alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // This runs only after the save call returns. If that call throws, the form stays open
            // and the flag stays false.
            _executouOperacao = true;
            this.Close();
        }
    }
}
