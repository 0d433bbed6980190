/*
 * Lets the user pick one of the last three months, zips that month's NF-e XML folder for the
 * logged company and its environment, and emails the zip to the accountant's address on a
 * BackgroundWorker. Load fills the month list and prefills the address; the Enviar click validates
 * the input and the company's mail settings, saves the zip and starts the worker. The click
 * handler stores the zip path in fileName, which DoWork then reads to attach it.
 * RunWorkerCompleted re-enables the button and hides the waiting label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelviRo.Classes;
using AlbeLix.Properties;
using Ionic.Zip;
using System.IO;

namespace AlbeLix.NFe
{
    public partial class FrmEnviarXmlContador : Form
    {
        #region Variaveis de escopo global

        /// <summary>
        /// Used only for the connection check in the click handler; DoWork calls the static
        /// IsConnectedToInternet instead.
        /// </summary>
        private MelviRo.Classes.clsConexaoInternet _objConexaoInternet = new MelviRo.Classes.clsConexaoInternet();
        /// <summary>
        /// Written by btnEnviar_Click before the worker starts and read in DoWork to find the
        /// attachment, so it must be set before RunWorkerAsync.
        /// </summary>
        private string fileName = String.Empty;
        /// <summary>
        /// Replaced in DoWork by a one-item list holding the address typed in the form.
        /// </summary>
        public List<string> lstEmails = new List<string>();

        #endregion

        #region Construtor
        public FrmEnviarXmlContador()
        {
            InitializeComponent();

            #region Seta o ícone do windows form


            // The icon depends on whether integra.png sits in the startup folder; otherwise the
            // play_favicon resource is used.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                this.Icon = AlbeLix.Properties.Resources.integra;
            }
            else
            {
                this.Icon = AlbeLix.Properties.Resources.play_favicon;
            }

            #endregion
        }
        #endregion

        #region Metodos padroes
        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a child control has focus.
        /// </summary>
        private void FrmEnviarXmlContador_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void CarregaMeses() 
        {
            cbbMesAno.Items.Clear();
            // Counts down from 2 to 0 so the oldest month comes first: if the current month is
            // March, the items are January, February and March. MMMM gives the month name in the
            // current culture.
            for (int i = 2; i >= 0; i--)
            {
                cbbMesAno.Items.Add(DateTime.Now.AddMonths(-i).ToString("MMMM/yyyy"));
            }
        }

        #endregion

        #region Eventos

        private void FrmEnviarXmlContador_Load(object sender, EventArgs e)
        {
            CarregaMeses();
            // Prefills the recipient from the first row of the logged company table; the user can
            // still edit it before sending.
            txtEmailContador.Text = FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailContador"].ToString();
        }

        /// <summary>
        /// Each check runs in order and only the first failing one shows its message, so nothing is
        /// zipped or sent until all pass.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            //Validações 
            if (String.IsNullOrEmpty(cbbMesAno.Text))
            {
                MessageBox.Show("Por favor, informe o mês!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbMesAno.Focus();
            }
            else if (String.IsNullOrEmpty(txtEmailContador.Text))
            {
                MessageBox.Show("Por favor, informe o e-mail do contador!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtEmailContador.Focus();
            }
            else if (!_objConexaoInternet.Conexao())
            {
                MessageBox.Show("Sem conexão a internet, Verifique!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString()))
            {
                MessageBox.Show("Por favor verifique o e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSenha"].ToString()))
            {
                MessageBox.Show("Por favor verifique a senha do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSmtp"].ToString()))
            {
                MessageBox.Show("Por favor verifique o smtp do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"].ToString()))
            {
                MessageBox.Show("Por favor verifique a porta do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //Compactar os arquivos e enviar para o seu contador  
                ZipFile zip = new ZipFile();

                // Creates the backup folder that will receive the zip; the CNPJ has its dots,
                // slash and hyphen removed, and ConfiguracaoAmbiente "2" maps to homologacao while
                // any other value maps to producao.
                if (!Directory.Exists(Application.StartupPath + "\\BackupXML\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "") + "\\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao")))
                    Directory.CreateDirectory(Application.StartupPath + "\\BackupXML\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "") + "\\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao"));

                // Parses the combo text back into a date, the same culture turning the month name
                // into a number, and builds StartupPath\NFe_XML\<CNPJ
                // digits>\nfe\<environment>\yyyy\MM.
                string pathXMLs = Application.StartupPath + "\\NFe_XML\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "") + "\\nfe\\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao") + "\\" + Convert.ToDateTime(cbbMesAno.Text).ToString("yyyy") + "\\" + Convert.ToDateTime(cbbMesAno.Text).ToString("MM");

                if (Directory.Exists(pathXMLs))
                {
                    // AddDirectory pulls in the folder's files, keeping subfolders, as entries of
                    // the zip.
                    zip.AddDirectory(pathXMLs);
                }
                else 
                {
                    MessageBox.Show("Arquivos XML's não encontrado! Sem NF-e emitida no ambiente de "+ (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2")? "homologação" : "produção") + " para o mês selecionado!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returns before any zip is saved or the worker starts.
                    return;
                } 
                
                // When the folder exists but holds no files, nothing is saved or sent and no
                // message is shown.
                if (zip.EntryFileNames.Count > 0)
                {
                    // Uses MMMM-yyyy instead of the combo's MMMM/yyyy because a slash would be
                    // read as a path separator.
                    fileName = Application.StartupPath + "\\BackupXML\\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "").Replace("-", "") + "\\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao") + "\\"+ Convert.ToDateTime(cbbMesAno.Text).ToString("MMMM-yyyy") +".zip";
                    zip.Save(fileName);
                    // The button stays disabled and the label visible until RunWorkerCompleted
                    // runs.
                    btnEnviar.Enabled = false;
                    lblEnviadoArquivos.Visible = true;

                    // If a send is still running, the zip is saved but no second send starts.
                    if (!threadEnviarXmlContador.IsBusy)
                        threadEnviarXmlContador.RunWorkerAsync();
                }
            }
        }

        private void threadEnviarXmlContador_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (clsConexaoInternet.IsConnectedToInternet())
                {
                    // The recipient is read from the text box when the worker runs, not when the
                    // button was clicked.
                    lstEmails = new List<string> { txtEmailContador.Text };

                    List<string> lstxml = new List<string>();

                    // If the zip is missing, the mail goes out without an attachment and
                    // EmailAnexo is recorded as false.
                    if (File.Exists(fileName))
                    {
                        lstxml.Add(fileName);
                    }

                    //Enviar e-mail para o contador 
                    bool emailEnviado = clsPadrao.EnviarEmail(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSmtp"].ToString(), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"]), FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString(), FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString(), FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSenha"].ToString(), lstEmails, "Escritório de Contabilidade", "Arquivos XMLs "
                        , "Segue em anexo os arquivos XMLs fiscais emitidos.</br></br>Empresa : <b>" + FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString() + "</b></br>CNPJ : <b>"
                        + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString() + "</b>\n\n\n</br></br><a href=\"http://www.softwarehouse.example\"><font size=\"2\" color=\"#FF7900\">www.softwarehouse.example</font></a>", Convert.ToBoolean(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailRequerAutenticacao"]),lstxml);

                    // The sent-mail record is only written when EnviarEmail returns true.
                    if (emailEnviado)
                    {
                        //Salvar status de e-mail enviado no banco 

                        #region emails destinatarios 

                        string emailDestinatarios = String.Empty;
                        // Joins the recipients with " | "; with the single address used here the
                        // result is just that address.
                        foreach (string item in lstEmails)
                        {
                            if (String.IsNullOrEmpty(emailDestinatarios))
                                emailDestinatarios = item;
                            else
                                emailDestinatarios = emailDestinatarios + " | " + item;
                        }
                        #endregion

                        //Gravar dados no banco  
                        emailsEnviadosControl objControle = new emailsEnviadosControl();
                        // The record logs the sender address, the company and user codes from the
                        // first rows of their tables, and 0 for NF-e number and environment.
                        emailsEnviadosInfo objInfo = new emailsEnviadosInfo();
                        objInfo.EmailAnexo = lstxml.Count > 0 ? true : false;
                        objInfo.EmailDataHora = DateTime.Now;
                        objInfo.EmailDescricao = "Arquivos XMLs ";
                        objInfo.EmailDestinatarios = emailDestinatarios;
                        objInfo.EmailEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                        objInfo.EmailNomeDestino = "Escritório de Contabilidade";
                        objInfo.EmailNumeroNFe = 0;
                        objInfo.EmailAmbienteNFe = 0;
                        objInfo.EmailOrigem = FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString();
                        objInfo.EmailUsuarioID = Convert.ToInt32(FrmPrincipal.dtUsuarioLogado.Rows[0]["Codigo"]);
                        objControle.Inserir(objInfo);
                        MessageBox.Show("Email enviado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show("Ocorreu um erro ao enviar o email, tente novamente mais tarde!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Você não está conectado a internet!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception Ex)
            {
                //Exibe o erro técnico para o cliente, assim já evita de acontecer o mesmo problema na janela "Enviar Notificações de E-mail"
                MessageBox.Show("Erro técnico : " + Ex.Message.ToString(), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after DoWork ends, including when its catch block handled an exception, so the
        /// button is always restored.
        /// </summary>
        private void threadEnviarXmlContador_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnEnviar.Enabled = true;
            // Hides the waiting label that the click handler made visible before the worker
            // started.
            lblEnviadoArquivos.Visible = false;
        }
        #endregion

    }
}
