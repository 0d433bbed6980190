/*
 * Shows a company's suppliers in a grid, filters them as the user types, opens the supplier editor
 * to add or change one, and asks before deleting one. Loading is split across a background worker:
 * DoWork fills dtFornecedores off the UI thread, and RunWorkerCompleted binds that table through a
 * new BindingSource, updates the count label and enables or disables buttons. In external-search
 * mode, a double-click stores the row's ID and name in public fields and closes the form so the
 * caller can read them. Otherwise a double-click opens the editor instead. Keys F2 to F5 mirror
 * the buttons and clear the filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlbeLix.Componentes;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoFornecedores : Form
    {
        MelviRo.Classes.fornecedoresControl _objFornecedoresControl = new MelviRo.Classes.fornecedoresControl();
        DataTable dtFornecedores;
        BindingSource bs;
        /// <summary>
        /// Passed to the data query, chooses what a double-click does, and turns off the red
        /// marking of rows.
        /// </summary>
        bool _pesquisaExterna = false;
        /// <summary>
        /// Keeps 0 and an empty name unless a row was picked by double-click in external-search
        /// mode.
        /// </summary>
        public int _fornecedorID = 0;
        public string _fornecedorNome = string.Empty;

        public FrmGerenciamentoFornecedores(bool paramPesquisaExterna)
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;
            _pesquisaExterna = paramPesquisaExterna;
        }

        private void btnNovoFornecedor_Click(object sender, EventArgs e)
        {
            FrmFornecedor frmFornecedor = new FrmFornecedor();
            frmFornecedor.ShowInTaskbar = false;
            frmFornecedor.Text = "Novo fornecedor";
            frmFornecedor.ShowDialog();
            frmFornecedor.Dispose();

            // The editor's field can still be read after Dispose. The grid reloads only when the
            // editor reports an operation.
            if (frmFornecedor._executouOperacao)
                CarregarFornecedores();
        }

        private void CarregarFornecedores()
        {
            // A request made while a load is running is dropped, not queued.
            if (!threadCarregarFornecedores.IsBusy)
            {
                threadCarregarFornecedores.RunWorkerAsync();
            }
        }

        private void threadCarregarFornecedores_DoWork(object sender, DoWorkEventArgs e)
        {
            dtFornecedores = new DataTable();
            // Only the first row's Codigo of the logged-in company table is used. An exception
            // here reaches the completion handler as e.Error.
            dtFornecedores = _objFornecedoresControl.PesquisarFornecedoresDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _pesquisaExterna);
        }

        private void threadCarregarFornecedores_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao carregar os fornecedores: " + e.Error.Message, "Aviso do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bs = new BindingSource();
            bs.DataSource = dtFornecedores;
            gridFornecedores.DataSource = bs;

            // The N0 format groups digits by the current culture, e.g. 1234 rows shows "1,234"
            // under an English culture.
            lblResultadosEncontrado.Text = gridFornecedores.Rows.Count.ToString("N0") + " FORNECEDORE(S) ENCONTRADO(S)!";

            // Edit and delete both read CurrentRow, so they stay enabled only while the grid has
            // rows. The F3 and F4 keys check these same flags.
            btnAlterarFornecedor.Enabled = btnExcluirFornecedor.Enabled = (gridFornecedores.Rows.Count > 0);

            if (!_pesquisaExterna)
            {
                foreach (DataGridViewRow linha in gridFornecedores.Rows)
                {
                    // A value of "0" in the hidden situation column paints the whole row red.
                    if (linha.Cells["FornecedorSituacao"].Value.ToString() == "0")
                        linha.DefaultCellStyle.BackColor = Color.Red;
                }
            }
        }

        private void FrmGerenciamentoFornecedores_Load(object sender, EventArgs e)
        {
            CarregarFornecedores();
        }

        private void btnAlterarFornecedor_Click(object sender, EventArgs e)
        {
            FrmFornecedor frmFornecedor = new FrmFornecedor();
            frmFornecedor.ShowInTaskbar = false;
            frmFornecedor.Text = "Alterando Fornecedor";
            frmFornecedor._fornecedorID = Convert.ToInt32(gridFornecedores.Rows[gridFornecedores.CurrentRow.Index].Cells["FornecedorID"].Value);
            frmFornecedor.txtCpfCnpj.Enabled = false;
            frmFornecedor.ShowDialog();
            frmFornecedor.Dispose();

            if (frmFornecedor._executouOperacao)
            {
                CarregarFornecedores();
            }

            txtFiltro.Focus();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // bs is null until the first load completes, so typing earlier throws. The empty catch
            // swallows that and any filter syntax error, leaving the grid as it was.
            try
            {
                // Doubling single quotes keeps the typed text inside the literal, e.g. a'b becomes
                // LIKE '%a''b%'. The same text is matched against name, trade name, CPF/CNPJ and
                // city.
                bs.Filter = string.Format("FornecedorNomeRazaoSocial LIKE '%{0}%' OR FornecedorFantasiaApelido LIKE '%{0}%' OR FornecedorCPFCNPJ LIKE '%{0}%' OR Cidade LIKE '%{0}%'", txtFiltro.Text.Replace("'", "''"));
                btnAlterarFornecedor.Enabled = btnExcluirFornecedor.Enabled = (gridFornecedores.Rows.Count > 0);
            }
            catch (Exception)
            {
            }
        }

        private void btnExcluirFornecedor_Click(object sender, EventArgs e)
        {
            string _nomeFornecedorCliente = gridFornecedores.Rows[gridFornecedores.CurrentRow.Index].Cells["FornecedorNomeRazaoSocial"].Value.ToString();

            if (MessageBox.Show("Deseja realmente excluir o fornecedor " + _nomeFornecedorCliente + " selecionado?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
            {
                MelviRo.Classes.fornecedoresInfo objFornecedoresInfo = new MelviRo.Classes.fornecedoresInfo();
                objFornecedoresInfo.FornecedorID = Convert.ToInt32(gridFornecedores.Rows[gridFornecedores.CurrentRow.Index].Cells["FornecedorID"].Value);

                // The grid reloads only when Excluir returns true.
                if (_objFornecedoresControl.Excluir(objFornecedoresInfo))
                {
                    CarregarFornecedores();
                }

                txtFiltro.Focus();
            }
        }

        private void FrmGerenciamentoFornecedores_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F2)
            {
                // F2 is always honoured, while F3 and F4 act only when their buttons are enabled.
                btnNovoFornecedor_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarFornecedor.Enabled)
            {
                btnAlterarFornecedor_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F4 && btnExcluirFornecedor.Enabled)
            {
                btnExcluirFornecedor_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                txtFiltro.Clear();
                txtFiltro.Focus();
            }
        }

        private void gridFornecedores_DoubleClick(object sender, EventArgs e)
        {
            if (gridFornecedores.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    _fornecedorID = Convert.ToInt32(gridFornecedores.Rows[gridFornecedores.CurrentRow.Index].Cells["FornecedorID"].Value);
                    _fornecedorNome = gridFornecedores.Rows[gridFornecedores.CurrentRow.Index].Cells["FornecedorNomeRazaoSocial"].Value.ToString();
                    this.Close();
                }
                else
                {
                    btnAlterarFornecedor_Click(sender, e);
                }
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridFornecedores.Focus();

                // Suppressing the key press means Down or Enter only moves focus to the grid and
                // is not also handled by the text box.
                e.SuppressKeyPress = true;
            }
        }
    }
}
