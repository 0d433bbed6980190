/*
 * Lists the price tables of the logged-in company in a grid and filters them by description as the
 * user types. It opens FrmTabelaPreco as a modal dialog to create or edit a table, and deletes the
 * selected table after a confirmation. CarregarTabelas replaces the BindingSource on every reload.
 * The filter set in txtConteudoBuscar_TextChanged belongs to that BindingSource, so a reload
 * starts unfiltered until the text changes again. Escape, F2, F3, F4 and F5 are handled in the
 * form's KeyDown.
 */
using System;
using System.Windows.Forms;
using MelviRo.Classes;
using System.Data;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoTabelasPrecos : Form
    {
        #region VARIAVEIS E OBJETOS GLOBAIS
        private tabelasPrecosControl _objTabelasControl = new tabelasPrecosControl();
        /// <summary>
        /// When true, double-clicking a row does not open the edit dialog.
        /// </summary>
        private Boolean _pesquisaExterna = false;
        #endregion

        #region CONSTRUTOR DO FORM

        public FrmGerenciamentoTabelasPrecos(bool paramPesquisaExterna)
        {
            InitializeComponent();

            Icon = Properties.Resources.play_favicon;

            _pesquisaExterna = paramPesquisaExterna;
        }

        #endregion

        #region EVENTOS DOS COMPONENTES

        private void btnNovaTabela_Click(object sender, EventArgs e)
        {
            FrmTabelaPreco t = new FrmTabelaPreco();
            t.ShowInTaskbar = false;
            t.Text = "Nova tabela";
            t.ShowDialog();
            t.Dispose();

            // _executouOperacao is read after Dispose, and the grid reloads only when the dialog
            // reports that it ran an operation.
            if (t._executouOperacao)
                CarregarTabelas();

            txtConteudoBuscar.Focus();
        }

        void CarregarTabelas()
        {

            DataTable dt = new DataTable();
            // The company code comes from the "Codigo" column of the first row of
            // FrmPrincipal.dtEmpresaLogada.
            dt = _objTabelasControl.PesquisarTabelasDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            bs = new BindingSource();
            bs.DataSource = dt;

            gridTabelas.DataSource = bs;

            lblResultadosEncontrado.Text = gridTabelas.Rows.Count.ToString() + " TABELAS ENCONTRADAS!";

            // With an empty grid both buttons are disabled, and the F3 and F4 shortcuts check
            // these same flags, so the handlers that read CurrentRow are not reached.
            btnAlterarTabela.Enabled = btnExcluirTabela.Enabled = gridTabelas.Rows.Count > 0;
        }

        private void FrmGerenciamentoTabelasPrecos_Load(object sender, EventArgs e)
        {
            CarregarTabelas();
        }

        private void btnExcluirTabela_Click(object sender, EventArgs e)
        {
            // The description shown in the prompt and the ID to delete both come from the current
            // row. The list reloads only when Excluir returns true.
            if (MessageBox.Show("Deseja realmente excluir a tabela de preço '" + gridTabelas.Rows[gridTabelas.CurrentRow.Index].Cells["TabelaDescricao"].Value.ToString() + "' selecionada?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                tabelasPrecosInfo tabInfo = new tabelasPrecosInfo();
                tabInfo.TabelaID = Convert.ToInt32(gridTabelas.Rows[gridTabelas.CurrentRow.Index].Cells["TabelaID"].Value);

                if (_objTabelasControl.Excluir(tabInfo))
                {
                    CarregarTabelas();
                }

                txtConteudoBuscar.Focus();

            }

        }

        private void FrmGerenciamentoTabelasPrecos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
            {
                txtConteudoBuscar.Clear();
                txtConteudoBuscar.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                btnNovaTabela_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarTabela.Enabled)
                btnAlterarTabela_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirTabela.Enabled)
                btnExcluirTabela_Click(sender, e);
        }

        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled so they stay inside the LIKE literal; typing D'a gives
                // TabelaDescricao LIKE '%D''a%'. Any exception here is swallowed, and the grid
                // keeps its previous state.
                bs.Filter = string.Format("TabelaDescricao LIKE '%{0}%'", txtConteudoBuscar.Text.Replace("'", "''"));
                // The buttons are re-evaluated against the row count after filtering.
                btnAlterarTabela.Enabled = btnExcluirTabela.Enabled = gridTabelas.Rows.Count > 0;
            }
            catch (Exception)
            {
            }
        }

        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridTabelas.Focus();
                // Suppressing the key keeps Enter or Down from also acting in the text box after
                // focus moves to the grid.
                e.SuppressKeyPress = true;
            }
        }

        private void btnAlterarTabela_Click(object sender, EventArgs e)
        {
            FrmTabelaPreco t = new FrmTabelaPreco();
            t.ShowInTaskbar = false;
            // _tabelaID is set before ShowDialog so the dialog knows which table to edit.
            t._tabelaID = Convert.ToInt32(gridTabelas.Rows[gridTabelas.CurrentRow.Index].Cells["TabelaID"].Value);
            t.Text = "Alterando tabela";
            t.ShowDialog();
            t.Dispose();

            if (t._executouOperacao)
            {
                CarregarTabelas();
            }

            txtConteudoBuscar.Focus();
        }

        private void gridTabelas_DoubleClick(object sender, EventArgs e)
        {
            if (gridTabelas.Rows.Count > 0)
            {
                // Double-click editing is skipped when the form was opened with
                // paramPesquisaExterna set to true.
                if (_pesquisaExterna.Equals(false))
                {
                    btnAlterarTabela_Click(sender, e);
                }
            }
        }
        #endregion
    }
}
