using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Lists the CFOPs. Opened from the menu it only lists them all; with _pesquisaExterna set it
    /// lists the entry (_tipoExterno 0) or exit (1) CFOPs, and a double-click or Enter returns the
    /// row in _codigoCFOP and _descricaoCFOP and closes.
    /// </summary>
    public partial class FrmCFOP : Form
    {
        private cfopsControl _objCFOPControl = new cfopsControl();
        private BindingSource bs;

        public bool _pesquisaExterna = false;
        public int _tipoExterno = 0;

        /// <summary>
        /// Filled only in pick mode, just before closing; they stay empty if nothing was picked.
        /// </summary>
        public string _codigoCFOP = string.Empty;
        public string _descricaoCFOP = string.Empty;

        public FrmCFOP()
        {
            InitializeComponent();
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmCFOP_Load(object sender, EventArgs e)
        {
            // "E" keeps CFOPs starting with 1, 2 or 3, "S" those starting with 5, 6 or 7; any
            // other value lists all of them.
            string tipo = _pesquisaExterna ? (_tipoExterno.Equals(0) ? "E" : "S") : string.Empty;

            DataTable dt = _objCFOPControl.PesquisarCFOP(string.Empty, string.Empty, tipo);
            bs = new BindingSource();
            bs.DataSource = dt;
            // Only the designer columns are shown; the query also returns Grupo.
            gridCFOP.AutoGenerateColumns = false;
            gridCFOP.DataSource = bs;
            lblResultadosEncontrado.Text = gridCFOP.Rows.Count.ToString("N0") + " CFOP(S) ENCONTRADO(S)!";
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bs.Filter = string.Format("Convert(Codigo, 'System.String') LIKE '%{0}%' OR Descricao LIKE '%{0}%'", EscaparFiltro(txtFiltro.Text));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Escapes text for a LIKE pattern: a quote is doubled and [, ], * and % are wrapped in
        /// brackets so they match literally.
        /// </summary>
        private static string EscaparFiltro(string texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in texto ?? string.Empty)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridCFOP.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void FrmCFOP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F5)
            {
                txtFiltro.Clear();
                txtFiltro.Focus();
            }
        }

        private void gridCFOP_DoubleClick(object sender, EventArgs e)
        {
            if (_pesquisaExterna && gridCFOP.CurrentRow != null)
            {
                _codigoCFOP = gridCFOP.CurrentRow.Cells["Codigo"].Value.ToString();
                _descricaoCFOP = gridCFOP.CurrentRow.Cells["Descricao"].Value.ToString();
                this.Close();
            }
        }

        private void gridCFOP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Handled keeps the grid from moving to the next row before the pick.
                e.Handled = true;
                gridCFOP_DoubleClick(sender, e);
            }
        }
    }
}
