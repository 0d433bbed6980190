/*
 * Exercises FrmUpdater's update button end to end. The first test builds an update zip in memory
 * and serves it once from an HttpListener. Reflection points DorviTro's download-address setting
 * at that listener. The test then presses the button with dialogs answered and checks the copied
 * file, the backup folder and the database change. The second test runs with no listener and
 * expects the download error message, with no file copied.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DorviTro;
using Ionic.Zip;
using MelviRo.Classes;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// The update path of FrmUpdater: download from the address of DorviTro's setting (pointed at 127.0.0.1:18088, served
    /// here), backup, database changes of AlteracoesDB.txt, new files beside the program.
    /// </summary>
    public class UpdaterTests
    {
        private static readonly string pasta = Application.StartupPath;

        private static byte[] CriarZip()
        {
            using (ZipFile zip = new ZipFile())
            using (MemoryStream saida = new MemoryStream())
            {
                // Entries sit under updateAlbeLix/. The ALTER line depends on the CREATE line
                // before it, so both must run in order for the column check to pass.
                zip.AddEntry("updateAlbeLix/AlteracoesDB.txt", "14122026 CREATE TABLE TesteAtualizacao (ID INT);\r\n14122026 ALTER TABLE TesteAtualizacao ADD COLUMN Descricao VARCHAR(20);");
                zip.AddEntry("updateAlbeLix/NovoArquivo.txt", "novo");
                zip.Save(saida);
                return saida.ToArray();
            }
        }

        private static System.Collections.Generic.List<string> Atualizar()
        {
            // The address of DorviTro's setting, pointed at this machine (Mono reads the settings from the runner's config).
            Type configuracoes = typeof(FrmUpdater).Assembly.GetType("DorviTro.Properties.Settings");
            // The settings type is reached by reflection through FrmUpdater's assembly. Its
            // Default instance is the object whose UrlAtualizacao value is overwritten here.
            SettingsBase padrao = (SettingsBase)configuracoes.GetProperty("Default").GetValue(null);
            padrao["UrlAtualizacao"] = "http://127.0.0.1:18088/updateAlbeLix.zip";

            using (FrmUpdater frm = new FrmUpdater())
            {
                frm.Show();
                // Runs the button handler with its dialogs answered and returns the collected
                // message texts, which the second test searches.
                return Dialogos.Responder(() => Dialogos.Chamar(frm, "btnAtualizar_Click", frm, EventArgs.Empty));
            }
        }

        [Fact]
        public void Atualizacao_baixa_guarda_backup_altera_banco_e_copia_arquivos()
        {
            Conexao conexao = new Conexao("AlbeLixConnection");
            // Dropping the table first lets the zip's CREATE TABLE succeed on repeated runs.
            conexao.Executar("DROP TABLE IF EXISTS TesteAtualizacao");
            // Deleting any earlier copy makes the later File.Exists check prove that this update
            // copied the file.
            File.Delete(Path.Combine(pasta, "NovoArquivo.txt"));
            byte[] zip = CriarZip();

            using (HttpListener servidor = new HttpListener())
            {
                servidor.Prefixes.Add("http://127.0.0.1:18088/");
                servidor.Start();
                // Only one request is accepted, and it gets the zip with its length set before the
                // body is written.
                servidor.BeginGetContext(r =>
                {
                    HttpListenerContext contexto = servidor.EndGetContext(r);
                    contexto.Response.ContentLength64 = zip.Length;
                    contexto.Response.OutputStream.Write(zip, 0, zip.Length);
                    contexto.Response.Close();
                }, null);

                // The download runs inside the using block so the listener is still open.
                // Disposing the listener afterwards stops it.
                Atualizar();
            }

            Assert.True(File.Exists(Path.Combine(pasta, "NovoArquivo.txt")));
            Assert.NotEmpty(Directory.GetDirectories(Path.Combine(pasta, "Atualizacoes")));
            // The Descricao column exists only if both statements of AlteracoesDB.txt ran.
            Assert.Equal(1, conexao.Consultar("SHOW COLUMNS FROM TesteAtualizacao LIKE 'Descricao'").Rows.Count);
            conexao.Executar("DROP TABLE TesteAtualizacao");
        }

        [Fact]
        public void Sem_servidor_mostra_o_erro_do_download_e_nada_muda()
        {
            File.Delete(Path.Combine(pasta, "NovoArquivo.txt"));

            // Nothing listens on the port here, so the download fails and the handler reports the
            // error.
            var mensagens = Atualizar();

            Assert.Contains(mensagens, m => m.StartsWith("Segue abaixo o erro ocorrido ao fazer o download"));
            Assert.False(File.Exists(Path.Combine(pasta, "NovoArquivo.txt")));
        }
    }
}
