/*
 * Sends an NF-e or its CC-e (carta de correção) by e-mail from a WinForms screen and records each
 * successful send. It reads the logged-in company from the static FrmPrincipal.dtEmpresaLogada,
 * the environment from FrmPrincipal.dtConfiguracao and the user from FrmPrincipal.dtUsuarioLogado,
 * always from row 0, so these must be loaded before the call. The flow is: check the connection
 * and the company's e-mail settings, load the invoice row through nfeControl, and ask for
 * recipients and a message in FrmEmail. It then collects whichever XML and PDF files exist under
 * Application.StartupPath, sends them through clsPadrao.EnviarEmail with an HTML body, and logs
 * the result through emailsEnviadosControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using MelviRo.Classes;

namespace AlbeLix.Classes
{
    public class NFe_Padrao
    {
        /// <summary>
        /// A null dtCartaCorrecaoNFe selects invoice mode; a non-null table selects CC-e mode, in
        /// which only row 0's CCeDataAutorizacao is read. paramSituacaoNFe is used only when the
        /// DANFE is regenerated. Every outcome is reported to the user through a MessageBox and
        /// nothing is returned to the caller.
        /// </summary>
        public void EnviarEmail(int paramNumeroNFe, int paramAmbiente, string paramTituloEmail, string paramSituacaoNFe, 
            bool paramEmitindoNFe, DataTable dtCartaCorrecaoNFe)
        {
            clsConexaoInternet cInternet = new clsConexaoInternet();
            nfeControl cNFeControl = new nfeControl();

            // The checks run in a fixed order and each one returns on failure, so only the first
            // missing item is reported. No database query and no dialog happen until the
            // connection and all four company e-mail columns are present, and a column that
            // converts to an empty string counts as missing.
            if (!cInternet.Conexao())
            {
                MessageBox.Show("Sem conexão a internet, Verifique!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString()))
            {
                MessageBox.Show("Por favor verifique o e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                    if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSenha"].ToString()))
            {
                MessageBox.Show("Por favor verifique a senha do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                        if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSmtp"].ToString()))
            {
                MessageBox.Show("Por favor verifique o smtp do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
                            if (String.IsNullOrEmpty(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"].ToString()))
            {
                MessageBox.Show("Por favor verifique a porta do e-mail no cadastro da empresa!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DataTable dtDadosNFe = new DataTable();

            // The invoice is looked up by number, environment and the company's Codigo. Every
            // later read uses Rows[0], so an empty result throws instead of showing a message.
            dtDadosNFe = cNFeControl.PesquisarNFe_GerarXML(paramNumeroNFe, paramAmbiente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            Movimentacao.FrmEmail frmEmail = new Movimentacao.FrmEmail();

            // A DBNull or empty column gives an empty string through ToString, so 0 stands for no
            // ID. For example, an invoice issued to a client has an empty NFeFornecedorID, which
            // yields _fornecedorID = 0.
            frmEmail._clienteID = !String.IsNullOrEmpty(dtDadosNFe.Rows[0]["NFeClienteID"].ToString()) ? Convert.ToInt32(dtDadosNFe.Rows[0]["NFeClienteID"]) : 0;
            frmEmail._fornecedorID = !String.IsNullOrEmpty(dtDadosNFe.Rows[0]["NFeFornecedorID"].ToString()) ? Convert.ToInt32(dtDadosNFe.Rows[0]["NFeFornecedorID"]) : 0;
            frmEmail.Text = "Informe o e-mail para envio do arquivo xml e pdf da NF-e";
            // ShowDialog blocks until the form closes. The form's fields _executouOperacao,
            // lstEmails and _mensagem are still read after Dispose, because they are plain managed
            // fields.
            frmEmail.ShowDialog();
            frmEmail.Dispose();

            // When the dialog is closed without confirming, the method ends with no message and
            // nothing is sent.
            if (frmEmail._executouOperacao)
            {
                List<string> _lstAnexos = new List<string>();

                if (dtCartaCorrecaoNFe == null)
                {
                    // Outside the emission flow, the DANFE PDF is generated here first, so that
                    // the PDF file checked below can be attached.
                    if (paramEmitindoNFe == false)
                    {
                        NFe_GerarDanfe GerarDanfe = new NFe_GerarDanfe();
                        GerarDanfe.GerarDanfe(Convert.ToInt32(dtDadosNFe.Rows[0]["NFeNumero"]), Convert.ToInt32(dtDadosNFe.Rows[0]["NFeAmbiente"]), true,
                            paramSituacaoNFe);
                    }

                    //carregar a localizacao do pdf da nfe
                    string pathPDF = Application.StartupPath + @"\NFe_PDF\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "")
                        .Replace("-", "") + @"\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao");

                    // pathPDF is StartupPath\NFe_PDF\<CNPJ digits>\<environment>. The CNPJ has its
                    // punctuation stripped, for example 12.345.678/0001-90 becomes 12345678000190.
                    // The environment folder comes from ConfiguracaoAmbiente, where "2" gives
                    // homologacao and any other value gives producao; paramAmbiente is not used
                    // here. The folder is created if absent, although only file existence is used
                    // afterwards.
                    if (!Directory.Exists(pathPDF))
                        Directory.CreateDirectory(pathPDF);

                    //carregar a localizacao do xml de autorizacao da nfe
                    string pathXml = Application.StartupPath + @"\NFe_XML\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "")
                        .Replace("-", "") + @"\nfe\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao")
                        + @"\" + Convert.ToDateTime(dtDadosNFe.Rows[0]["NFeDataEmissao"]).ToString("yyyy") + @"\" + Convert.ToDateTime(dtDadosNFe.Rows[0]["NFeDataEmissao"]).ToString("MM")
                        + @"\autorizadas\" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + "-procNfe.xml";

                    // The authorized XML path is
                    // NFe_XML\<CNPJ>\nfe\<environment>\<yyyy>\<MM>\autorizadas\<access
                    // key>-procNfe.xml. Year and month come from NFeDataEmissao, so an invoice
                    // issued in March sits under the 03 folder. A missing file is skipped
                    // silently, so the e-mail can go out with fewer attachments or with none.
                    if (File.Exists(pathXml))
                    {
                        _lstAnexos.Add(pathXml);
                    }

                    // The DANFE PDF is expected in pathPDF as NFe<access key>.pdf.
                    if (File.Exists(pathPDF + @"\NFe" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf"))
                    {
                        _lstAnexos.Add(pathPDF + @"\NFe" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf");
                    }

                    //carregar a localizacao do cancelamento da arquivo xml de autorizacao
                    string pathXmlNfeCanceladaAutorizacao = Application.StartupPath + @"\NFe_XML\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").Replace("/", "")
                        .Replace("-", "") + @"\nfe\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao")
                        + @"\" + Convert.ToDateTime(dtDadosNFe.Rows[0]["NFeDataEmissao"]).ToString("yyyy") + @"\" + Convert.ToDateTime(dtDadosNFe.Rows[0]["NFeDataEmissao"]).ToString("MM")
                        + @"\canceladas\" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + "_110111-procEventoNFe.xml";

                    // The cancellation event XML is stored under canceladas in the emission
                    // month's folder. When it exists, a cancelled invoice is sent with both its
                    // authorization XML and its cancellation XML.
                    if (File.Exists(pathXmlNfeCanceladaAutorizacao))
                    {
                        _lstAnexos.Add(pathXmlNfeCanceladaAutorizacao);
                    }
                }
                else
                {
                    //carregar a localizacao do xml da cc-e autorizada
                    string pathXmlCCeAutorizacao = Application.StartupPath + @"\NFe_XML\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "")
                        .Replace("/", "").Replace("-", "") + @"\nfe\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao")
                        + @"\" + Convert.ToDateTime(dtCartaCorrecaoNFe.Rows[0]["CCeDataAutorizacao"]).ToString("yyyy") + @"\"
                        + Convert.ToDateTime(dtCartaCorrecaoNFe.Rows[0]["CCeDataAutorizacao"]).ToString("MM") + @"\cc_e\" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + "_110110-procEventoNFe.xml";

                    //carregar a localizacao do pdf da cc-e
                    string pathPDF_CCe = Application.StartupPath + @"\CCe_PDF\" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString().Replace(".", "").
                        Replace("/", "").Replace("-", "") + @"\" + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "homologacao" : "producao");

                    // In CC-e mode, the XML folder uses the year and month of CCeDataAutorizacao
                    // rather than the invoice's emission date. The PDF is named CCe<access
                    // key>.pdf under CCe_PDF. Neither the DANFE nor the invoice XML is attached in
                    // this branch.
                    pathPDF_CCe = pathPDF_CCe + @"\CCe" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + ".pdf";

                    if (File.Exists(pathXmlCCeAutorizacao))
                    {
                        _lstAnexos.Add(pathXmlCCeAutorizacao);
                    }

                    if (File.Exists(pathPDF_CCe))
                    {
                        _lstAnexos.Add(pathPDF_CCe);
                    }
                }

                // The arguments are, in order: SMTP host, port, sender address, display name (the
                // company's RazaoSocial), password, recipients and recipient name, then subject,
                // body, the authentication flag and the attachments. The recipient name joins the
                // client and supplier names, so normally one of them is empty. The body is the
                // user's message followed by a company header table, the address, a fixed notice,
                // the access key and the total. The total is formatted with "N2" in the current
                // culture, so 1234.5 shows as "1.234,50" under pt-BR.
                bool executouOperacao = clsPadrao.EnviarEmail(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSmtp"].ToString(), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"]),
                    FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString(), FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString(),
                    FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailSenha"].ToString(), frmEmail.lstEmails,
                    dtDadosNFe.Rows[0]["ClienteNomeRazaoSocial"].ToString() + dtDadosNFe.Rows[0]["FornecedorNomeRazaoSocial"].ToString(),
                    paramTituloEmail,
                    frmEmail._mensagem +
                    "<table><tr><td>Emitente: </td><td><b>" + FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString() + "</b></td></tr>" +
                    "<tr><td>CNPJ: </td><td><b>" + FrmPrincipal.dtEmpresaLogada.Rows[0]["CNPJ"].ToString() + "</b></td></tr>" +
                    "<tr><td>IE: </td><td><b>" + FrmPrincipal.dtEmpresaLogada.Rows[0]["InscricaoEstadual"].ToString() + "</b></td></tr></table></br>" +
                    "<span>" + FrmPrincipal.dtEmpresaLogada.Rows[0]["Endereco"].ToString() + ", " + FrmPrincipal.dtEmpresaLogada.Rows[0]["Numero"].ToString() +
                    " - " + FrmPrincipal.dtEmpresaLogada.Rows[0]["Bairro"].ToString() + "</br>" +
                    FrmPrincipal.dtEmpresaLogada.Rows[0]["Cep"].ToString() + " - " + FrmPrincipal.dtEmpresaLogada.Rows[0]["NomeCidade"].ToString() + "/" + FrmPrincipal.dtEmpresaLogada.Rows[0]["SiglaEstado"].ToString()
                    + "</span></br></br><b>ENVIO DE NF-e EMITIDA</b></br>"
                    + "<p style=\"font-size:12px; text-align:justify;\">" +
                    "Prezado cliente,\n" +
                    "A " + FrmPrincipal.dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString() + " emite todas as suas Notas Fiscais em meio Eletrônico, de acordo com a legislação vigente para a NF-e nacional. Esta mensagem refere-se ao envio obrigatório da NF-e emitida para:\n" +
                    "Razão Social:   " + dtDadosNFe.Rows[0]["ClienteNomeRazaoSocial"].ToString() + dtDadosNFe.Rows[0]["FornecedorNomeRazaoSocial"].ToString() + "\n" +
                    "CNPJ / CPF:    " + dtDadosNFe.Rows[0]["ClienteCPFCNPJ"].ToString() + dtDadosNFe.Rows[0]["FornecedorCPFCNPJ"].ToString() + "\n" +
                    "e-Mail:            " + FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString() + "</p>" +
                    "</br><b>IMPORTANTE:</b></br>" +
                    "<p style=\"font-size:12px; text-align:justify;\">Segue em anexo o arquivo XML da nota fiscal eletrônica EMITIDA em seu nome.</br>Todas as Notas Fiscais recebem autorização da SEFAZ do Estado do" +
                    " Emitente. Para imprimir e verificar a autorização emitida para a nota acima mencionada, acesse o Portal de consulta no endereço https://nfe.fazenda.sp.gov.br/ConsultaNFe/consulta/publica/ConsultarNFe.aspx. No campo “Chave de acesso”, inclua " +
                    "a numeração da chave de acesso abaixo e complete a consulta com as informações solicitadas pelo Portal.</p></br></br>Chave de acesso: <b>" + dtDadosNFe.Rows[0]["NFeChaveAcesso"].ToString() + "</b></br>Total da Nota: <b>" + Convert.ToDecimal(dtDadosNFe.Rows[0]["NFeTotalGeral"]).ToString("N2") + "</b></br>" +
                    "<a href=\"http://www.nfe-vendor.example\"><font size=\"2\" color=\"#FF7900\">www.nfe-vendor.example</font></a>",
                    Convert.ToBoolean(FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailRequerAutenticacao"]),
                    _lstAnexos);

                // A false result only shows a failure message, and no log record is written.
                if (executouOperacao)
                {
                    string emaisConcatenados = String.Empty;
                    foreach (string email in frmEmail.lstEmails)
                    {
                        if (String.IsNullOrEmpty(emaisConcatenados))
                            emaisConcatenados = email;
                        else
                            emaisConcatenados += " | " + email; //separador | para permitir o / em emails
                    }

                    emailsEnviadosControl cEmailsEnviados = new emailsEnviadosControl();
                    emailsEnviadosInfo iEmailsEnviados = new emailsEnviadosInfo();

                    // EmailAnexo is true when at least one file was found and attached.
                    iEmailsEnviados.EmailAnexo = _lstAnexos.Count > 0 ? true : false;
                    iEmailsEnviados.EmailDataHora = DateTime.Now;
                    // Only the user's typed message is stored, not the generated HTML body.
                    iEmailsEnviados.EmailDescricao = frmEmail._mensagem;
                    iEmailsEnviados.EmailDestinatarios = emaisConcatenados;
                    iEmailsEnviados.EmailEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    iEmailsEnviados.EmailNomeDestino = dtDadosNFe.Rows[0]["ClienteNomeRazaoSocial"].ToString() + dtDadosNFe.Rows[0]["FornecedorNomeRazaoSocial"].ToString();
                    // The record uses the caller's number and environment parameters rather than
                    // the values read back from dtDadosNFe.
                    iEmailsEnviados.EmailNumeroNFe = paramNumeroNFe;
                    iEmailsEnviados.EmailAmbienteNFe = paramAmbiente;
                    iEmailsEnviados.EmailOrigem = FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString();
                    // The user ID comes from row 0 of FrmPrincipal.dtUsuarioLogado, so that table
                    // must already be loaded.
                    iEmailsEnviados.EmailUsuarioID = Convert.ToInt32(FrmPrincipal.dtUsuarioLogado.Rows[0]["Codigo"]);

                    // The log record is inserted only after a successful send, and before the
                    // confirmation message is shown.
                    cEmailsEnviados.Inserir(iEmailsEnviados);

                    // The same null test on dtCartaCorrecaoNFe that chose the attachments also
                    // picks the wording, so the message names either the invoice or the correction
                    // letter. The joined recipient list is shown to the user.
                    MessageBox.Show("E-mail da " + (dtCartaCorrecaoNFe == null ? "nota fiscal eletrônica" : "carta de correção") + " enviado com sucesso !\n\nEmail enviado: " + emaisConcatenados, "Informação do sistema",
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // On failure, the user sees only that the e-mail was not sent.
                    MessageBox.Show("E-mail da " + (dtCartaCorrecaoNFe == null ? "nota fiscal eletrônica" : "carta de correção") + " não foi enviado!", "Informação do sistema",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
