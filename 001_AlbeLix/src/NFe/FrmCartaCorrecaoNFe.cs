using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MelviRo.Classes;
using AlbeLix.Nfe;

namespace AlbeLix.NFe
{
    /// <summary>
    /// Writes and sends a correction letter (CC-e, event 110110) for one NF-e of the logged company
    /// in the configured environment, and stores it when SEFAZ registers it. Viewing and e-mailing
    /// the letter is done from the NF-e monitor.
    /// </summary>
    public partial class FrmCartaCorrecaoNFe : Form
    {
        #region Declarações
        nfeControl _objNFeControl = new nfeControl();
        nfeCartaCorrecaoControl _objCartaCorrecaoControl = new nfeCartaCorrecaoControl();
        DataTable dtNFe;
        int _numeroNFe;
        int _ambiente = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]);
        int _empresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
        int _sequencia;
        string _correcao;
        #endregion

        #region Metodos e Funcoes
        /// <summary>
        /// Needs a stored row for this number in the configured environment and the logged company.
        /// </summary>
        public FrmCartaCorrecaoNFe(int numeroNFe)
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;

            _numeroNFe = numeroNFe;
            dtNFe = _objNFeControl.PesquisarNFe(_numeroNFe, _ambiente, _empresaID);
            lblNumeroNFe.Text = _numeroNFe.ToString();
            lblChaveAcesso.Text = dtNFe.Rows[0]["NFeChaveAcesso"].ToString();
            this.Text = "Carta de correção NF-e    |   Ambiente: " + (_ambiente.Equals(1) ? "Produção" : "Homologação");
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            if (threadEnviarCCe.IsBusy)
                return;

            _correcao = txtCorrecao.Text.Trim();
            // The CC-e layout takes 15 to 1000 characters (MaxLength keeps the upper bound).
            if (_correcao.Length < 15)
            {
                MessageBox.Show("A correção deve ter no minimo 15 caracteres!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCorrecao.Focus();
                return;
            }
            if (DialogResult.Yes != MessageBox.Show("Deseja realmente enviar a carta de correção?", "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // The next sequence is the last one stored for this NF-e plus one (1 for the first
            // letter); each letter replaces the previous ones at SEFAZ.
            DataTable dtCCe = _objCartaCorrecaoControl.PesquisarUltimaCorrecaoEmitida(_numeroNFe, _ambiente, _empresaID);
            _sequencia = dtCCe == null ? 1 : Convert.ToInt32(dtCCe.Rows[0]["CCeSequencia"]) + 1;

            btnEnviar.Enabled = txtCorrecao.Enabled = false;
            lblRetornoSefaz.Text = "ENVIANDO CARTA DE CORREÇÃO À SEFAZ...";
            lblRetornoSefaz.Refresh();
            threadEnviarCCe.RunWorkerAsync(lblChaveAcesso.Text);
        }

        private void threadEnviarCCe_DoWork(object sender, DoWorkEventArgs e)
        {
            NfeService service = new NfeService();
            e.Result = service.enviarCartaCorrecao_V4(e.Argument.ToString(), _sequencia, DateTime.Now, _correcao);
        }

        private void threadEnviarCCe_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnEnviar.Enabled = txtCorrecao.Enabled = true;
            if (e.Error != null)
            {
                lblRetornoSefaz.Text = string.Empty;
                MessageBox.Show(e.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Nfe.Services.NfeEventoCartaCorrecaoRetorno retorno = (Nfe.Services.NfeEventoCartaCorrecaoRetorno)e.Result;
            // Without a retEvento only the lot status (cStat/xMotivo of the batch) came back.
            string mensagem = string.IsNullOrEmpty(retorno.CodigoRespostaCartaCorrecao) ? retorno.CodigoStatus + " - " + retorno.Motivo
                                                                                        : retorno.CodigoRespostaCartaCorrecao + " - " + retorno.DescricaoRespostaCartaCorrecao;
            lblRetornoSefaz.Text = mensagem;

            if (retorno.Autorizado)
            {
                nfeCartaCorrecaoInfo objInfo = new nfeCartaCorrecaoInfo();
                objInfo.CCeNumeroNFe = _numeroNFe;
                objInfo.CCeAmbiente = _ambiente;
                objInfo.CCeEmpresaID = _empresaID;
                objInfo.CCeSequencia = _sequencia;
                objInfo.CCeCorrecao = _correcao;
                // dhRegEvento with its UTC offset, read as local time (the XML folder uses the same
                // month).
                objInfo.CCeDataAutorizacao = Convert.ToDateTime(retorno.DataHora);
                objInfo.CCeProtocoloAutorizacao = retorno.NumProtocolo;
                _objCartaCorrecaoControl.Inserir(objInfo);

                MessageBox.Show("Carta de correção registrada!\n\n" + mensagem + "\nProtocolo: " + retorno.NumProtocolo, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                // Rejected: the form stays open so the text can be fixed and sent again.
                MessageBox.Show("Carta de correção não registrada!\n\n" + mensagem, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCorrecao.Focus();
            }
        }

        private void txtCorrecao_TextChanged(object sender, EventArgs e)
        {
            lblCaracteres.Text = txtCorrecao.Text.Length.ToString() + " / 1000";
        }

        private void FrmCartaCorrecaoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // No closing while the event is on its way, so the answer is always stored.
            if (e.KeyCode == Keys.Escape && !threadEnviarCCe.IsBusy)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnEnviar_Click(sender, e);
        }
        #endregion
    }
}
