/*
 * Lists the logged-in company's carriers in a read-only grid, narrows the list as the user types,
 * and opens a FrmTransportadora dialog to create or edit a carrier, or deletes the selected one
 * after a confirmation. CarregarTransportadoras rebuilds the BindingSource bs from the control
 * class's table, and the filter handler then works on that same bs. The list reloads only when a
 * dialog or deletion reports success. The form's KeyDown handler routes Escape and F2 to F5 to the
 * same handlers. When opened for an external search, double-clicking a row or pressing Enter on it
 * stores that row's ID and name in public properties and closes the form for the caller to read.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MelviRo.Classes;
using System.Data;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoTransportadoras : Form
    {
        transportadorasControl _objTransportadorasControl = new transportadorasControl();
        /// <summary>
        /// True when the form is used to pick a carrier for a caller; false makes row activation
        /// open the carrier for editing.
        /// </summary>
        bool _pesquisaExterna = false;

        public FrmGerenciamentoTransportadoras(bool paramPesquisaExterna)
        {
            InitializeComponent();

            Icon = Properties.Resources.play_favicon;

            _pesquisaExterna = paramPesquisaExterna;
        }

        private void btnNovaTransportadora_Click(object sender, EventArgs e)
        {
            FrmTransportadora frmNovaTransportadora = new FrmTransportadora();
            frmNovaTransportadora.ShowInTaskbar = false;
            frmNovaTransportadora.Text = "Nova transportadora";
            frmNovaTransportadora.ShowDialog();
            frmNovaTransportadora.Dispose();

            // Reload only when the dialog reports it performed its operation, so cancelling keeps
            // the current list as it is.
            if (frmNovaTransportadora._executouOperacao)
                CarregarTransportadoras();

            txtFiltro.Focus();
        }

        private void FrmGerenciamentoTransportadoras_Load(object sender, EventArgs e)
        {
            CarregarTransportadoras();
        }

        private void CarregarTransportadoras()
        {
            DataTable dtTransportadoras = new DataTable();

            // Requires FrmPrincipal.dtEmpresaLogada to hold at least one row; only the first row's
            // Codigo selects the company.
            dtTransportadoras = _objTransportadorasControl.PesquisarTransportadorasDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // A new BindingSource replaces the previous one, so a filter applied earlier is not
            // carried over to the reloaded list.
            bs = new BindingSource();
            bs.DataSource = dtTransportadoras;

            gridTransportadoras.DataSource = bs;

            lblResultadosEncontrado.Text = gridTransportadoras.Rows.Count.ToString("N0") + " TRANSPORTADORAS ENCONTRADAS!";

            // Alter and delete both read CurrentRow, so they stay disabled while the grid is
            // empty.
            btnAlterarTransportadora.Enabled = btnExcluirTransportadora.Enabled = gridTransportadoras.Rows.Count > 0;
        }

        private void btnAlterarTransportadora_Click(object sender, EventArgs e)
        {
            FrmTransportadora frmAlterarTransportadora = new FrmTransportadora();
            frmAlterarTransportadora.ShowInTaskbar = false;
            frmAlterarTransportadora.Text = "Alterando transportadora";
            frmAlterarTransportadora._transportadoraID = Convert.ToInt32(gridTransportadoras.Rows[gridTransportadoras.CurrentRow.Index].Cells["TransportadoraID"].Value);
            // The CPF/CNPJ box is disabled, so the document number cannot be changed while
            // editing.
            frmAlterarTransportadora.txtCPFCNPJ.Enabled = false;
            frmAlterarTransportadora.ShowDialog();
            frmAlterarTransportadora.Dispose();

            if (frmAlterarTransportadora._executouOperacao)
            {
                CarregarTransportadoras();
            }

            txtFiltro.Focus();
        }

        private void btnExcluirTransportadora_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja realmente excluir a transportadora '" + gridTransportadoras.Rows[gridTransportadoras.CurrentRow.Index].Cells["TransportadoraNomeRazaoSocial"].Value.ToString() + "' selecionada?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                transportadorasInfo objTransportadorasInfo = new transportadorasInfo();

                // The info object carries only the ID; the list reloads only if Excluir returns
                // true.
                objTransportadorasInfo.TransportadoraID = Convert.ToInt32(gridTransportadoras.Rows[gridTransportadoras.CurrentRow.Index].Cells["TransportadoraID"].Value);

                if (_objTransportadorasControl.Excluir(objTransportadorasInfo))
                {
                    CarregarTransportadoras();
                }

                txtFiltro.Focus();
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Substring search over four columns; phone and address are not searched. The
                // empty catch swallows any failure here, including bs not yet being set.
                bs.Filter =
                string.Format(
                        "TransportadoraNomeRazaoSocial LIKE '%{0}%' OR TransportadoraNomeFantasiaApelido LIKE '%{0}%' OR TransportadoraCPFCNPJ LIKE '%{0}%' OR Cidade LIKE '%{0}%'",
                        EscaparFiltro(txtFiltro.Text));

                btnAlterarTransportadora.Enabled = btnExcluirTransportadora.Enabled = gridTransportadoras.Rows.Count > 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Doubles single quotes so the literal stays closed, and wraps [ ] * % in brackets so the
        /// filter expression treats them as plain characters, e.g. "50%" becomes "50[%]". Null is
        /// treated as empty, giving LIKE '%%', which matches every non-null value.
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
            // Down or Enter moves into the grid; SuppressKeyPress stops the text box from also
            // handling the key.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridTransportadoras.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void FrmGerenciamentoTransportadoras_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 and F4 check Enabled so the shortcuts follow the same empty-grid rule as the
            // buttons. F5 clears the text, which raises TextChanged and resets the filter.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
            {
                btnNovaTransportadora_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarTransportadora.Enabled)
                btnAlterarTransportadora_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirTransportadora.Enabled)
                btnExcluirTransportadora_Click(sender, e);
            else if (e.KeyCode == Keys.F5)
            {
                txtFiltro.Clear();
                txtFiltro.Focus();
            }
        }

        /// <summary>
        /// Filled only on the external-search path just before closing; otherwise they keep their
        /// defaults.
        /// </summary>
        public int _transportadoraID { get; set; }
        public string _transportadoraRazaoSocialNome { get; set; }

        private void gridTransportadoras_DoubleClick(object sender, EventArgs e)
        {
            if (gridTransportadoras.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    _transportadoraID = Convert.ToInt32(gridTransportadoras.Rows[gridTransportadoras.CurrentRow.Index].Cells["TransportadoraID"].Value);
                    _transportadoraRazaoSocialNome = gridTransportadoras.Rows[gridTransportadoras.CurrentRow.Index].Cells["TransportadoraNomeRazaoSocial"].Value.ToString();
                    this.Close();
                }
                else
                {
                    btnAlterarTransportadora_Click(sender, e);
                }
            }
        }

        private void gridTransportadoras_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a row behaves exactly like a double-click.
            if (e.KeyCode == Keys.Enter)
            {
                gridTransportadoras_DoubleClick(sender, e);
            }
        }
    }
}
