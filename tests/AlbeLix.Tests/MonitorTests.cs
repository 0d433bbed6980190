using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlbeLix.NFe;
using MelviRo.Classes;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// The jobs done on authorized NF-e from the monitor and its menus, through the forms' own code, against the
    /// SEFAZ and SMTP stand-ins.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        public MonitorTests() { MonitorTestes.Preparar(); }
        public void Dispose() { MonitorTestes.Limpar(); }

        static int Emitir() { return MonitorTestes.Emitir(MonitorTestes.Cliente, MonitorTestes.Grupo, 1); }
        static DataRow Nota(int numero) { return new nfeControl().PesquisarNFe(numero, 2, MonitorTestes.Empresa).Rows[0]; }
        static Control Campo(Form form, string nome) { return form.Controls.Find(nome, true)[0]; }

        /// <summary>
        /// Shows FrmAcoesNFe as the monitor does and closes it once the SEFAZ answer is on screen.
        /// </summary>
        static string Acao(int numero, string acao, string motivo = "")
        {
            var tela = new FrmAcoesNFe(numero, acao) { _motivoCancelamento = motivo };
            MonitorTestes.Rodar(() => tela.ShowDialog(), f => f == tela && Campo(tela, "lblMensagemFechamento").Visible);
            return Campo(tela, "lblRetornoSefaz").Text;
        }

        [Fact]
        public void Consultar_grava_de_novo_o_protocolo_da_autorizacao()
        {
            int numero = Emitir();
            string protocolo = Nota(numero)["NFeProtolocoAutorizacao"].ToString();
            Assert.NotEmpty(protocolo);
            MonitorTestes.Sql("UPDATE NFe SET NFeProtolocoAutorizacao = NULL WHERE NFeEmpresaID = @p0 AND NFeNumero = @p1", MonitorTestes.Empresa, numero);

            Assert.StartsWith("100 - ", Acao(numero, "Consultar"));
            Assert.Equal(protocolo, Nota(numero)["NFeProtolocoAutorizacao"].ToString());
        }
    
        /// <summary>
        /// Runs the monitor's search as Filtrar does (the worker's two handlers), for a client or all (0).
        /// </summary>
        static DataGridView Filtrar(FrmGerenciamentoNFe tela, int clienteID)
        {
            typeof(FrmGerenciamentoNFe).GetField("DestinoID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tela, clienteID);
            Dialogos.Chamar(tela, "threadCarregarNfe_DoWork_2", tela, null);
            Dialogos.Chamar(tela, "threadCarregarNfe_RunWorkerCompleted_1", tela, null);
            return (DataGridView)Campo(tela, "gridNFe");
        }

        [Fact]
        public void Monitor_lista_as_notas_do_periodo_e_do_cliente()
        {
            int numero = Emitir();
            string inserir = "INSERT INTO NFe (NFeNumero, NFeAmbiente, NFeEmpresaID, NFeClienteID, NFeDataEmissao, NFeTotalGeral) VALUES (@p0, 2, @p1, @p2, @p3, 10)";
            MonitorTestes.Sql(inserir, numero + 1, MonitorTestes.Empresa, MonitorTestes.Cliente + 1, DateTime.Now);
            MonitorTestes.Sql(inserir, numero + 2, MonitorTestes.Empresa, MonitorTestes.Cliente, DateTime.Today.AddDays(-40));
            var tela = new FrmGerenciamentoNFe();
            tela.Show();

            DataGridView grade = Filtrar(tela, 0);
            Assert.Equal(2, grade.Rows.Count);
            Assert.Equal(new object[] { numero + 1, "Sem Autorização" }, new[] { grade.Rows[0].Cells["NFeNumero"].Value, grade.Rows[0].Cells["Situacao"].Value });
            Assert.Equal("110,00", Campo(tela, "lblTotal").Text);

            grade = Filtrar(tela, MonitorTestes.Cliente);
            Assert.Equal(new object[] { numero, "Autorizada" }, new[] { Assert.Single(grade.Rows.Cast<DataGridViewRow>()).Cells["NFeNumero"].Value, grade.Rows[0].Cells["Situacao"].Value });
            Assert.True(Campo(tela, "btnConsultarNFe").Enabled && Campo(tela, "btnCancelarNFe").Enabled);
            tela.Close();
        }
    }
}
