/*
 * Drives the NF-e monitor forms end to end: each test emits or inserts notes through
 * MonitorTestes, opens a form, calls its private handlers with Dialogos.Chamar and then checks the
 * screen and the NFe table. Work that the forms run on a BackgroundWorker is awaited with Esperar,
 * which pumps messages until the worker is idle. Modal dialogs are run through
 * MonitorTestes.Rodar, with a predicate that tells when the open form may close, and message boxes
 * come back as the texts that Rodar or Dialogos.Responder return. Controls and private fields are
 * reached by name through Controls.Find and reflection, so renaming them in the forms breaks these
 * tests.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlbeLix.NFe;
using AlbeLix.Relatorios;
using MelviRo.Classes;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// The jobs done on authorized NF-e from the monitor and its menus, through the forms' own code, against the
    /// SEFAZ stand-in (and an SMTP listener of the test's own for the accountant's zip).
    /// </summary>
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Preparar runs before and Limpar after
        /// each single test.
        /// </summary>
        public MonitorTests() { MonitorTestes.Preparar(); }
        public void Dispose() { MonitorTestes.Limpar(); }

        /// <summary>
        /// Returns the number of a note that MonitorTestes emits for the fixture's client and
        /// group.
        /// </summary>
        static int Emitir() { return MonitorTestes.Emitir(MonitorTestes.Cliente, MonitorTestes.Grupo, 1); }
        /// <summary>
        /// Reads the note back through nfeControl with 2 and the fixture company; Rows[0] throws
        /// when nothing matches, so a missing note fails the test here.
        /// </summary>
        static DataRow Nota(int numero) { return new nfeControl().PesquisarNFe(numero, 2, MonitorTestes.Empresa).Rows[0]; }
        static string Cancelamento(int numero)
        {
            // Convert.ToString turns a null or DBNull result into an empty string, which is what
            // Assert.Empty expects for a note not yet cancelled.
            return Convert.ToString(MonitorTestes.Sql("SELECT NFeProtocoloCancelamento FROM NFe WHERE NFeEmpresaID = @p0 AND NFeNumero = @p1", MonitorTestes.Empresa, numero));
        }
        /// <summary>
        /// Searches nested containers too and takes the first match; an absent name throws on the
        /// index.
        /// </summary>
        static Control Campo(Control form, string nome) { return form.Controls.Find(nome, true)[0]; }
        /// <summary>
        /// Finds a public or private instance field declared on the runtime type; an unknown name
        /// gives null and then a NullReferenceException.
        /// </summary>
        static object Membro(object alvo, string nome) { return alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(alvo); }

        /// <summary>
        /// Lets the form's worker finish and its completion run on this thread.
        /// </summary>
        static void Esperar(Form tela, string worker)
        {
            var bgw = (BackgroundWorker)Membro(tela, worker);
            // IsBusy only turns false on this thread when the worker's completion is dispatched,
            // so DoEvents is what lets the loop end; after 30 seconds it gives up without failing
            // and leaves a hung worker to the asserts.
            for (DateTime fim = DateTime.Now.AddSeconds(30); bgw.IsBusy && DateTime.Now < fim; )
                Application.DoEvents();
        }

        /// <summary>
        /// Shows FrmAcoesNFe as the monitor does and closes it once the SEFAZ answer is on screen.
        /// </summary>
        static string Acao(int numero, string acao, string motivo = "")
        {
            // The cancellation motive goes straight into the form's field; the other actions pass
            // an empty one.
            var tela = new FrmAcoesNFe(numero, acao) { _motivoCancelamento = motivo };
            MonitorTestes.Rodar(() => tela.ShowDialog(), f => f == tela && Campo(tela, "lblMensagemFechamento").Visible);
            // The label reads as code, " - ", then message, which is what the asserts on "100 - "
            // and "135 - " rely on.
            return Campo(tela, "lblRetornoSefaz").Text;
        }

        /// <summary>
        /// Runs the monitor's search through its Filtrar button and worker, for a client or all (0).
        /// </summary>
        static DataGridView Filtrar(FrmGerenciamentoNFe tela, int clienteID)
        {
            // DestinoID is private, so it is set by reflection before the click, and the handler's
            // query reads it.
            typeof(FrmGerenciamentoNFe).GetField("DestinoID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tela, clienteID);
            Dialogos.Chamar(tela, "btnFiltrar_Click", tela, EventArgs.Empty);
            // The click only starts threadCarregarNfe; the grid is filled when that worker
            // completes.
            Esperar(tela, "threadCarregarNfe");
            return (DataGridView)Campo(tela, "gridNFe");
        }

        [Fact]
        public void Consultar_grava_de_novo_o_protocolo_da_autorizacao()
        {
            int numero = Emitir();
            string protocolo = Nota(numero)["NFeProtolocoAutorizacao"].ToString();
            Assert.NotEmpty(protocolo);
            // Clearing the stored protocol makes the next assert prove that Consultar wrote it
            // back, not that it stayed.
            MonitorTestes.Sql("UPDATE NFe SET NFeProtolocoAutorizacao = NULL WHERE NFeEmpresaID = @p0 AND NFeNumero = @p1", MonitorTestes.Empresa, numero);

            Assert.StartsWith("100 - ", Acao(numero, "Consultar"));
            Assert.Equal(protocolo, Nota(numero)["NFeProtolocoAutorizacao"].ToString());
        }

        [Fact]
        public void Monitor_lista_as_notas_do_periodo_e_do_cliente()
        {
            int numero = Emitir();
            string inserir = "INSERT INTO NFe (NFeNumero, NFeAmbiente, NFeEmpresaID, NFeClienteID, NFeDataEmissao, NFeTotalGeral) VALUES (@p0, 2, @p1, @p2, @p3, 10)";
            // A note of another client, dated now, with total 10 and no authorization protocol.
            MonitorTestes.Sql(inserir, numero + 1, MonitorTestes.Empresa, MonitorTestes.Cliente + 1, DateTime.Now);
            // Dated 40 days back, this note of the fixture client is left out of both searches
            // below.
            MonitorTestes.Sql(inserir, numero + 2, MonitorTestes.Empresa, MonitorTestes.Cliente, DateTime.Today.AddDays(-40));
            var tela = new FrmGerenciamentoNFe();
            tela.Show();

            DataGridView grade = Filtrar(tela, 0);
            // The search for all clients lists the emitted note and numero+1, but not the old
            // numero+2.
            Assert.Equal(2, grade.Rows.Count);
            // numero+1 comes first, and lacking a protocol it shows "Sem Autorização".
            Assert.Equal(new object[] { numero + 1, "Sem Autorização" }, new[] { grade.Rows[0].Cells["NFeNumero"].Value, grade.Rows[0].Cells["Situacao"].Value });
            // 110,00 is the emitted note's 100 plus the inserted 10, written with a comma as
            // decimal separator.
            Assert.Equal("110,00", Campo(tela, "lblTotal").Text);

            // A second search re-binds the grid (under Mono this used to stop half-way) and keeps the buttons right.
            grade = Filtrar(tela, MonitorTestes.Cliente);
            // Only the fixture client's note inside the period remains, now shown as authorized.
            Assert.Equal(new object[] { numero, "Autorizada" }, new[] { Assert.Single(grade.Rows.Cast<DataGridViewRow>()).Cells["NFeNumero"].Value, grade.Rows[0].Cells["Situacao"].Value });
            Assert.True(Campo(tela, "btnConsultarNFe").Enabled && Campo(tela, "btnCancelarNFe").Enabled);
            tela.Close();
        }

        [Fact]
        public void Opcao_que_falha_mostra_o_erro()
        {
            Emitir();
            FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"] = "smtp";   // a port that is not a number
            var tela = new FrmGerenciamentoNFe();
            tela.Show();
            Filtrar(tela, MonitorTestes.Cliente);
            // The address dialog is answered with an address and Enviar; the DANFE viewer is closed.
            var usuario = new Timer { Interval = 100 };
            usuario.Tick += (s, e) =>
            {
                // The open forms are copied first because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Name == "FrmEmail") { Campo(f, "txtOutroEmail").Text = "cliente@monitor.teste"; Dialogos.Chamar(f, "btnEnviar_Click", f, EventArgs.Empty); }
                    else if (f.Name == "FrmVisualizaRelatorios") f.Close();
            };
            usuario.Start();
            // Picking index 2 starts the option whose flow opens FrmEmail and the DANFE viewer;
            // each message box is answered with OK and its text collected.
            var textos = Dialogos.Responder(() => ((ComboBox)Campo(tela, "cbbOpcoes")).SelectedIndex = 2, DialogResult.OK);
            // Disposing stops the timer before the monitor closes, so it does not act on later
            // forms.
            usuario.Dispose();
            tela.Close();
            // With the port not a number the send fails, and the monitor's only message begins
            // with "Erro : ".
            Assert.StartsWith("Erro : ", Assert.Single(textos));
        }

        [Fact]
        public void Cancelar_pelo_monitor_recusa_motivo_curto_cancela_e_a_segunda_vez_a_sefaz_recusa()
        {
            int numero = Emitir();
            var tela = new FrmGerenciamentoNFe();
            tela.Show();
            Filtrar(tela, MonitorTestes.Cliente);
            string motivo = "Erro na nota", retorno = null;
            // Called for each form Rodar sees: it fills and confirms FrmGetMotivo, and says done
            // only when FrmAcoesNFe shows its closing message, saving the SEFAZ answer in retorno.
            Func<Form, bool> responder = f =>
            {
                if (f is FrmGetMotivo)
                {
                    Campo(f, "txtMotivo").Text = motivo;
                    ((Button)Campo(f, "btnConfirmar")).PerformClick();
                }
                bool pronto = f is FrmAcoesNFe && Campo(f, "lblMensagemFechamento").Visible;
                if (pronto) retorno = Campo(f, "lblRetornoSefaz").Text;
                return pronto;
            };

            var textos = MonitorTestes.Rodar(() => Dialogos.Chamar(tela, "btnCancelarNFe_Click", tela, EventArgs.Empty), responder);
            // "Erro na nota" has 12 characters, under 15, so the last message is the refusal and
            // no cancellation protocol is stored.
            Assert.Equal("Motivo do cancelamento deve ter no minimo 15 caracteres!", textos.Last());
            Assert.Empty(Cancelamento(numero));

            // This motive has 26 characters and passes the length check.
            motivo = "Cliente desistiu da compra";
            MonitorTestes.Rodar(() => Dialogos.Chamar(tela, "btnCancelarNFe_Click", tela, EventArgs.Empty), responder);
            // After the dialog the monitor reloads its grid on threadCarregarNfe; without waiting,
            // the row would not yet read "Cancelada".
            Esperar(tela, "threadCarregarNfe");
            Assert.StartsWith("135 - ", retorno);
            string protocolo = Cancelamento(numero);
            Assert.NotEmpty(protocolo);
            Assert.Equal("Cancelada", ((DataGridView)Campo(tela, "gridNFe")).Rows[0].Cells["Situacao"].Value);
            // A cancelled note leaves the cancel button disabled.
            Assert.False(Campo(tela, "btnCancelarNFe").Enabled);
            tela.Close();

            // A second cancellation straight through FrmAcoesNFe is refused with 573, and the
            // stored protocol stays the same.
            Assert.Equal("573 - Rejeicao: Duplicidade de Evento", Acao(numero, "Cancelar", motivo));
            Assert.Equal(protocolo, Cancelamento(numero));
        }

        [Fact]
        public void Carta_de_correcao_e_registrada_com_sequencia_crescente()
        {
            int numero = Emitir();
            // "Curta" is under 15 characters and is refused before sending; the two longer texts
            // are each registered.
            foreach (string correcao in new[] { "Curta", "Endereco do destinatario: numero 1000", "Endereco do destinatario: numero 1001" })
            {
                var tela = new FrmCartaCorrecaoNFe(numero);
                tela.Show();
                Campo(tela, "txtCorrecao").Text = correcao;
                var textos = MonitorTestes.Rodar(() => { Dialogos.Chamar(tela, "btnEnviar_Click", tela, EventArgs.Empty); Esperar(tela, "threadEnviarCCe"); });
                Assert.Contains(correcao == "Curta" ? "A correção deve ter no minimo 15 caracteres!" : "Carta de correção registrada!", textos.Last());
                tela.Close();
            }
            // Only the two accepted letters count, so the last one carries sequence 2 and the last
            // text.
            DataTable cce = new nfeCartaCorrecaoControl().PesquisarUltimaCorrecaoEmitida(numero, 2, MonitorTestes.Empresa);
            Assert.Equal(new object[] { 2, "Endereco do destinatario: numero 1001" }, new[] { Convert.ToInt32(cce.Rows[0]["CCeSequencia"]), cce.Rows[0]["CCeCorrecao"] });
            Assert.NotEmpty(cce.Rows[0]["CCeProtocoloAutorizacao"].ToString());
        }

        [Fact]
        public void Inutilizar_faixa_grava_o_protocolo_nas_notas_da_faixa()
        {
            int numero = NfeTestes.NovoNumero();
            // Only numero+1 of the range numero to numero+2 gets a row in NFe, with no protocol.
            MonitorTestes.Sql("INSERT INTO NFe (NFeNumero, NFeAmbiente, NFeEmpresaID, NFeDataEmissao) VALUES (@p0, 2, @p1, @p2)", numero + 1, MonitorTestes.Empresa, DateTime.Now);
            NfeTestes.NovoNumero();
            NfeTestes.NovoNumero();
            var tela = new FrmInutilizarNFe();
            tela.Show();
            ((NumericUpDown)Campo(tela, "nudNumeroInicial")).Value = numero;
            ((NumericUpDown)Campo(tela, "nudNumeroFinal")).Value = numero + 2;
            Campo(tela, "txtJustificativa").Text = "Numeracao pulada por falha do sistema";
            var textos = MonitorTestes.Rodar(() => { Dialogos.Chamar(tela, "btnInutilizar_Click", tela, EventArgs.Empty); Esperar(tela, "threadInutilizar"); });
            Assert.Contains("102 - Inutilizacao de numero homologado", textos.Last());
            // That single row is the one updated; the other two numbers of the range have no note.
            Assert.Contains("NF-e atualizadas no sistema: 1\nNúmeros sem NF-e no sistema: 2", textos.Last());
            // The disabling protocol is written on that row.
            Assert.NotEmpty(Nota(numero + 1)["NFeProtocoloInutilizacao"].ToString());
        }

        [Fact]
        public void Copiar_cria_nota_nova_com_os_itens_da_original()
        {
            int numero = Emitir();
            var tela = new FrmCopiarNFe();
            tela.Show();
            Campo(tela, "txtNumeroNFe").Text = numero.ToString();
            // destinatarioID is private, so it is set by reflection in place of picking a client.
            typeof(FrmCopiarNFe).GetField("destinatarioID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tela, MonitorTestes.Cliente);
            var textos = MonitorTestes.Rodar(() => Dialogos.Chamar(tela, "btnSalvar_Click", tela, EventArgs.Empty));
            // The copy takes the next number, numero+1.
            Assert.Equal(string.Format("NF-e de número {0} foi copiado para NF-e número {1} com sucesso!", numero, numero + 1), Assert.Single(textos));

            DataRow copia = Nota(numero + 1);
            // The copy keeps the client and the total of 100 and has no authorization protocol
            // yet.
            Assert.Equal(new object[] { MonitorTestes.Cliente, 100m, "" }, new[] { copia["NFeClienteID"], copia["NFeTotalGeral"], copia["NFeProtolocoAutorizacao"].ToString() });
            // In the 44-digit access key the nine characters from index 25 hold the note number.
            Assert.Equal(numero + 1, Convert.ToInt32(copia["NFeChaveAcesso"].ToString().Substring(25, 9)));
            // The single copied item keeps an ICMS value of 18.
            Assert.Equal(18m, Convert.ToDecimal(Assert.Single(new nfeItensControl().PesquisarItens(numero + 1, 2, MonitorTestes.Empresa).Rows.Cast<DataRow>())["NFeItemIcmsValor"]));
        }

        [Fact]
        public void Xmls_do_mes_chegam_ao_contador_num_zip()
        {
            Emitir();
            // Port 0 lets the system choose a free port, which becomes the company's e-mail port
            // so the form's SMTP client connects to Smtp.
            var ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            FrmPrincipal.dtEmpresaLogada.Rows[0]["EmailPorta"] = ((IPEndPoint)ouvinte.LocalEndpoint).Port.ToString();
            // AcceptTcpClient blocks, so the listener runs on a pool thread while the form sends.
            Task<string> mensagem = Task.Run(() => Smtp(ouvinte));

            var tela = new FrmEnviarXmlContador();
            tela.Show();
            ((ComboBox)Campo(tela, "cbbMesAno")).SelectedIndex = 2;
            var textos = MonitorTestes.Rodar(() => { Dialogos.Chamar(tela, "btnEnviar_Click", tela, EventArgs.Empty); Esperar(tela, "threadEnviarXmlContador"); });
            tela.Close();
            ouvinte.Stop();

            Assert.Equal("Email enviado com sucesso!", Assert.Single(textos));
            Assert.True(mensagem.Wait(5000));
            // The display name arrives Q-encoded in UTF-8, as it is written in the header.
            Assert.Contains("To: \"=?utf-8?Q?Escrit=C3=B3rio=20de=20Contabilidade?=\" <contador@monitor.teste>", mensagem.Result);
            Assert.Contains("filename=" + DateTime.Today.ToString("MMMM-yyyy") + ".zip", mensagem.Result);
            // One sent e-mail with attachment is logged for the company.
            Assert.Equal(1, Convert.ToInt32(MonitorTestes.Sql("SELECT COUNT(*) FROM EmailsEnviados WHERE EmailEmpresaID = @p0 AND EmailAnexo = 1", MonitorTestes.Empresa)));
        }

        /// <summary>
        /// A one-message SMTP listener: answers the commands and returns what came after DATA.
        /// </summary>
        static string Smtp(TcpListener ouvinte)
        {
            // Serves one connection only and then returns.
            using (TcpClient cliente = ouvinte.AcceptTcpClient())
            {
                var leitor = new StreamReader(cliente.GetStream(), Encoding.ASCII);
                var escritor = new StreamWriter(cliente.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                var dados = new StringBuilder();
                escritor.WriteLine("220 teste");
                for (string linha; (linha = leitor.ReadLine()) != null; )
                {
                    // Commands are compared upper-cased; anything other than DATA and QUIT, such
                    // as EHLO, MAIL or RCPT, gets 250.
                    string comando = linha.ToUpperInvariant();
                    if (comando == "DATA")
                    {
                        escritor.WriteLine("354 fim com .");
                        while ((linha = leitor.ReadLine()) != ".") dados.AppendLine(linha);
                        escritor.WriteLine("250 ok");
                    }
                    else if (comando == "QUIT") { escritor.WriteLine("221 ok"); break; }
                    else escritor.WriteLine("250 ok");
                }
                // Returns after QUIT or when the client closes; empty when DATA never came.
                return dados.ToString();
            }
        }

        [Fact]
        public void Relatorio_lista_as_notas_do_periodo_e_as_autorizadas()
        {
            int autorizada = Emitir(), cancelada = Emitir();
            // The second note is cancelled, so only the first stays authorized.
            Assert.StartsWith("135 - ", Acao(cancelada, "Cancelar", "Cliente desistiu da compra"));
            var tela = new FrmRelatorioNFeEmitidas();
            tela.Show();
            var grade = (DataGridView)Campo(tela, "gridNFe");

            // With chkSomenteAutorizadas checked the search lists only the authorized note.
            Dialogos.Chamar(tela, "btnPesquisar_Click", tela, EventArgs.Empty);
            Assert.Equal(new object[] { autorizada, "CLIENTE MONITOR" }, new[] { Assert.Single(grade.Rows.Cast<DataGridViewRow>()).Cells["NFeNumero"].Value, grade.Rows[0].Cells["Destinatario"].Value });
            // 100,00 is that one note's total.
            Assert.Equal("100,00", Campo(tela, "lblTotal").Text);

            ((CheckBox)Campo(tela, "chkSomenteAutorizadas")).Checked = false;
            Dialogos.Chamar(tela, "btnPesquisar_Click", tela, EventArgs.Empty);
            // With the filter off both notes are listed, in number order.
            Assert.Equal(new object[] { autorizada, cancelada }, grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NFeNumero"].Value));
            Assert.Equal("2 NF-e EMITIDAS", Campo(tela, "lblResultadosEncontrado").Text);
            tela.Close();
        }
    }
}
