using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace MelviRo.Classes
{
    /// <summary>
    /// Funções de uso comum das telas: Enter como Tab, validação do GTIN e envio de e-mail.
    /// </summary>
    public class clsPadrao
    {
        #region Funções da Application

        /// <summary>
        /// Faz o Enter agir como Tab: leva o foco ao próximo controle da tela ativa.
        /// </summary>
        /// <param name="e">Evento de tecla que chamou a função</param>
        public static void Tabfunction(KeyEventArgs e)
        {
            Form tela = Form.ActiveForm;
            if (tela != null && tela.ActiveMdiChild != null)
                tela = tela.ActiveMdiChild;
            if (tela != null)
                tela.SelectNextControl(tela.ActiveControl, true, true, true, true);
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Valida o dígito verificador de um GTIN-8, 12, 13 ou 14
        /// </summary>
        /// <param name="paramCodigo">Código de barras</param>
        /// <returns>True quando o código é válido</returns>
        public static bool ValidaCodigoGTIN(string paramCodigo)
        {
            if (string.IsNullOrEmpty(paramCodigo) || !(paramCodigo.Length == 8 || paramCodigo.Length == 12 || paramCodigo.Length == 13 || paramCodigo.Length == 14))
                return false;
            foreach (char digito in paramCodigo)
                if (!char.IsDigit(digito)) return false;

            // Da direita para a esquerda, sem o dígito verificador, os pesos são 3, 1, 3, 1...
            int soma = 0;
            for (int i = paramCodigo.Length - 2, peso = 3; i >= 0; i--, peso = 4 - peso)
                soma += (paramCodigo[i] - '0') * peso;

            return (10 - soma % 10) % 10 == paramCodigo[paramCodigo.Length - 1] - '0';
        }

        /// <summary>
        /// Envia um e-mail em HTML pelo servidor SMTP da empresa, com os arquivos anexos informados
        /// </summary>
        /// <returns>True quando o e-mail foi enviado</returns>
        public static bool EnviarEmail(string paramSmtp, int paramPorta, string paramEmailRemetente, string paramNomeRemetente, string paramSenha,
            List<string> paramDestinatarios, string paramNomeDestinatario, string paramAssunto, string paramMensagem, bool paramRequerAutenticacao, List<string> paramAnexos)
        {
            try
            {
                using (MailMessage mensagem = new MailMessage())
                using (SmtpClient cliente = new SmtpClient(paramSmtp, paramPorta))
                {
                    mensagem.From = new MailAddress(paramEmailRemetente, paramNomeRemetente);
                    foreach (string destinatario in paramDestinatarios)
                        mensagem.To.Add(new MailAddress(destinatario, paramNomeDestinatario));
                    mensagem.Subject = paramAssunto;
                    mensagem.Body = paramMensagem;
                    mensagem.IsBodyHtml = true;
                    if (paramAnexos != null)
                        foreach (string anexo in paramAnexos)
                            mensagem.Attachments.Add(new Attachment(anexo));

                    // Servidores com autenticação recebem o usuário e a senha da empresa em conexão segura.
                    if (paramRequerAutenticacao)
                    {
                        cliente.EnableSsl = true;
                        cliente.Credentials = new NetworkCredential(paramEmailRemetente, paramSenha);
                    }
                    cliente.Send(mensagem);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
