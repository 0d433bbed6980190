/*
 * Builds, in the database and in the program's static session, everything the NF-e forms need,
 * then lets tests fill a form, save it and read back the results. The constructor first clears
 * company 9006, then inserts the company pointing at the local SMTP listener, its configuration,
 * client, carrier, price table, tax group and two priced items. It finally sets the session fields
 * on FrmPrincipal that the forms read. Preencher and Salvar drive the forms through reflection,
 * calling their private handlers by name while timers answer the dialogs. SmtpTeste accepts the
 * e-mail the forms send and records it for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlbeLix.Movimentacao;
using AlbeLix.Util;
using MelviRo.Classes;
using MySql.Data.MySqlClient;

namespace AlbeLix.Tests
{
    /// <summary>
    /// What the NF-e forms need, made as a user makes it in the registry screens: company 9006 in São Paulo with the
    /// test certificate, homologation, and its SMTP on a small listener of the test; a client in Rio de Janeiro with an
    /// e-mail; two items priced in a table; a tax group for CFOP 6102 assigned to RJ. Also fills the forms and saves
    /// them with their dialogs answered.
    /// </summary>
    public class EmissaoTestes : IDisposable
    {
        public const int Empresa = 9006;
        /// <summary>
        /// Filled from the inserted rows' auto-increment IDs; Preencher puts them into the form.
        /// </summary>
        public int Cliente, Transportadora;
        /// <summary>
        /// One listener per test instance; its port is written into the company row, so it has to
        /// exist before the constructor runs.
        /// </summary>
        public readonly SmtpTeste Smtp = new SmtpTeste();

        public EmissaoTestes()
        {
            // Clears rows left by an earlier run before inserting, since the same company code is
            // reused.
            Limpar();
            Sql("INSERT INTO Empresas (Codigo, RazaoSocial, NomeFantasia, Endereco, Numero, Bairro, Cep, Cidade, CNPJ, InscricaoEstadual, EmailDescricao, EmailSenha, " +
                "EmailSmtp, EmailPorta, EmailRequerAutenticacao, RegimeTributacao, CertificadoDigital) VALUES (@p0, 'EMPRESA TESTE LTDA', 'EMPRESA TESTE', 'RUA DAS FLORES', " +
                "'100', 'CENTRO', '01001000', 3550308, '11.222.333/0001-81', '110042490114', 'nfe@empresateste.com.br', 'senha', '127.0.0.1', @p1, 0, '2 - Tributação normal', @p2)",
                Empresa, Smtp.Porta.ToString(), NfeTestes.Certificado.SerialNumber);
            Sql("INSERT INTO Configuracoes (ConfiguracaoEmpresaID, ConfiguracaoAmbiente, ConfiguracaoNumeracaoInicialHomologacao, ConfiguracaoNumeracaoInicialProducao, " +
                "ConfiguracaoMensagemFixa, ConfiguracaoGerarSTNaoGerarIcms, ConfiguracaoCodigoFornecedorXmlDanfe, ConfiguracaoBuscaItemPor) VALUES (@p0, 2, 1, 1, '', 0, 0, 0)", Empresa);
            // LastInsertedId is a long; the client ID fits an int.
            Cliente = (int)Sql("INSERT INTO Clientes (ClienteEmpresaID, ClienteNomeRazaoSocial, ClienteEndereco, ClienteNumero, ClienteBairro, ClienteCep, ClienteCidadeID, " +
                "ClienteCPFCNPJ, ClienteRGIE, ClienteSituacao, ClienteTipoContribuinteIcms, ClienteConsumidorFinal) VALUES (@p0, 'CLIENTE RIO COMERCIO LTDA', " +
                "'AVENIDA RIO BRANCO', '200', 'CENTRO', '20040002', 3304557, '11.444.777/0001-61', '81281299', 1, 1, 0)", Empresa);
            // This address is what the e-mail dialog lists and where the message is sent.
            Sql("INSERT INTO Emails (ClienteID, EmailDescricao) VALUES (@p0, 'cliente@rio.com.br')", Cliente);
            Transportadora = (int)Sql("INSERT INTO Transportadoras (TransportadoraEmpresaID, TransportadoraNomeRazaoSocial, TransportadoraCPFCNPJ, TransportadoraRGIE, " +
                "TransportadoraCidadeID, TransportadoraEndereco, TransportadoraPlaca, TransportadoraSituacao) VALUES (@p0, 'TRANSPORTES TESTE LTDA', '33.000.167/0001-01', " +
                "'110042490114', 3550308, 'RUA DO PORTO 1', '', 1)", Empresa);
            // The price table's ID links both item prices below.
            long tabela = Sql("INSERT INTO TabelasPrecos (TabelaDescricao, TabelaSituacao, TabelaEmpresaID) VALUES ('VAREJO', 1, @p0)", Empresa);
            var grupos = new tributacao_GrupoImpostoControl();
            grupos.Inserir(new tributacao_GrupoImpostoInfo
            {
                Tributo_Descricao = "VENDA INTERESTADUAL", Tributo_RegimeTributacao = 2, Tributo_Tipo = 1, Tributo_IcmsOrIssqn = 1, Tributo_CFOP = "6102",
                Tributo_EmpresaID = Empresa, Tributo_GerarFinanceiro = true, Tributo_IcmsCst = "00", Tributo_IcmsPercentualBaseCalculo = 100, Tributo_IcmsPercentual = 12,
                Tributo_IpiCst = "53", Tributo_IpiCodigoEnquadramento = "999", Tributo_PisCst = "01", Tributo_PisTipoBaseCalculo = 1, Tributo_PisPercentualBaseCalculo = 100,
                Tributo_PisPercentual = 1.65m, Tributo_CofinsCst = "01", Tributo_CofinsTipoBaseCalculo = 1, Tributo_CofinsPercentualBaseCalculo = 100, Tributo_CofinsPercentual = 7.6m
            });
            // The group ID is read back by company, regime 2 and CFOP 6102, matching the group
            // just inserted.
            object grupo = grupos.PesquisarPrimeiraGrupoImposto(Empresa, 2, "6102").Rows[0]["Tributo_ID"];
            // Prices 100 and 60 are the unit values behind the 2 x 100,00 and 3 x 60,00 lines that
            // Preencher adds.
            foreach (var item in new[] { Tuple.Create(1, "PRODUTO TESTE UM", "84713012", 100m), Tuple.Create(2, "PRODUTO TESTE DOIS", "39269090", 60m) })
            {
                Sql("INSERT INTO Itens (ItemEmpresaID, ItemID, ItemDescricao, ItemCodigoBarras, ItemNCM, ItemTipo, ItemSituacao) VALUES (@p0, @p1, @p2, '', @p3, 1, 1)",
                    Empresa, item.Item1, item.Item2, item.Item3);
                Sql("INSERT INTO ItensPrecosVendas (PrecoEmpresaID, PrecoItemID, PrecoTabelaID, PrecoPercentualLucro, PrecoVenda) VALUES (@p0, @p1, @p2, 100, @p3)",
                    Empresa, item.Item1, tabela, item.Item4);
                // Positional insert: company, item, state 33, two zeros and the group, in the
                // table's column order.
                Sql("INSERT INTO Tributacao_AtribuicaoImpostos VALUES (@p0, @p1, 33, 0, 0, @p2)", Empresa, item.Item1, grupo);
            }

            // The session as FrmPrincipal leaves it after the company is picked; every NF-e gets a number the SEFAZ
            // stand-in has not seen.
            FrmPrincipal.dtEmpresaLogada = new empresasControl().PesquisarEmpresaPorCodigo(Empresa);
            FrmPrincipal.dtUsuarioLogado = new DataTable();
            FrmPrincipal.dtUsuarioLogado.Columns.Add("Codigo");
            FrmPrincipal.dtUsuarioLogado.Rows.Add(1);
            FrmPrincipal.CarregarConfiguracaoSistema();
            // The form numbers notes from this field, so each test instance starts from a fresh
            // number.
            FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"] = NfeTestes.NovoNumero();
        }

        public void Dispose()
        {
            // Clears the data before stopping the listener.
            Limpar();
            Smtp.Dispose();
        }

        public static long Sql(string sql, params object[] valores)
        {
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["AlbeLixConnection"].ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cmd.ExecuteNonQuery();
                return cmd.LastInsertedId;
            }
        }

        /// <summary>
        /// Deletes every row for company 9006 in the tables the setup and the saved notes fill.
        /// </summary>
        static void Limpar()
        {
            // Emails has no company column, so its rows are found through the client and deleted
            // before the clients are.
            Sql("DELETE FROM Emails WHERE ClienteID IN (SELECT ClienteID FROM Clientes WHERE ClienteEmpresaID = @p0)", Empresa);
            foreach (string tabela in new[] { "Empresas WHERE Codigo", "Configuracoes WHERE ConfiguracaoEmpresaID", "Clientes WHERE ClienteEmpresaID",
                "TabelasPrecos WHERE TabelaEmpresaID", "Transportadoras WHERE TransportadoraEmpresaID", "ItensPrecosVendas WHERE PrecoEmpresaID", "Itens WHERE ItemEmpresaID", "Tributacao_GrupoImposto WHERE Tributo_EmpresaID",
                "Tributacao_AtribuicaoImpostos WHERE Tributacao_EmpresaID", "NFe WHERE NFeEmpresaID", "NFeItens WHERE NFeItemEmpresaID", "NFeFatura WHERE FaturaEmpresaID",
                "NFeFinalidadeEmissao WHERE FinalidadeEmpresaID", "EmailsEnviados WHERE EmailEmpresaID" })
                Sql("DELETE FROM " + tabela + " = @p0", Empresa);
        }

        public static T Controle<T>(Form form, string nome) where T : Control
        {
            // Searches child controls at any depth; a missing name fails with an index error on
            // the empty result.
            return (T)form.Controls.Find(nome, true)[0];
        }

        public static void Evento(Form form, string metodo)
        {
            // Calls the handler by name with the form as sender, as a click or leave would.
            Dialogos.Chamar(form, metodo, form, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the form and fills it as the user does: recipient, carrier, CFOP 6102, two items (2 x 100,00 and 3 x
        /// 60,00; a third one added by mistake is removed with the remove button from the grid sorted by quantity) and two
        /// instalments (in 4.00 as "14 - Duplicata Mercantil").
        /// </summary>
        public Form Preencher(Form form)
        {
            // OK answers any message box the form raises while loading.
            Dialogos.Responder(form.Show, DialogResult.OK);
            // The private ID field is set first, then the loader that reads it is called.
            form.GetType().GetField("_destinatarioID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Cliente);
            Dialogos.Chamar(form, "CarregarDadosDestinatarios");
            form.GetType().GetField("_transportadoraID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Transportadora);
            Dialogos.Chamar(form, "CarregarDadosTransportadoraRedespacho");
            Controle<TextBox>(form, "txtCFOP1").Text = "6102";
            Evento(form, "txtCFOP1_Leave");
            // The third entry repeats item 1 with quantity 5, the line removed below.
            foreach (var item in new[] { Tuple.Create("1", "2,0000"), Tuple.Create("2", "3,0000"), Tuple.Create("1", "5,0000") })
            {
                Controle<TextBox>(form, "txtItemCodigoOrCodigoBarras").Text = item.Item1;
                Evento(form, "txtItemCodigoOrCodigoBarras_Leave");
                Controle<TextBox>(form, "txtItemQuantidade").Text = item.Item2;
                Evento(form, "txtItemQuantidade_Leave");
                Evento(form, "btnItemAdicionar_Click");
            }
            var itens = Controle<DataGridView>(form, "gridItens");
            // Sorting by quantity descending puts the quantity-5 line in row 0.
            itens.Sort(itens.Columns["NFeItemQuantidade"], System.ComponentModel.ListSortDirection.Descending);
            Xunit.Assert.True(Controle<Button>(form, "btnItemExcluir").Enabled);
            // The current cell marks the row to remove; the first visible cell is used because
            // hidden columns cannot take focus.
            itens.CurrentCell = itens.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Yes confirms the removal prompt.
            Dialogos.Responder(() => Evento(form, "btnItemExcluir_Click"), DialogResult.Yes);
            Xunit.Assert.Equal(2, itens.Rows.Count);
            // Only the 4.00 form has this combo box.
            if (form.Controls.Find("cbbFormaPagamento", true).Length > 0)
                Controle<ComboBox>(form, "cbbFormaPagamento").SelectedItem = "14 - Duplicata Mercantil";
            Controle<NumericUpDown>(form, "nudQuantidadeParcelas").Value = 2;
            return form;
        }

        /// <summary>
        /// F7: answers every message box, closes the DANFE viewer and, in the e-mail dialog, sends to the addresses it
        /// lists or closes it; returns the messages shown.
        /// </summary>
        public static List<string> Salvar(Form form, bool enviarEmail)
        {
            // Runs alongside the 100 ms timer inside Dialogos.Responder; this one handles the
            // report viewer and the e-mail dialog, which are not message boxes.
            var timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form aberto in Application.OpenForms.Cast<Form>().ToList())
                    if (aberto is FrmVisualizaRelatorios || (aberto is FrmEmail && !enviarEmail)) aberto.Close();
                    else if (aberto is FrmEmail && aberto.Visible) Evento(aberto, "btnEnviar_Click");
            };
            timer.Start();
            // The form is closed even when the save throws, so its windows do not stay open for
            // the next test.
            try { return Dialogos.Responder(() => Evento(form, "btnSalvarNFe_Click"), DialogResult.OK); }
            finally { timer.Dispose(); form.Close(); }
        }

        public static DataRow Nota(int numero)
        {
            // Rows[0] throws when no note with that number exists in environment 2 for the
            // company.
            return new nfeControl().PesquisarNFe(numero, 2, Empresa).Rows[0];
        }

        public static int NumeroEmitido()
        {
            // Reads the number the configuration holds, which these tests treat as the emitted
            // note's number.
            return Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"]);
        }

        public static string Arquivo(string pasta, params string[] partes)
        {
            // Files are kept under the folder, then the company CNPJ, then the given parts.
            return Path.Combine(new[] { pasta, NfeTestes.Cnpj }.Concat(partes).ToArray());
        }
    }

    /// <summary>
    /// A small SMTP server on a free local port that keeps every command and message line it receives.
    /// </summary>
    public sealed class SmtpTeste : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Porta is read after Start.
        /// </summary>
        readonly TcpListener escuta = new TcpListener(IPAddress.Loopback, 0);
        readonly StringBuilder recebido = new StringBuilder();
        public int Porta { get { return ((IPEndPoint)escuta.LocalEndpoint).Port; } }
        /// <summary>
        /// The lock matches the listener thread, which appends while a test may be reading.
        /// </summary>
        public string Recebido { get { lock (recebido) return recebido.ToString(); } }

        public SmtpTeste()
        {
            escuta.Start();
            // A background thread does not keep the test process alive.
            new Thread(Atender) { IsBackground = true }.Start();
        }

        void Atender()
        {
            try
            {
                // Serves one connection at a time and then waits for the next.
                while (true)
                    using (TcpClient cliente = escuta.AcceptTcpClient())
                    {
                        var leitor = new StreamReader(cliente.GetStream());
                        var escritor = new StreamWriter(cliente.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                        escritor.WriteLine("220 teste");
                        bool dados = false;
                        // Every line is recorded, message body included; in DATA mode lines are
                        // not answered until the lone "." that ends the message.
                        for (string linha; (linha = leitor.ReadLine()) != null;)
                        {
                            lock (recebido) recebido.AppendLine(linha);
                            if (dados && linha == ".") { dados = false; escritor.WriteLine("250 ok"); }
                            else if (dados) continue;
                            else if (linha.StartsWith("DATA")) { dados = true; escritor.WriteLine("354 ok"); }
                            else if (linha.StartsWith("QUIT")) { escritor.WriteLine("221 ok"); break; }
                            else escritor.WriteLine("250 ok");
                        }
                    }
            }
            catch (Exception) { }
        }

        public void Dispose() { escuta.Stop(); }
    }
}
