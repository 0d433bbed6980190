/*
 * Drives program start-up through the forms' own handlers instead of a user. FrmLogin's click
 * handler is called directly, and a timer picks the company in FrmGerenciamentoEmpresas once its
 * grid has rows. FrmGerenciamentoEmpresas.VerificaDataExpiracao is checked twice: once with no
 * stored date, and once with an expired date and the authentication form answered. The IBPT import
 * worker is also run on a generated file. Each test starts by deleting and reinserting company
 * 9401, and it clears the static logged user and company so no earlier test leaks into it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using AlbeLix.Cadastros;
using AlbeLix.Util;
using MelviRo.Classes;
using MySql.Data.MySqlClient;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Início do programa pelos handlers dos próprios formulários: login, escolha da empresa e verificação da licença.
    /// </summary>
    public class InicioTests : IDisposable
    {
        /// <summary>
        /// The code and CNPJ mark every row these tests create, so Limpar can find them again.
        /// </summary>
        const int Empresa = 9401;
        const string Cnpj = "99.004.000/0001-00";

        public InicioTests()
        {
            Limpar();
            Executar("AlbeLixConnection", "INSERT INTO Empresas (Codigo, RazaoSocial, NomeFantasia, CNPJ, Cidade, RegimeTributacao) VALUES (@e, 'INICIO TESTE LTDA', 'INICIO TESTE', @c, 3550308, '1 - Simples Nacional')");
            FrmPrincipal.dtUsuarioLogado = FrmPrincipal.dtEmpresaLogada = null;
        }

        public void Dispose() { Limpar(); }

        /// <summary>
        /// Cleans two databases: the program's company by code, the admin database's company by
        /// CNPJ, and the IBPT rows whose NCM starts with the code (such as "94010001").
        /// </summary>
        static void Limpar()
        {
            Executar("AlbeLixConnection", "DELETE FROM Empresas WHERE Codigo = @e");
            Executar("AdminConnectionString", "DELETE FROM Empresas WHERE CNPJ = @c");
            Executar("AlbeLixConnection", "DELETE FROM IBPT WHERE IbptNCM LIKE CONCAT(@e, '%')");
        }

        static void Executar(string conexao, string sql)
        {
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings[conexao].ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@e", Empresa);
                cmd.Parameters.AddWithValue("@c", Cnpj);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads private instance fields, such as a form's controls, which the tests reach by name.
        /// </summary>
        static object Campo(object alvo, string nome) => alvo.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alvo);

        /// <summary>
        /// The expiration date is stored encrypted in the EmpresaID column, and the tests decrypt
        /// it with clsCryptografia.
        /// </summary>
        static string DataGuardada() => new empresasControl().PesquisarEmpresaPorCodigo(Empresa).Rows[0]["EmpresaID"].ToString();

        // A modal form waits for a user: this acts on the first open T once it is ready.
        static Timer QuandoAbrir<T>(Func<T, bool> pronto, Action<T> agir) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal ShowDialog
            // loop. That is how it reaches a form that is blocking the test.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || !pronto(form)) return;
                // The timer is stopped before the action, so the action runs only once even if the
                // form stays open.
                timer.Stop();
                agir(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Fills the login with user ADMIN and the given password, then calls the click handler
        /// directly. Message boxes are answered OK, and their texts are returned.
        /// </summary>
        static List<string> Entrar(string senha)
        {
            var login = new FrmLogin();
            ((TextBox)Campo(login, "txtUsuario")).Text = "ADMIN";
            ((TextBox)Campo(login, "txtSenha")).Text = senha;
            return Dialogos.Responder(() => Dialogos.Chamar(login, "btnEntrar_Click", null, EventArgs.Empty), DialogResult.OK);
        }

        [Fact]
        public void Login_EscolheEmpresaNoSeletor_PreencheUsuarioEEmpresaLogados()
        {
            // The picker fills its grid on a worker; the company is then picked by the grid's double-click.
            Timer seletor = QuandoAbrir<FrmGerenciamentoEmpresas>(f => ((DataGridView)Campo(f, "gridEmpresas")).Rows.Count > 0, f =>
            {
                var grid = (DataGridView)Campo(f, "gridEmpresas");
                // The handler works on the current cell, so the row carrying this test's company
                // code is made current before the double-click.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["Codigo"].Value) == Empresa).Cells["Codigo"];
                Dialogos.Chamar(f, "gridEmpresas_DoubleClick", grid, EventArgs.Empty);
            });
            List<string> mensagens = Entrar("123");
            seletor.Dispose();

            // No message box means the login and the company choice went through without
            // complaint.
            Assert.Empty(mensagens);
            Assert.Equal("ADMINISTRADOR", FrmPrincipal.dtUsuarioLogado.Rows[0]["Nome"]);
            Assert.Equal(Empresa, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            // The main form's constructor shows the login again; it is closed, then the company is loaded as Load does.
            Timer login = QuandoAbrir<FrmLogin>(f => true, f => f.Close());
            // This constructor blocks until the timer closes the login it opens.
            var principal = new FrmPrincipal();
            login.Dispose();
            Dialogos.Chamar(principal, "CarregarDadosEmpresa");
            // The company's regime text "1 - Simples Nacional" ends up as 1.
            Assert.Equal(1, FrmPrincipal._RegimeTributacaoEmpresa);
        }

        [Fact]
        public void Login_SenhaErrada_Recusa()
        {
            Assert.Equal(new[] { "Usuário ou senha inválidos!" }, Entrar("errada"));
            Assert.Null(FrmPrincipal.dtUsuarioLogado);
        }

        [Fact]
        public void Licenca_SemDataGanhaSeteDias_VencidaERecusadaPeloServidorBloqueia()
        {
            var seletor = new FrmGerenciamentoEmpresas(true);
            var cripto = new clsCryptografia();
            // An empty date is accepted, and the stored date becomes today plus seven days in
            // dd/MM/yyyy.
            Assert.True((bool)Dialogos.Chamar(seletor, "VerificaDataExpiracao", string.Empty, Empresa, Cnpj));
            Assert.Equal(DateTime.Now.AddDays(7).ToString("dd/MM/yyyy"), cripto.Crypto(DataGuardada(), false));

            // The licence server stand-in knows the company only as waiting for release (status 9), so it refuses.
            Executar("AdminConnectionString", "INSERT INTO Empresas (CNPJ, StatusID) VALUES (@c, 9)");
            // A past date is stored encrypted, so the next check finds the licence expired.
            new empresasControl().AtualizarDataExpiracao(new empresasInfo { Codigo = Empresa, EmpresaID = cripto.Crypto("01/01/2020", true) });
            string vencida = DataGuardada();
            bool liberada = true;
            // When the authentication form opens, its verify button is run against the admin row
            // with status 9, and then the form is closed.
            Timer autenticacao = QuandoAbrir<FrmAutenticacao>(f => true, f => { Dialogos.Chamar(f, "btnVerificar_Click", null, EventArgs.Empty); f.Close(); });
            List<string> mensagens = Dialogos.Responder(() => liberada = (bool)Dialogos.Chamar(seletor, "VerificaDataExpiracao", vencida, Empresa, Cnpj), DialogResult.OK);
            autenticacao.Dispose();

            Assert.False(liberada);
            // Exactly one message box appears, and it names the blocked status.
            Assert.Contains("bloqueada (Cadastro automático - aguardando liberação)", Assert.Single(mensagens));
            // The refusal leaves the stored expired date unchanged.
            Assert.Equal(vencida, DataGuardada());
        }

        [Fact]
        public void Ibpt_ArquivoComAliquotasDecimaisEhImportadoPorInteiro()
        {
            // The worker reads IBPT.txt from the program folder; each line is an INSERT statement
            // run as is.
            string arquivo = Path.Combine(Application.StartupPath, "IBPT.txt");
            File.WriteAllLines(arquivo, new[] {
                "INSERT INTO IBPT VALUES (1, '" + Empresa + "0001', 0, '13.45', '15.20', 'TESTE UM', '18.00', '0.00')",
                "INSERT INTO IBPT VALUES (1, '" + Empresa + "0002', 0, '4.20', '6.75', 'TESTE DOIS', '17.50', '2.05')" });
            try
            {
                // The start's worker as FrmPrincipal runs it (its constructor would open the login).
                Dialogos.Chamar(FormatterServices.GetUninitializedObject(typeof(FrmPrincipal)), "threadInserirTabelaIBPT_DoWork", null, null);
            }
            finally { File.Delete(arquivo); }

            // Decimal rates such as 13.45 come back exactly, which shows both lines were imported
            // whole.
            Assert.Equal(13.45m, new ibptControl().PesquisarValoresIBPT(Empresa + "0001").IbptAliquotaNacional);
            Assert.Equal(2.05m, new ibptControl().PesquisarValoresIBPT(Empresa + "0002").IbptAliquotaMunicipal);
        }
    }
}
