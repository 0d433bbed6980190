/*
 * Runs a one-click software update from a small form. On load, the grid gets a single row
 * describing the update: today's date, a version string built from that date, the download URL
 * from settings and the zip file name. The Atualizar button or F7 runs these steps in order:
 * download, clear the staging folder, kill the running app, back up the current binaries, extract
 * the zip, run the SQL script from the package, then copy the staged files over the install. Four
 * flags track the stages, and together they decide the final success message, which then exits the
 * application.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Updater.Classes;
using Ionic.Zip;
using System.Diagnostics;


namespace DorviTro
{
    public partial class FrmUpdater : Form
    {

        /// <summary>
        /// Built when the form is constructed from a connection name; its Executar method runs each
        /// statement of the update's database script.
        /// </summary>
        private ConexaoOleDb _objConexaoAcess = new ConexaoOleDb("PlaySATConnection");

        public FrmUpdater()
        {
            InitializeComponent();
        }

        private void FrmUpdater_Load(object sender, EventArgs e)
        {
            // Fills the one row the update flow reads. The version text comes from the current
            // date, not from the server, so it changes every day. The hidden path and arquivo
            // columns carry the settings URL and the zip name used later for download and
            // extraction.
            gridAtualizacoes.Rows.Add(new object[] { Convert.ToDateTime(DateTime.Now).ToString("dd/MM/yyyy"), "Play NF-e", "v" + Convert.ToDateTime(DateTime.Now).ToString("ddMMyyy"), Properties.Settings.Default.UrlAtualizacao, "updateAlbeLix.zip" });
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            // Runs the update only when the current row is highlighted; otherwise the else branch
            // asks the user to select one.
            if (gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Selected)
            {
                bool result = true;
                bool resultBackup = true;
                bool resultDB = true;
                bool resultArquivos = true; 

                string Aplicativo = gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Cells["Aplicativo"].Value.ToString();
                string Versao = gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Cells["Versao"].Value.ToString();
                string Data = gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Cells["Data"].Value.ToString();
                string path = gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Cells["path"].Value.ToString();
                string arquivo = gridAtualizacoes.Rows[gridAtualizacoes.CurrentRow.Index].Cells["arquivo"].Value.ToString();

                if (MessageBox.Show(string.Format("Deseja realmente executar essa operação, salve todas operações que está fazendo que o sistema será fechado automáticamente? \n\nAtualização do sistema  \n\nDetalhes: \nAplicativo {0} \nVersão {1} \nData {2} ?", Aplicativo, Versao, Data), "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    #region Criar pasta caso nao exista
                    // Atualizacoes is the parent folder for the timestamped backups made below.
                    if (!System.IO.Directory.Exists(Application.StartupPath + @"\Atualizacoes"))
                        System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Atualizacoes");
                    #endregion

                    #region Fazendo o Download do Arquivo
                    try
                    {
                        // The progress and completion handlers are attached before Download starts
                        // so the progress bar follows the transfer. A thrown exception ends the
                        // whole update here.
                        FileDownloader downloader = new FileDownloader();
                        downloader.DownloadComplete += downloader_DownloadedComplete;
                        downloader.ProgressChanged += downloader_ProgressChanged;
                        downloader.Download(string.Format(path), Application.StartupPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Segue abaixo o erro ocorrido ao fazer o download dos arquivos necessários, por esse motivo não será possivel concluir a atualização!\n\n" + ex.Message, "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        result = false;
                        return;
                    }
                    #endregion

                    // The rest of the work is gated on the zip being present in the startup folder
                    // right after Download returns. If it is missing, no files are touched and
                    // control falls to the failure message.
                    result = File.Exists(Application.StartupPath + "//" + arquivo);
                    if (result)
                    {                       
                        #region Deletar Arquivos
                        // Empties the staging folder of files (subfolders stay) so the later copy
                        // step sees only what this package extracts. Files that cannot be deleted
                        // are silently left in place.
                        if (System.IO.Directory.Exists(Application.StartupPath + @"\updateAlbeLix"))
                        {
                            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Application.StartupPath + @"\updateAlbeLix");
                            System.IO.FileInfo[] filesInfo = dirInfo.GetFiles("*", System.IO.SearchOption.AllDirectories);

                            foreach (System.IO.FileInfo fileInfo in filesInfo)
                            {
                                try
                                {
                                    fileInfo.Delete();
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        #endregion

                        #region fechar programa
                        try
                        {
                            // Ends every running process with this name so its executable and DLLs
                            // are not locked when they are overwritten. Errors, such as a process
                            // already exiting, are ignored.
                            Process[] processesByName = Process.GetProcessesByName("AlbeLix");

                            foreach (Process t in processesByName)
                            {
                                t.Kill();
                            }
                        }
                        catch
                        {

                        }
                        #endregion

                        #region Faz backup
                        try
                        {
                            // The folder name has minute resolution. A second run in the same
                            // minute reuses the folder, File.Copy without overwrite then throws,
                            // and resultBackup becomes false. A backup failure does not stop the
                            // update; it only turns the final message into a failure.
                            string nomeBackup = DateTime.Now.ToString("ddMMyyyy_HHmm");

                            Directory.CreateDirectory(Application.StartupPath + @"\Atualizacoes\" + nomeBackup);

                            if (File.Exists(Application.StartupPath + @"\AlbeLix.exe"))
                                File.Copy(Application.StartupPath + @"\AlbeLix.exe", Application.StartupPath + @"\Atualizacoes\" + nomeBackup + @"\AlbeLix.exe");

                            if (File.Exists(Application.StartupPath + @"\GarbeTra.dll"))
                                File.Copy(Application.StartupPath + @"\GarbeTra.dll", Application.StartupPath + @"\Atualizacoes\" + nomeBackup + @"\GarbeTra.dll");

                            if (File.Exists(Application.StartupPath + @"\AlteracoesDB.txt"))
                                File.Copy(Application.StartupPath + @"\AlteracoesDB.txt", Application.StartupPath + @"\Atualizacoes\" + nomeBackup + @"\AlteracoesDB.txt");

                            if (File.Exists(Application.StartupPath + @"\MelviRo.dll"))
                                File.Copy(Application.StartupPath + @"\MelviRo.dll", Application.StartupPath + @"\Atualizacoes\" + nomeBackup + @"\MelviRo.dll");
                        }
                        catch (Exception)
                        {
                            resultBackup = false;
                        }
                        #endregion

                        #region Descompactar arquivo
                        // Extraction sits outside any try, so a corrupt archive throws out of the
                        // handler. The following steps read from updateAlbeLix, so the archive's
                        // entries are expected under that folder. Existing files are overwritten
                        // without prompting.
                        ZipFile myZip = ZipFile.Read(Application.StartupPath + "\\" + arquivo);

                        foreach (ZipEntry file in myZip)
                        {
                            file.Extract(Application.StartupPath, ExtractExistingFileAction.OverwriteSilently);
                        }

                        myZip.Dispose();
                        // The zip is deleted only after the archive is disposed, since the open
                        // ZipFile still holds the file.
                        File.Delete(Application.StartupPath + "\\" + arquivo);
                        #endregion

                        #region Alterações do banco de dados
                        try
                        {
                            string data = string.Empty;

                            if (File.Exists(Application.StartupPath + @"\updateAlbeLix\AlteracoesDB.txt"))
                            {
                                string fullPath = string.Format("{0}{1}", Application.StartupPath + @"\updateAlbeLix\", "AlteracoesDB.txt");
                                StreamReader objReader = new StreamReader(fullPath);
                                // Removes only CRLF pairs before splitting on ';', so each
                                // statement must end with a semicolon and must not contain one.
                                string sLine = objReader.ReadToEnd().Replace("\r\n", "");

                                string[] strResult = sLine.Split(new[] { ';' });

                                foreach (string items in strResult)
                                {
                                    string sLineSql = string.Empty;
                                    try
                                    {
                                        // Each item is an 8-character tag, one skipped separator
                                        // character, then the SQL. For "12345678 ALTER TABLE T ADD
                                        // C INT", data becomes "12345678" and the statement
                                        // becomes "ALTER TABLE T ADD C INT". The empty item after
                                        // the final ';' is shorter than 9 characters, so Substring
                                        // throws. That throw, like any failed statement, is
                                        // swallowed, and resultDB stays true.
                                        data = items.Substring(0, 8);
                                        sLineSql = items.Substring(9, items.Length - 9);
                                        _objConexaoAcess.Executar(sLineSql);
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }

                                objReader.Dispose();
                            }
                            else
                            {
                                // Returns without setting resultDB, so neither the final message
                                // nor the re-enable runs.
                                MessageBox.Show("Arquivo de alterações do banco de dados não encontrado, por esse motivo não será possivel concluir a atualização!", "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Segue abaixo o erro ocorrido ao realizar a leitura do arquivo necessário para alterações do banco de dados, por esse motivo não será possivel concluir a atualização!\n\n" + ex.Message, "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            resultDB = false;
                            return;
                        }
                        #endregion

                        #region Atualizando arquivos
                        try
                        {
                            // Copies every staged file, including those in subfolders, directly
                            // into the startup folder by file name alone, so the subfolder layout
                            // is flattened and same-named files overwrite each other in
                            // enumeration order.
                            DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath + @"\updateAlbeLix");
                            FileInfo[] filesInfo = dirInfo.GetFiles("*", SearchOption.AllDirectories);

                            foreach (FileInfo fileInfo in filesInfo)
                            {
                                try
                                {
                                    fileInfo.CopyTo(Application.StartupPath + @"\" + fileInfo.Name, true);
                                }
                                catch (Exception ex)
                                {
                                    // Copy failures for the script file are ignored. Any other
                                    // failure marks the stage failed and shows one message per
                                    // file, and the loop continues with the remaining files.
                                    if (!fileInfo.Name.Contains("AlteracoesDB"))
                                    {
                                        resultArquivos = false;
                                        System.Windows.Forms.MessageBox.Show("Erro ao substituir o arquivo " + fileInfo.Name + "!\n\n" + ex.Message, "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }

                            }

                        }
                        catch (Exception)
                        {
                            // Reached when listing the staging folder fails, for example when it
                            // does not exist.
                            resultArquivos = false;                           
                        }  
                        #endregion
                    }
                    
                    if (result && resultBackup && resultDB && resultArquivos)
                    {
                        MessageBox.Show("Atualização realizada com sucesso!", "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // On full success the whole application exits, not just this form.
                        Application.Exit();
                    }
                    else
                        MessageBox.Show("Não foi possível concluir a atualização!", "Informação do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("Por favor selecione uma atualização!", "Informação do sistema", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            // Runs only when no step returned early.
            btnAtualizar.Enabled = true;
        }

        protected void downloader_ProgressChanged(object sender, DownloadEventArgs e)
        {
            // ProgressBar.Value throws if PercentDone falls outside the bar's Minimum–Maximum
            // range, which defaults to 0–100.
            progress1.Value = e.PercentDone;
        }

        protected void downloader_DownloadedComplete(object sender, EventArgs e)
        {
            // Hides the bar once a download completes; nothing in this form shows it again.
            progress1.Visible = false;
        }

        private void FrmUpdater_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. F7 calls the click handler directly, but only while the
            // button is enabled, so the keyboard follows the same rule as the mouse.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F7 && btnAtualizar.Enabled)
                btnAtualizar_Click(sender, e);
        }
    }
}
