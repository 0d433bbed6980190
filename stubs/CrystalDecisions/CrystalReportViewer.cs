// Stand-in for the report engine's preview control: only the members AlbeLix calls. It lists, read-only,
// the viewer's parameter values and the text of the report's pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// This derives from TextBox and shows plain text, whereas the real viewer is a report control
    /// that renders laid-out pages.
    /// </summary>
    public class CrystalReportViewer : TextBox
    {
        private object _reportSource;
        private ParameterFields _parameterFieldInfo;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9F);
        }

        public object ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; Atualizar(); }
        }

        public ParameterFields ParameterFieldInfo
        {
            get { return _parameterFieldInfo; }
            set { _parameterFieldInfo = value; Atualizar(); }
        }

        public void Zoom(int zoomLevel)
        {
            // Only the font is scaled here (200 gives 18 point), not a rendered page.
            Font = new Font(FontFamily.GenericMonospace, 9F * zoomLevel / 100F);
        }

        /// <summary>
        /// The content is shown unselected when the viewer takes the focus.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Select(0, 0);
        }

        private void Atualizar()
        {
            List<string> linhas = new List<string>();
            if (_parameterFieldInfo != null)
            {
                foreach (ParameterField campo in _parameterFieldInfo)
                    linhas.Add(campo.ParameterFieldName + ": " + String.Join(", ", campo.CurrentValues.ConvertAll(v => Convert.ToString(v.Value))));
                linhas.Add("");
            }

            ReportDocument relatorio = _reportSource as ReportDocument;
            if (relatorio != null)
                foreach (List<string> pagina in relatorio.Paginas())
                {
                    linhas.AddRange(pagina);
                    linhas.Add(new string('-', 95));
                }

            Text = String.Join(Environment.NewLine, linhas);
        }
    }
}
