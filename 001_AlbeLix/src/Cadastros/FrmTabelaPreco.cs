using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Creates or edits a price table. The caller sets _tabelaID above zero to edit that record and reads
    /// _executouOperacao after the dialog closes.
    /// </summary>
    public partial class FrmTabelaPreco : Form
    {
        private tabelasPrecosControl _objControl = new tabelasPrecosControl();

        /// <summary>
        /// Zero means a new record.
        /// </summary>
        public int _tabelaID = 0;
        public bool _executouOperacao = false;

        public FrmTabelaPreco()
        {
            InitializeComponent();
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmTabelaPreco_Load(object sender, EventArgs e)
        {
            if (_tabelaID > 0)
            {
                DataTable dt = _objControl.PesquisarTabelaPorCodigo(_tabelaID);
                txtDescricao.Text = dt.Rows[0]["TabelaDescricao"].ToString();
                chkSituacao.Checked = Convert.ToBoolean(dt.Rows[0]["TabelaSituacao"]);
            }
        }

        private void FrmTabelaPreco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chkSituacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDescricao.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a descrição!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDescricao.Focus();
                return;
            }

            tabelasPrecosInfo objInfo = new tabelasPrecosInfo();
            objInfo.TabelaDescricao = txtDescricao.Text;
            objInfo.TabelaSituacao = chkSituacao.Checked;
            objInfo.TabelaEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

            if (_tabelaID.Equals(0))
            {
                _objControl.Inserir(objInfo);
                MessageBox.Show("Tabela de preço cadastrada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objInfo.TabelaID = _tabelaID;
                _objControl.Atualizar(objInfo);
                MessageBox.Show("Tabela de preço alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            _executouOperacao = true;
            this.Close();
        }
    }
}
