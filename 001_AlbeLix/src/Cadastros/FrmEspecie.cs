using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Creates or edits a volume species. The caller sets _especieID above zero to edit that record and reads
    /// _executouOperacao after the dialog closes.
    /// </summary>
    public partial class FrmEspecie : Form
    {
        private especiesControl _objControl = new especiesControl();

        /// <summary>
        /// Zero means a new record.
        /// </summary>
        public int _especieID = 0;
        public bool _executouOperacao = false;

        public FrmEspecie()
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

        private void FrmEspecie_Load(object sender, EventArgs e)
        {
            if (_especieID > 0)
            {
                DataTable dt = _objControl.PesquisarEspeciePorCodigo(_especieID);
                txtDescricao.Text = dt.Rows[0]["EspecieDescricao"].ToString();
                chkSituacao.Checked = Convert.ToBoolean(dt.Rows[0]["EspecieSituacao"]);
            }
        }

        private void FrmEspecie_KeyDown(object sender, KeyEventArgs e)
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

            especiesInfo objInfo = new especiesInfo();
            objInfo.EspecieDescricao = txtDescricao.Text;
            objInfo.EspecieSituacao = chkSituacao.Checked;
            objInfo.EspecieEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

            if (_especieID.Equals(0))
            {
                _objControl.Inserir(objInfo);
                MessageBox.Show("Espécie cadastrada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objInfo.EspecieID = _especieID;
                _objControl.Atualizar(objInfo);
                MessageBox.Show("Espécie alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            _executouOperacao = true;
            this.Close();
        }
    }
}
