/*
 * Lists the item groups of the logged-in company in a grid bound through a BindingSource and
 * filters them by description as the user types. New and edit open an FrmGrupoItem dialog, and
 * delete calls gruposItensControl.Excluir; after a change the dialog or control reports,
 * CarregarGrupos reloads the whole list. Built with paramPesquisaExterna true, the form works as a
 * picker: double-click or Enter on a row stores its code and description in the public properties
 * and closes the form. Function keys mirror the buttons.
 */
using MelviRo.Classes;
using System;
using System.Data;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoGruposItens : Form
    {
        private gruposItensControl _objGrupoControl = new gruposItensControl();
        /// <summary>
        /// Created anew on each reload, so a filter set on the previous instance is not carried
        /// over until the search text changes again.
        /// </summary>
        private BindingSource bs;
        /// <summary>
        /// When true, choosing a row hands it back through the properties instead of opening the
        /// edit dialog.
        /// </summary>
        private bool _pesquisaExterna = false;

        #region Propriedades

        /// <summary>
        /// Filled only in picker mode, from the chosen row, just before the form closes.
        /// </summary>
        public int _grupoID { get; set; }
        public string _grupoDescricao { get; set; }

        #endregion

        public FrmGerenciamentoGruposItens(bool paramPesquisaExterna)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.play_favicon;
            _pesquisaExterna = paramPesquisaExterna;
        }

        private void btnNovoGrupo_Click(object sender, EventArgs e)
        {
            var grupoNovo = new FrmGrupoItem();
            grupoNovo.ShowInTaskbar = false;
            grupoNovo.Text = "Novo Grupo";
            grupoNovo.ShowDialog();
            grupoNovo.Dispose();

            // The flag is read after Dispose, and the list is reloaded only when the dialog
            // reports a change.
            if (grupoNovo._executouOperacao)
                CarregarGrupos();
        }

        private void FrmGerenciamentoGruposItens_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form whatever control has focus; F3 and F4
            // act only while their buttons are enabled, which CarregarGrupos ties to the grid
            // having rows.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F5)
            {
                this.txtConteudoBuscar.Clear();
                this.txtConteudoBuscar.Focus();
            }
            else if (e.KeyCode == Keys.F2)
                this.btnNovoGrupo_Click(sender, e);
            else if (e.KeyCode == Keys.F3 && btnAlterarGrupo.Enabled)
                this.btnAlterarGrupo_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirGrupo.Enabled)
                this.btnExcluirGrupo_Click(sender, e);
        }

        private void CarregarGrupos()
        {
            DataTable dt = new DataTable();
            // The Codigo column of the first row of the logged-in company table selects which
            // company's groups are loaded.
            dt = _objGrupoControl.PesquisarGruposDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            bs = new BindingSource();
            bs.DataSource = dt;
            gridGrupos.DataSource = bs;
            // With seven rows the label reads "7 GRUPOS ENCONTRADOS"; user-added rows are off, so
            // no blank row is counted.
            this.lblResultadosEncontrado.Text = gridGrupos.Rows.Count.ToString() + " GRUPOS ENCONTRADOS";
            this.btnAlterarGrupo.Enabled = this.btnExcluirGrupo.Enabled = gridGrupos.Rows.Count > 0;
        }

        private void FrmGerenciamentoGruposItens_Load(object sender, EventArgs e)
        {
            CarregarGrupos();
        }

        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Doubling single quotes keeps the typed text inside the filter's string literal:
                // typing d'agua gives GrupoDescricao LIKE '%d''agua%'. Any exception from setting
                // the filter is swallowed.
                bs.Filter = string.Format("GrupoDescricao LIKE '%{0}%'", txtConteudoBuscar.Text.Replace("'", "''"));
            }
            catch (Exception)
            {
            }
        }

        private void btnAlterarGrupo_Click(object sender, EventArgs e)
        {
            if (gridGrupos.CurrentRow == null) return;
            var grupoNovo = new FrmGrupoItem();
            grupoNovo.ShowInTaskbar = false;
            grupoNovo._grupoID = Convert.ToInt32(gridGrupos.Rows[gridGrupos.CurrentRow.Index].Cells["GrupoID"].Value);
            grupoNovo.Text = "Alterando grupo";
            grupoNovo.ShowDialog();
            grupoNovo.Dispose();

            if (grupoNovo._executouOperacao)
            {
                CarregarGrupos();
            }

            txtConteudoBuscar.Focus();
        }

        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Down or Enter from also acting in the text box once focus
            // moves to the grid.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                gridGrupos.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void gridGrupos_DoubleClick(object sender, EventArgs e)
        {
            if (gridGrupos.Rows.Count > 0)
            {
                if (this._pesquisaExterna.Equals(false))
                {
                    btnAlterarGrupo_Click(sender, e);
                }
                else
                {
                    // Values come from the current row's GrupoID and GrupoDescricao cells.
                    this._grupoID = Convert.ToInt32(gridGrupos.Rows[gridGrupos.CurrentRow.Index].Cells["GrupoID"].Value);
                    this._grupoDescricao = gridGrupos.Rows[gridGrupos.CurrentRow.Index].Cells["GrupoDescricao"].Value.ToString();
                    this.Close();
                }
            }
        }

        private void btnExcluirGrupo_Click(object sender, EventArgs e)
        {
            if (gridGrupos.CurrentRow == null) return;
            if (MessageBox.Show("Deseja realmente excluir o grupo '" + gridGrupos.Rows[gridGrupos.CurrentRow.Index].Cells["GrupoDescricao"].Value.ToString() + "' selecionado?",
                                "Pergunta do sistema",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                gruposItensInfo infogrupo = new gruposItensInfo();
                infogrupo.GrupoID = Convert.ToInt32(gridGrupos.Rows[gridGrupos.CurrentRow.Index].Cells["GrupoID"].Value);
                // The grid is reloaded only when Excluir returns true; focus goes back to the
                // search box either way.
                if (_objGrupoControl.Excluir(infogrupo))
                {
                    CarregarGrupos();
                }

                txtConteudoBuscar.Focus();
            }
        }

        private void gridGrupos_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the grid behaves like a double-click: edit normally, or pick and close in
            // picker mode.
            if (e.KeyCode == Keys.Return)
                gridGrupos_DoubleClick(sender, e);
        }
    }
}
