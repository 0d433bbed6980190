// Stand-in for the report engine's report document: only the members AlbeLix calls. It keeps the data
// and parameter values given to the report and the data of each of its named subreports, and exports them
// as a plain PDF that lists the parameters and every row (one page or more per report and per subreport).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private const int LinhasPorPagina = 64;
        private const int ColunasPorLinha = 95;

        private readonly string _titulo;
        private readonly List<ReportDocument> _subreports = new List<ReportDocument>();
        private DataTable _dados;
        private readonly List<string> _parametros = new List<string>();

        /// <summary>
        /// A typed report gives its title and the names of its subreports.
        /// </summary>
        protected ReportDocument(string titulo, params string[] subreports)
        {
            _titulo = titulo;
            foreach (string nome in subreports)
                _subreports.Add(new ReportDocument(nome));
        }

        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public void SetDataSource(DataTable dataSource)
        {
            _dados = dataSource;
        }

        public void SetParameterValue(string name, object val)
        {
            _parametros.Add(name + ": " + Convert.ToString(val));
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument subreport = _subreports.Find(s => s._titulo == subreportName);
            if (subreport == null)
                throw new ArgumentException("Subrelatório não encontrado: " + subreportName);
            return subreport;
        }

        public void Export()
        {
            DiskFileDestinationOptions destino = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile || destino == null || String.IsNullOrEmpty(destino.DiskFileName))
                throw new InvalidOperationException("Destino da exportação não informado.");
            ExportToDisk(ExportOptions.ExportFormatType, destino.DiskFileName);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            EscritorPdf.Gravar(fileName, Paginas());
        }

        public void Close()
        {
            _dados = null;
            foreach (ReportDocument subreport in _subreports)
                subreport.Close();
        }

        /// <summary>
        /// The report's pages as text lines: the report's own rows first, then each subreport from a new page.
        /// </summary>
        internal List<List<string>> Paginas()
        {
            List<List<string>> paginas = new List<List<string>>();
            AdicionarPaginas(paginas);
            foreach (ReportDocument subreport in _subreports)
                subreport.AdicionarPaginas(paginas);
            return paginas;
        }

        private void AdicionarPaginas(List<List<string>> paginas)
        {
            List<string> linhas = new List<string>(_parametros);
            if (_dados == null || _dados.Rows.Count == 0)
                linhas.Add("(sem registros)");
            else
                for (int i = 0; i < _dados.Rows.Count; i++)
                {
                    linhas.Add("Registro " + (i + 1) + ":");
                    foreach (DataColumn coluna in _dados.Columns)
                    {
                        string linha = "  " + coluna.ColumnName + ": " + Formatar(_dados.Rows[i][coluna]);
                        for (int p = 0; p < linha.Length; p += ColunasPorLinha)
                            linhas.Add((p > 0 ? "    " : "") + linha.Substring(p, Math.Min(ColunasPorLinha, linha.Length - p)));
                    }
                }

            for (int i = 0; i < linhas.Count; i += LinhasPorPagina)
            {
                List<string> pagina = new List<string> { _titulo + (i > 0 ? " (continuação)" : ""), "" };
                pagina.AddRange(linhas.GetRange(i, Math.Min(LinhasPorPagina, linhas.Count - i)));
                paginas.Add(pagina);
            }
        }

        private static string Formatar(object valor)
        {
            byte[] bytes = valor as byte[];
            if (bytes == null)
                return valor.ToString();
            try
            {
                using (Image imagem = Image.FromStream(new MemoryStream(bytes)))
                    return "[imagem " + imagem.Width + "x" + imagem.Height + ", " + bytes.Length + " bytes]";
            }
            catch (ArgumentException)
            {
                return "[" + bytes.Length + " bytes]";
            }
        }
    }
}
