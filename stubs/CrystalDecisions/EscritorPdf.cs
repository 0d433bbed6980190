// Stand-in for the report engine's PDF export: writes a minimal PDF 1.4 file (Courier text, A4 pages)
// with the text lines of each page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class EscritorPdf
    {
        internal static void Gravar(string caminho, List<List<string>> paginas)
        {
            // Object n is objetos[n - 1]: 1 catalog, 2 page tree, 3 font, then a content stream and a page per page.
            List<string> objetos = new List<string>();
            objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objetos.Add(null);
            objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");

            StringBuilder kids = new StringBuilder();
            foreach (List<string> pagina in paginas)
            {
                StringBuilder conteudo = new StringBuilder("BT /F1 9 Tf 11 TL 40 812 Td\n");
                foreach (string linha in pagina)
                    conteudo.Append("(").Append(Escapar(linha)).Append(") '\n");
                conteudo.Append("ET");

                objetos.Add("<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                            + (objetos.Count) + " 0 R >>");
                kids.Append(objetos.Count).Append(" 0 R ");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + paginas.Count + " >>";

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            List<int> posicoes = new List<int>();
            for (int i = 0; i < objetos.Count; i++)
            {
                posicoes.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }

            int inicioXref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int posicao in posicoes)
                pdf.Append(posicao.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n")
               .Append(inicioXref).Append("\n%%EOF\n");

            // Every character is below 256 (see Escapar), so one byte per character keeps the offsets right.
            byte[] bytes = new byte[pdf.Length];
            for (int i = 0; i < pdf.Length; i++)
                bytes[i] = (byte)pdf[i];
            File.WriteAllBytes(caminho, bytes);
        }

        // The characters WinAnsi puts at codes 0x80-0x9F (dashes, curly quotes, euro...); \0 marks unused codes.
        private const string WinAnsi80 = "\u20ac\0\u201a\u0192\u201e\u2026\u2020\u2021\u02c6\u2030\u0160\u2039\u0152\0\u017d\0\0\u2018\u2019\u201c\u201d\u2022\u2013\u2014\u02dc\u2122\u0161\u203a\u0153\0\u017e\u0178";

        /// <summary>
        /// Latin-1 letters print as they are (WinAnsi has them at the same codes), so do the WinAnsi
        /// characters above; other characters become '?'.
        /// </summary>
        private static string Escapar(string texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in texto)
            {
                if (c == '\\' || c == '(' || c == ')')
                    sb.Append('\\').Append(c);
                else if (c < ' ')
                    sb.Append(' ');
                else if (WinAnsi80.IndexOf(c) >= 0)
                    sb.Append((char)(0x80 + WinAnsi80.IndexOf(c)));
                else if ((c >= 0x7F && c < 0xA0) || c > 0xFF)
                    sb.Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
