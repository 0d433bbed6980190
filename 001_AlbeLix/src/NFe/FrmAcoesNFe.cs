/*
 * Shows one NF-e, runs either a SEFAZ status query or a cancellation for it, and closes itself
 * after a countdown. The constructor loads the note's row into dtNFe and fills the labels. On
 * Load, the text of lblAcao decides which V4 routine runs on a BackgroundWorker. Its completion
 * handler shows the returned code and message, saves authorization or cancellation data through
 * _objNFeControl when the result calls for it, and then starts the closing countdown. The access
 * key sent to the service is read from lblChaveAcesso, so the constructor must fill that label
 * before Load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelviRo.Classes;
using AlbeLix.Nfe;
using MelviRo;

namespace AlbeLix.NFe
{
    public partial class FrmAcoesNFe : Form
    {
        /// <summary>
        /// Holds the result of PesquisarNFe, and only row 0 is ever read. If the search returns no
        /// rows, the constructor throws when it reads Rows[0].
        /// </summary>
        private DataTable dtNFe;
        nfeControl _objNFeControl = new nfeControl();
        /// <summary>
        /// Seconds left before the form closes itself. IniciaRotinaFechamento resets it to 7, and
        /// each one-second timer tick lowers it by one.
        /// </summary>
        private Int16 tempoFechamento = 7;
        /// <summary>
        /// Only the cancellation routines read this, inside DoWork. A caller must set it after
        /// constructing the form and before the form loads.
        /// </summary>
        public string _motivoCancelamento = string.Empty;


        /// <summary>
        /// paramAcao is compared case-sensitively. Any value other than "Consultar" or "Cancelar"
        /// leaves lblAcao with its designer text "CONSULTAR", so Load would then run a status
        /// query.
        /// </summary>
        public FrmAcoesNFe(Int32 paramNumeroNFe, string paramAcao)
        {
            InitializeComponent();

            // The icon is picked by whether integra.png exists in the startup folder, but both
            // icons come from the embedded resources.
            if (System.IO.File.Exists(Application.StartupPath + @"\" + "integra.png"))
            {
                 this.Icon = AlbeLix.Properties.Resources.integra;
            }
            else
            {
                 this.Icon = AlbeLix.Properties.Resources.play_favicon;
            }

            if (paramAcao.Equals("Consultar"))
            {
                this.Text = "Consultando NF-e";
                this.lblAcao.Text = "Consultar";
            }
            else if (paramAcao.Equals("Cancelar"))
            {
                this.Text = "Cancelando NF-e";
                this.lblAcao.Text = "Cancelar";
            }

            dtNFe = new DataTable();
            // Looks up the note by its number, the environment from the first configuration row,
            // and the code of the logged-in company.
            dtNFe = _objNFeControl.PesquisarNFe(paramNumeroNFe,
                Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // The access key shown here is the value later sent to SEFAZ by both the query and the
            // cancellation.
            lblChaveAcesso.Text = dtNFe.Rows[0]["NFeChaveAcesso"].ToString();
            lblEmissao.Text = dtNFe.Rows[0]["NFeDataEmissao"].ToString();
            lblNumeroNFe.Text = paramNumeroNFe.ToString();
        }

        /// <summary>
        /// Compares the upper-cased lblAcao text, so "Consultar" and the designer default
        /// "CONSULTAR" both start the query. Refresh paints the waiting message at once, before the
        /// worker starts.
        /// </summary>
        private void FrmAcoesNFe_Load(object sender, EventArgs e)
        {
            if (lblAcao.Text.ToUpper().Equals("CONSULTAR"))
            {
                lblRetornoSefaz.Text = "CONSULTANDO SITUAÇÃO NA SEFAZ...";
                lblRetornoSefaz.Refresh();
                ConsultarNFe_V4();
            }
            else if (lblAcao.Text.ToUpper().Equals("CANCELAR"))
            {
                lblRetornoSefaz.Text = "CANCELANDO NF-E NA SEFAZ...";
                lblRetornoSefaz.Refresh();
                CancelarNFeV4();
            }
        }

        /// <summary>
        /// Copies the key into a local on the UI thread so the worker never touches a control. The
        /// completion handler runs back on the UI thread, where it updates labels and saves data.
        /// </summary>
        private void ConsultarNFe()
        {
            string chaveAcesso = lblChaveAcesso.Text;

            BackgroundWorker bgw = new BackgroundWorker();

            bgw.DoWork += (s, args) =>
            {
                NfeService service = new NfeService();
                args.Result = service.consultarProtocolo(chaveAcesso);
            };

            bgw.RunWorkerCompleted += (s, args) =>
            {
                // On a service error only a message box appears and the countdown never starts, so
                // the form stays open until Escape is pressed.
                if (args.Error != null)
                {
                    MessageBox.Show(args.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Nfe.Services.NfeConsultaProtocoloRetorno json = (Nfe.Services.NfeConsultaProtocoloRetorno)args.Result;
                this.lblRetornoSefaz.Text = json.CodigoStatus + " - " + json.Motivo;

                // Status codes are compared as strings. For example, "100" saves the authorization
                // protocol and time, "101" saves the cancellation protocol and time, and any other
                // code, such as "217", is only displayed.
                if (json.CodigoStatus.Equals("100") || json.CodigoStatus.Equals("150"))//AUTORIZADA
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    // Number, environment and company ID from the loaded row identify which record
                    // the save updates.
                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtolocoAutorizacao = json.Protocolo;
                    // If DataHora cannot be converted, the exception is thrown inside the
                    // completion handler, and IniciaRotinaFechamento is not reached.
                    _objNFeInfo.NFeDataHoraAutorizacao = Convert.ToDateTime(json.DataHora);

                    _objNFeControl.SalvarDadosAutorizacao(_objNFeInfo);
                }
                else if (json.CodigoStatus.Equals("101") || json.CodigoStatus.Equals("151"))//CANCELADA
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtocoloCancelamento = json.Protocolo;
                    _objNFeInfo.NFeDataHoraCancelamento = Convert.ToDateTime(json.DataHora);

                    _objNFeControl.SalvarDadosCancelamento(_objNFeInfo);
                }

                IniciaRotinaFechamento();
            };

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Same flow as ConsultarNFe, but calls consultarProtocolo_V4; this is the query that Load
        /// actually runs.
        /// </summary>
        private void ConsultarNFe_V4()
        {
            string chaveAcesso = lblChaveAcesso.Text;

            BackgroundWorker bgw = new BackgroundWorker();

            bgw.DoWork += (s, args) =>
            {
                NfeService service = new NfeService();
                args.Result = service.consultarProtocolo_V4(chaveAcesso);
            };

            bgw.RunWorkerCompleted += (s, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show(args.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Nfe.Services.NfeConsultaProtocoloRetorno json = (Nfe.Services.NfeConsultaProtocoloRetorno)args.Result;
                this.lblRetornoSefaz.Text = json.CodigoStatus + " - " + json.Motivo;

                if (json.CodigoStatus.Equals("100") || json.CodigoStatus.Equals("150"))//AUTORIZADA
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtolocoAutorizacao = json.Protocolo;
                    _objNFeInfo.NFeDataHoraAutorizacao = Convert.ToDateTime(json.DataHora);

                    _objNFeControl.SalvarDadosAutorizacao(_objNFeInfo);
                }
                else if (json.CodigoStatus.Equals("101") || json.CodigoStatus.Equals("151"))//CANCELADA
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtocoloCancelamento = json.Protocolo;
                    _objNFeInfo.NFeDataHoraCancelamento = Convert.ToDateTime(json.DataHora);

                    _objNFeControl.SalvarDadosCancelamento(_objNFeInfo);
                }

                IniciaRotinaFechamento();
            };

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Sends the key, the authorization protocol stored on the loaded row, the current local
        /// time and _motivoCancelamento. The worker thread reads dtNFe and _motivoCancelamento
        /// directly.
        /// </summary>
        private void CancelarNFe()
        {
            string chaveAcesso = lblChaveAcesso.Text;

            BackgroundWorker bgw = new BackgroundWorker();

            bgw.DoWork += (s, args) =>
            {
                NfeService service = new NfeService();
                args.Result = service.cancelar(chaveAcesso,
                    dtNFe.Rows[0]["NFeProtolocoAutorizacao"].ToString(), DateTime.Now, _motivoCancelamento);
            };

            bgw.RunWorkerCompleted += (s, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show(args.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Nfe.Services.NfeEventoCancelamentoRetorno json = (Nfe.Services.NfeEventoCancelamentoRetorno)args.Result;
                this.lblRetornoSefaz.Text = json.CodigoRespostaCancelamento + " - " + json.DescricaoRespostaCancelamento;

                // The cancellation is saved only when Autorizado is true. Otherwise the label
                // still shows the returned code and description, and the form closes without
                // writing anything.
                if (json.Autorizado)
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtocoloCancelamento = json.NumProtocolo;
                    _objNFeInfo.NFeDataHoraCancelamento = Convert.ToDateTime(json.DataHora);

                     _objNFeControl.SalvarDadosCancelamento(_objNFeInfo);
                }

                IniciaRotinaFechamento();
            };

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Same flow as CancelarNFe, but calls cancelarV4; this is the cancellation that Load runs.
        /// </summary>
        private void CancelarNFeV4()
        {
            string chaveAcesso = lblChaveAcesso.Text;

            BackgroundWorker bgw = new BackgroundWorker();

            bgw.DoWork += (s, args) =>
            {
                NfeService service = new NfeService();
                args.Result = service.cancelarV4(chaveAcesso,
                    dtNFe.Rows[0]["NFeProtolocoAutorizacao"].ToString(), DateTime.Now, _motivoCancelamento);
            };

            bgw.RunWorkerCompleted += (s, args) =>
            {
                if (args.Error != null)
                {
                    MessageBox.Show(args.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Nfe.Services.NfeEventoCancelamentoRetorno json = (Nfe.Services.NfeEventoCancelamentoRetorno)args.Result;
                this.lblRetornoSefaz.Text = json.CodigoRespostaCancelamento + " - " + json.DescricaoRespostaCancelamento;

                if (json.Autorizado)
                {
                    nfeInfo _objNFeInfo = new nfeInfo();

                    _objNFeInfo.NFeNumero = Convert.ToInt32(dtNFe.Rows[0]["NFeNumero"]);
                    _objNFeInfo.NFeAmbiente = Convert.ToInt32(dtNFe.Rows[0]["NFeAmbiente"]);
                    _objNFeInfo.NFeEmpresaID = Convert.ToInt32(dtNFe.Rows[0]["NFeEmpresaID"]);

                    _objNFeInfo.NFeProtocoloCancelamento = json.NumProtocolo;
                    _objNFeInfo.NFeDataHoraCancelamento = Convert.ToDateTime(json.DataHora);

                     _objNFeControl.SalvarDadosCancelamento(_objNFeInfo);
                }

                IniciaRotinaFechamento();
            };

            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Called only after a successful service round trip. It resets the countdown so every run
        /// starts from 7.
        /// </summary>
        private void IniciaRotinaFechamento()
        {
            tempoFechamento = 7;

            // The designer client height is 277 and lblMensagemFechamento sits at y 277, so the
            // countdown message is hidden until the form is enlarged to 625 by 337.
            this.Size = new Size(new Point(625,337));

            lblMensagemFechamento.Visible = true;
            timerFechamento.Start();
        }

        /// <summary>
        /// Trace from 7: the first tick shows 7 and lowers it to 6, and so on down. The eighth tick
        /// shows 0, stops the timer and closes the form, about eight seconds after the start. The
        /// decrement after Close leaves -1, but the timer is already stopped.
        /// </summary>
        private void timerFechamento_Tick(object sender, EventArgs e)
        {
            lblMensagemFechamento.Text = String.Format("Pressione [ ESC ] para sair ou aguarde fechamento automático em {0} segundos...", tempoFechamento.ToString());

            if (tempoFechamento == 0)
            {
                timerFechamento.Stop();
                Close();
            }

            tempoFechamento--;
        }

        /// <summary>
        /// KeyPreview is on, so the form gets Escape even when a child control has focus. Escape
        /// closes the form at any time, including while the worker is still running.
        /// </summary>
        private void FrmAcoesNFe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
