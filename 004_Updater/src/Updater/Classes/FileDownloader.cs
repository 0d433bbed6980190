/*
 * Downloads one URL into a folder and names the file after the last segment of the URL path. The
 * bytes go to a ".part" file first and replace the destination only after the whole body is read.
 * ProgressChanged reports a percentage while reading, and DownloadComplete fires at the end. Both
 * events are raised synchronously on the calling thread.
 */
using System;
using System.IO;
using System.Net;

namespace Updater.Classes
{
    /// <summary>
    /// Baixa um arquivo por HTTP para uma pasta, avisando o progresso e o fim do download.
    /// </summary>
    public class FileDownloader
    {
        public event DownloadProgressHandler ProgressChanged;
        public event EventHandler DownloadComplete;

        public void Download(string url, string destFolder)
        {
            string destino = Path.Combine(destFolder, Path.GetFileName(new Uri(url).LocalPath));
            string temporario = destino + ".part";

            using (WebResponse resposta = WebRequest.Create(url).GetResponse())
            using (Stream origem = resposta.GetResponseStream())
            using (FileStream arquivo = new FileStream(temporario, FileMode.Create))
            {
                // ContentLength is -1 when the server gives no length, and then no progress is
                // raised. For example, 4096 of 16384 bytes read gives 25.
                long total = resposta.ContentLength, lidos = 0;
                byte[] buffer = new byte[8192];
                int n;
                while ((n = origem.Read(buffer, 0, buffer.Length)) > 0)
                {
                    arquivo.Write(buffer, 0, n);
                    lidos += n;
                    if (total > 0 && ProgressChanged != null)
                        ProgressChanged(this, new DownloadEventArgs((int)(lidos * 100 / total)));
                }
            }

            // File.Move fails if the target exists, so any older copy is deleted first. A failed
            // read throws and leaves only the .part file.
            if (File.Exists(destino))
                File.Delete(destino);
            File.Move(temporario, destino);

            if (DownloadComplete != null)
                DownloadComplete(this, EventArgs.Empty);
        }
    }
}
