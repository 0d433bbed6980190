/*
 * Loads, edits and saves the logged company's NF-e settings row. The constructor sets default
 * combo choices. Load then overwrites them from the row returned by PesquisarConfiguracao, if
 * there is one, and keeps that row's id. The confirm button (or F7) checks both numbering boxes,
 * builds a configuracoesInfo from the controls, and inserts or updates depending on that id. It
 * then reloads the program-wide settings through FrmPrincipal before closing. Both Load and the
 * save take the company code from the first row of FrmPrincipal.dtEmpresaLogada.
 */
using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Configuracoes
{
    /// <summary>
    /// NF-e settings of the logged company (one Configuracoes row per company). Saving inserts the
    /// row when the company has none and then reloads the settings the NF-e screens use.
    /// </summary>
    public partial class FrmConfiguracaoNFe : Form
    {
        /// <summary>
        /// Used for the lookup in Load and for Inserir or Atualizar when saving.
        /// </summary>
        private configuracoesControl _objConfiguracoesControl = new configuracoesControl();

        /// <summary>
        /// Zero while the company has no settings row yet.
        /// </summary>
        private int _configuracaoID = 0;

        public FrmConfiguracaoNFe()
        {
            InitializeComponent();
            // Only the presence of integra.png next to the executable is checked; both icons come
            // from the embedded resources.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }

            // Index 1 is "2 - Homologação" and index 0 "0 - Código do item".
            cbbAmbiente.SelectedIndex = 1;
            cbbBuscaItemPor.SelectedIndex = 0;
        }

        private void FrmConfiguracaoNFe_Load(object sender, EventArgs e)
        {
            // Needs the logged-company table to have a row. When no settings row comes back, the
            // constructor's defaults stay and _configuracaoID stays 0.
            DataTable dt = _objConfiguracoesControl.PesquisarConfiguracao(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            if (dt.Rows.Count > 0)
            {
                _configuracaoID = Convert.ToInt32(dt.Rows[0]["ConfiguracaoID"]);
                // Any stored ambiente other than "2" selects "1 - Produção": "1" gives index 0 and
                // "2" gives index 1.
                cbbAmbiente.SelectedIndex = dt.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? 1 : 0;
                txtNumeracaoInicialHomologacao.Text = dt.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"].ToString();
                txtNumeracaoInicialProducao.Text = dt.Rows[0]["ConfiguracaoNumeracaoInicialProducao"].ToString();
                txtMensagemFixa.Text = dt.Rows[0]["ConfiguracaoMensagemFixa"].ToString();
                // Each flag is checked only when the stored text is exactly "1".
                chkGerarSTNaoGerarIcms.Checked = dt.Rows[0]["ConfiguracaoGerarSTNaoGerarIcms"].ToString().Equals("1");
                chkCodigoFornecedorXmlDanfe.Checked = dt.Rows[0]["ConfiguracaoCodigoFornecedorXmlDanfe"].ToString().Equals("1");
                // The stored value is 0, 1 or 2, the same as the combo index.
                string buscaItemPor = dt.Rows[0]["ConfiguracaoBuscaItemPor"].ToString();
                cbbBuscaItemPor.SelectedIndex = buscaItemPor.Equals("1") ? 1 : (buscaItemPor.Equals("2") ? 2 : 0);
            }
        }

        private void FrmConfiguracaoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form from any control. Escape closes
            // without saving.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chk_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void txtNumeracao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace go into the numbering boxes.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // An empty box stops the save, shows a message and focuses that box. Homologação is
            // checked before produção.
            if (string.IsNullOrEmpty(txtNumeracaoInicialHomologacao.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a numeração inicial de homologação!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeracaoInicialHomologacao.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtNumeracaoInicialProducao.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a numeração inicial de produção!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeracaoInicialProducao.Focus();
                return;
            }

            configuracoesInfo objInfo = new configuracoesInfo();
            objInfo.ConfiguracaoEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            // The first character of the selected item is the stored code: "2 - Homologação" gives
            // 2, and "1 - Código de barras" gives 1 on the line below.
            objInfo.ConfiguracaoAmbiente = Convert.ToInt32(cbbAmbiente.Text.Substring(0, 1));
            // With MaxLength 9, the largest typed value is 999999999, which fits in an int.
            objInfo.ConfiguracaoNumeracaoInicialHomologacao = Convert.ToInt32(txtNumeracaoInicialHomologacao.Text);
            objInfo.ConfiguracaoNumeracaoInicialProducao = Convert.ToInt32(txtNumeracaoInicialProducao.Text);
            objInfo.ConfiguracaoMensagemFixa = txtMensagemFixa.Text;
            objInfo.ConfiguracaoGerarSTNaoGerarIcms = chkGerarSTNaoGerarIcms.Checked;
            objInfo.ConfiguracaoCodigoFornecedorXmlDanfe = chkCodigoFornecedorXmlDanfe.Checked;
            objInfo.ConfiguracaoBuscaItemPor = Convert.ToInt32(cbbBuscaItemPor.Text.Substring(0, 1));

            // The form closes right after saving, so _configuracaoID is never updated after an
            // insert.
            if (_configuracaoID.Equals(0))
            {
                _objConfiguracoesControl.Inserir(objInfo);
            }
            else
            {
                objInfo.ConfiguracaoID = _configuracaoID;
                _objConfiguracoesControl.Atualizar(objInfo);
            }

            MessageBox.Show("Configurações salvas com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The NF-e screens read FrmPrincipal.dtConfiguracao and the NF-e parameters (ambiente),
            // so they are reloaded from the saved row.
            FrmPrincipal.CarregarConfiguracaoSistema();

            this.Close();
        }
    }
}
