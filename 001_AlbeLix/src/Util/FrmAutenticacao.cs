using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelviRo.Classes.Autenticacao;

namespace AlbeLix.Util
{
    /// <summary>
    /// Opened by the licence check when the stored expiry date has passed. A new date comes only
    /// from the licence server: when it releases the company (StatusEmpresas.Liberacao), novaData
    /// gets today + 7 days as dd/MM/yyyy; otherwise novaData stays empty and the licence stays
    /// blocked.
    /// </summary>
    public partial class FrmAutenticacao : Form
    {
        AutenticacaoControl _objAutenticacaoControl = new AutenticacaoControl();
        string _cnpj = string.Empty;

        /// <summary>
        /// Nova data de expiração (dd/MM/yyyy); vazia quando a empresa não foi liberada.
        /// </summary>
        public string novaData = string.Empty;

        public FrmAutenticacao(string paramCNPJ)
        {
            InitializeComponent();

            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }

            _cnpj = paramCNPJ;
            lblCNPJ.Text = "CNPJ: " + paramCNPJ;
        }

        private void FrmAutenticacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnVerificar_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtSituacao = _objAutenticacaoControl.RetornaSituacaoEmpresa(_cnpj);

                if (dtSituacao.Rows.Count > 0 && Convert.ToBoolean(dtSituacao.Rows[0]["Liberacao"]))
                {
                    DateTime _data = DateTime.Now.AddDays(7);
                    _objAutenticacaoControl.AtualizaSituacaoEmpresaOnLine(_cnpj, _data);

                    novaData = _data.ToString("dd/MM/yyyy");
                    MessageBox.Show("Licença liberada até " + novaData + "!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                else
                {
                    MessageBox.Show("A licença de uso desta empresa está bloqueada" + (dtSituacao.Rows.Count > 0 ? " (" + dtSituacao.Rows[0]["Descricao"].ToString() + ")" : string.Empty) + ", por favor entre em contato com o suporte!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível consultar o servidor de licenças, a licença de uso desta empresa continua bloqueada!\n\n" + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
