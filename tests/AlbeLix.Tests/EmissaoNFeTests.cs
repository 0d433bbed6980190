/*
 * Drives the NF-e forms end to end: a form is filled and saved as a user would, then the stored
 * row, the authorized XML, the DANFE PDF and the SMTP transcript are checked. Setup and helpers
 * come from EmissaoTestes, so every test starts with company 9006, its client, carrier, items and
 * tax group. Autorizada ties the database row to the file on disk by access key and protocol, and
 * asserts the amounts that follow from the items Preencher adds.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using AlbeLix.NFe;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// NF-e emission through the forms' own save (F7): NFe_GerarXmlV4 / NFe_GerarXml against the SEFAZ stand-in, the
    /// DANFE export and the e-mail to the client.
    /// </summary>
    public class EmissaoNFeTests : EmissaoTestes
    {
        /// <summary>
        /// The authorized NF-e: the protocol stored on the row is the one in the signed procNFe file.
        /// </summary>
        static XmlDocument Autorizada(int numero, string versao)
        {
            // The file path is built from the note's key and its emission year and month, so the
            // row is read first.
            var nota = Nota(numero);
            string protocolo = nota["NFeProtolocoAutorizacao"].ToString(), chave = nota["NFeChaveAcesso"].ToString();
            Assert.False(string.IsNullOrEmpty(protocolo));
            DateTime data = Convert.ToDateTime(nota["NFeDataEmissao"]);
            var xml = new XmlDocument();
            xml.Load(Arquivo("NFe_XML", "nfe", "homologacao", data.ToString("yyyy"), data.ToString("MM"), "autorizadas", chave + "-procNfe.xml"));
            Func<string, XmlNodeList> tag = nome => xml.GetElementsByTagName(nome);
            Assert.Equal(protocolo, tag("nProt")[0].InnerText);
            Assert.Equal("100", tag("cStat")[0].InnerText);
            Assert.Equal("NFe" + chave, tag("infNFe")[0].Attributes["Id"].Value);
            Assert.Equal(versao, xml.DocumentElement.Attributes["versao"].Value);
            Assert.Equal(versao, tag("infNFe")[0].Attributes["versao"].Value);
            Assert.Equal("#NFe" + chave, tag("Reference")[0].Attributes["URI"].Value);
            Assert.NotEmpty(tag("SignatureValue")[0].InnerText);
            Assert.Equal("11444777000161", tag("dest")[0]["CNPJ"].InnerText);
            Assert.Equal("33000167000101", tag("transporta")[0]["CNPJ"].InnerText);
            // Item vICMS values come before the total's vICMS, so Take(2) gets the two items: 2 x
            // 100,00 = 200 x 12% = 24.00 and 3 x 60,00 = 180 x 12% = 21.60, sorted as strings.
            Assert.Equal(new[] { "21.60", "24.00" }, tag("vICMS").Cast<XmlNode>().Take(2).Select(n => n.InnerText).OrderBy(v => v));
            // 200,00 + 180,00 = 380,00.
            Assert.Equal("380.00", tag("vNF")[0].InnerText);
            // One dup per instalment; Preencher sets two.
            Assert.Equal(2, tag("dup").Count);
            return xml;
        }

        [Fact]
        public void NFe40DoFormularioEhAssinadaEAutorizada()
        {
            // false closes the e-mail dialog without sending.
            var mensagens = Salvar(Preencher(new FrmNFe_V4()), false);

            Assert.Contains("Autorizado o uso da NF-e", mensagens);
            XmlDocument xml = Autorizada(NumeroEmitido(), "4.00");
            // One tPag per instalment, each with the "14" payment form chosen in Preencher.
            Assert.Equal(new[] { "14", "14" }, xml.GetElementsByTagName("tPag").Cast<XmlNode>().Select(n => n.InnerText));
            string infCpl = xml.GetElementsByTagName("infCpl")[0].InnerText;
            Assert.Contains("Trib aprox R$:", infCpl);
            Assert.DoesNotContain("Redespacho", infCpl);
        }

        [Fact]
        public void NFe310DoMonitorEhAssinadaEAutorizada()
        {
            var mensagens = Salvar(Preencher(new FrmNFe()), false);

            Assert.Contains("Autorizado o uso da NF-e", mensagens);
            Autorizada(NumeroEmitido(), "3.10");
        }

        [Fact]
        public void NFeSemDestinatarioEhRecusada()
        {
            var form = new FrmNFe_V4();
            // The form is only shown, not filled, so no recipient is set; OK answers any message
            // it raises while loading.
            Dialogos.Responder(form.Show, System.Windows.Forms.DialogResult.OK);

            Assert.Equal(new[] { "Por favor selecione o cliente!" }, Salvar(form, false));
            // The refused save stores no note, so the next number for company 9006 is still 1.
            Assert.Equal(1, new MelviRo.Classes.nfeControl().PesquisarNumero(2, Empresa));
        }

        [Fact]
        public void DanfeEhExportadoEmPdfComOsDadosDaNota()
        {
            var form = Preencher(new FrmNFe_V4());
            Controle<System.Windows.Forms.CheckBox>(form, "chkPreVisualizarDanfe").Checked = true;
            Salvar(form, false);

            var nota = Nota(NumeroEmitido());
            // With the DANFE preview checked, the saved note is expected to carry no authorization
            // protocol.
            Assert.Equal("", nota["NFeProtolocoAutorizacao"].ToString());
            // ISO-8859-1 maps every byte to one character, so the binary PDF reads as text without
            // decoding errors.
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(
                Arquivo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NFe_PDF"), "homologacao", "NFe" + nota["NFeChaveAcesso"] + ".pdf")));
            Assert.StartsWith("%PDF", pdf);
            // Valor2 is one of two equal instalments: 380,00 / 2 = 190,00.
            foreach (string dado in new[] { "NFeNumero: " + NumeroEmitido(), "CLIENTE RIO COMERCIO LTDA", "PRODUTO TESTE UM", "PRODUTO TESTE DOIS",
                "NFeTotalGeral: 380,00", "Valor2: 190,00", "FormaPagamento: " })
                Assert.Contains(dado, pdf);
        }

        [Fact]
        public void EmailLevaXmlEPdfAoCliente()
        {
            // true makes the save's timer press Enviar in the e-mail dialog.
            var mensagens = Salvar(Preencher(new FrmNFe_V4()), true);

            Assert.Contains("E-mail da nota fiscal eletrônica enviado com sucesso !\n\nEmail enviado: cliente@rio.com.br", mensagens);
            // Recebido holds the whole SMTP session, commands and message body together.
            string chave = Nota(NumeroEmitido())["NFeChaveAcesso"].ToString(), mensagem = Smtp.Recebido;
            Assert.Contains("RCPT TO:<cliente@rio.com.br>", mensagem);
            Assert.Contains("filename=" + chave + "-procNfe.xml", mensagem);
            Assert.Contains("filename=NFe" + chave + ".pdf", mensagem);
        }
    }
}
