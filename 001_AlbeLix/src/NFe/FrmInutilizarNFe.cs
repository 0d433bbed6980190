using System;
using System.ComponentModel;
using System.Windows.Forms;
using MelviRo.Classes;
using AlbeLix.Nfe;

namespace AlbeLix.NFe
{
    /// <summary>
    /// Disables (inutiliza) a range of NF-e numbers at SEFAZ for the logged company in the
    /// configured environment. On success the protocol is saved on every number of the range that
    /// has an NFe row; numbers without a row are only counted in the message, since the protocol
    /// file written by the NF-e library already records the whole range.
    /// </summary>
    public partial class FrmInutilizarNFe : Form
    {
        #region Declarações
        nfeControl _objNFeControl = new nfeControl();
        int _ambiente = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]);
        int _empresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
        int _serie, _numeroInicial, _numeroFinal;
        string _justificativa;
        #endregion

        #region Metodos e Funcoes
        public FrmInutilizarNFe()
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;
        }

        private void FrmInutilizarNFe_Load(object sender, EventArgs e)
        {
            // Any ambiente other than 1 is shown as Homologação.
            this.Text = "Inutilizar NF-e    |   Ambiente: " + (_ambiente.Equals(1) ? "Produção" : "Homologação");
            // The NF-e library always sends the current year (ano of the request).
            txtAno.Text = DateTime.Today.Year.ToString();
        }

        private void btnInutilizar_Click(object sender, EventArgs e)
        {
            // F7 calls this handler directly, bypassing the disabled button, so this check is what
            // stops a second RunWorkerAsync while one is running, which would throw.
            if (threadInutilizar.IsBusy)
                return;

            // The inputs are copied into fields on the UI thread because DoWork reads these fields
            // rather than the controls. They must not change while the worker is busy.
            _serie = Convert.ToInt32(nudSerie.Value);
            _numeroInicial = Convert.ToInt32(nudNumeroInicial.Value);
            _numeroFinal = Convert.ToInt32(nudNumeroFinal.Value);
            _justificativa = txtJustificativa.Text.Trim();

            if (_numeroFinal < _numeroInicial)
            {
                MessageBox.Show("O número final deve ser maior ou igual ao número inicial!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                nudNumeroFinal.Focus();
            }
            else if (_justificativa.Length < 15)
            {
                MessageBox.Show("A justificativa deve ter no minimo 15 caracteres!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtJustificativa.Focus();
            }
            else if (DialogResult.Yes == MessageBox.Show(string.Format("Deseja realmente inutilizar a numeração de {0} a {1} da série {2}?", _numeroInicial, _numeroFinal, _serie), "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                btnInutilizar.Enabled = false;
                lblRetornoSefaz.Text = "INUTILIZANDO NUMERAÇÃO NA SEFAZ...";
                lblRetornoSefaz.Refresh();
                threadInutilizar.RunWorkerAsync();
            }
        }

        private void threadInutilizar_DoWork(object sender, DoWorkEventArgs e)
        {
            NfeService service = new NfeService();
            e.Result = service.inutilizar(_serie, _numeroInicial, _numeroFinal, _justificativa);
        }

        private void threadInutilizar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The button is re-enabled on every outcome, including errors.
            btnInutilizar.Enabled = true;
            // When inutilizar throws, reading e.Result would rethrow, so the method returns before
            // touching it.
            if (e.Error != null)
            {
                lblRetornoSefaz.Text = string.Empty;
                MessageBox.Show(e.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Nfe.Services.NfeInutilizacaoRetorno retorno = (Nfe.Services.NfeInutilizacaoRetorno)e.Result;
            lblRetornoSefaz.Text = retorno.CodigoStatus + " - " + retorno.Motivo;

            // When the range is refused, nothing is saved and the form stays open for another try.
            if (!retorno.Autorizado)
            {
                MessageBox.Show("Numeração não inutilizada!\n\n" + lblRetornoSefaz.Text, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // SalvarDadosInutilizacao updates the row of number/ambiente/empresa, so only numbers
            // that have a row are written.
            int salvas = 0, semRegistro = 0;
            // Each number in the range is checked on its own. For example, the range 10..14 with
            // rows only for 11 and 13 gives salvas 2 and semRegistro 3.
            for (int numero = _numeroInicial; numero <= _numeroFinal; numero++)
            {
                if (_objNFeControl.PesquisarNFeExiste(numero, _ambiente, _empresaID) > 0)
                {
                    nfeInfo objInfo = new nfeInfo();
                    objInfo.NFeNumero = numero;
                    objInfo.NFeAmbiente = _ambiente;
                    objInfo.NFeEmpresaID = _empresaID;
                    objInfo.NFeMotivoInutilizacao = _justificativa;
                    objInfo.NFeProtocoloInutilizacao = retorno.Protocolo;
                    // dhRecbto with its UTC offset, read as local time.
                    objInfo.NFeDataHoraInutilizacao = Convert.ToDateTime(retorno.DataHora);
                    _objNFeControl.SalvarDadosInutilizacao(objInfo);
                    salvas++;
                }
                else
                    semRegistro++;
            }

            MessageBox.Show(string.Format("Numeração inutilizada!\n\n{0}\nProtocolo: {1}\n\nNF-e atualizadas no sistema: {2}\nNúmeros sem NF-e no sistema: {3}", lblRetornoSefaz.Text, retorno.Protocolo, salvas, semRegistro), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The form closes only after a successful inutilização.
            this.Close();
        }

        private void nud_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void FrmInutilizarNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is ignored while the request is in flight, so the form stays open for the
            // completion handler and the save loop.
            if (e.KeyCode == Keys.Escape && !threadInutilizar.IsBusy)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnInutilizar_Click(sender, e);
        }
        #endregion
    }
}
