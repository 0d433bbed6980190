/*
 * Lists clients in a grid, filters them as the user types, and opens a client form to add or edit
 * a row or deletes the selected one. CarregarClientes starts the background worker. DoWork fills
 * dtClientes, and RunWorkerCompleted binds it through a new BindingSource, updates the count label
 * and the edit and delete buttons, and outside external-search mode paints rows whose
 * ClienteSituacao is "0" red. In external-search mode the form acts as a picker: double-click or
 * Enter stores the chosen ID and name in the public fields and closes the form.
 */
using MelviRo.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoClientes : Form
    {
        /// <summary>
        /// paramPesquisaExterna selects picker mode and is also passed to the query in DoWork.
        /// </summary>
        public FrmGerenciamentoClientes(Boolean paramPesquisaExterna)
        {
            InitializeComponent();
            // The icon depends only on whether integra.png exists in the startup folder.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }
            _pesquisaExterna = paramPesquisaExterna;
        }

        private void btnNovoCliente_Click(object sender, EventArgs e)
        {
            FrmCliente nCliente = new FrmCliente();

            nCliente.ShowInTaskbar = false;
            nCliente.Text = "Novo cliente";
            nCliente.ShowDialog();
            nCliente.Dispose();

            // The list is reloaded only when the dialog reports that it completed an operation.
            if (nCliente._executouOperacao) CarregarClientes();
            
            txtFiltro.Focus();
        }

        private void CarregarClientes()
        {
            // A load requested while another is running is ignored, not queued.
            if (!threadCarregarClientes.IsBusy)
            {
                threadCarregarClientes.RunWorkerAsync();
            }
        }

        private void threadCarregarClientes_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread and reads the first row of the logged-in company
            // table; any exception surfaces as e.Error in RunWorkerCompleted.
            dtClientes = new DataTable();
            dtClientes = _objClientesControl.PesquisarClientesDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _pesquisaExterna);
        }

        private void threadCarregarClientes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the grid keeps whatever data it showed before.
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao carregar os clientes: " + e.Error.Message, "Erro do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A fresh BindingSource is created on each load, so text already in txtFiltro is not
            // applied to the new data until the text changes again.
            bs = new BindingSource();
            bs.DataSource = dtClientes;
            gridClientes.DataSource = bs;
            // With AllowUserToAddRows off, Rows.Count equals the number of data rows; "N0" adds
            // group separators, e.g. 1234 becomes "1,234" in cultures that use a comma.
            lblResultadosEncontrado.Text = gridClientes.Rows.Count.ToString("N0") + " CLIENTE(S) ENCONTRADO(S)!";

            btnAlterarCliente.Enabled = btnExcluirCliente.Enabled = gridClientes.Rows.Count > 0;

            if (!_pesquisaExterna)
            {
                foreach (DataGridViewRow linha in gridClientes.Rows)
                {
                    if (linha.Cells["ClienteSituacao"].Value.ToString() == "0") linha.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                }
            }
        }

        private void FrmGerencimentoClientes_Load(object sender, EventArgs e)
        {
            CarregarClientes();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Enter or Down from also reaching the text box after focus
            // moves to the grid.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridClientes.Focus();
                e.SuppressKeyPress = true;
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Quotes are doubled so a name like D'Ávila becomes D''Ávila inside the
                // expression; the exception from a null bs before the first load, or from an
                // expression the filter rejects, is swallowed and the previous filter stays.
                bs.Filter = string.Format("ClienteNomeRazaoSocial LIKE '%{0}%' OR ClienteFantasiaApelido LIKE '%{0}%' OR ClienteCPFCNPJ LIKE '%{0}%' OR Cidade LIKE '%{0}%'", txtFiltro.Text.Replace("'", "''"));
            }
            catch (Exception)
            {
            }
        }

        private void FrmGerencimentoClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts fire whichever control has focus; F3 and F4 are
            // honoured only while their buttons are enabled.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F2)
                btnNovoCliente_Click(sender, e);
            else if (e.KeyCode == Keys.F3 && btnAlterarCliente.Enabled)
                btnAlterarCliente_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirCliente.Enabled)
                btnExcluirCliente_Click(sender, e);
            else if (e.KeyCode == Keys.F5)
            {
                // Clearing fires TextChanged with empty text, whose LIKE '%%' filter shows every
                // row.
                txtFiltro.Clear();
                txtFiltro.Focus();
            }
        }

        private void btnAlterarCliente_Click(object sender, EventArgs e)
        {
            if (gridClientes.CurrentRow == null) return;

            FrmCliente nCliente = new FrmCliente();

            nCliente.ShowInTaskbar = false;
            nCliente.Text = "Alterando Cliente";
            // The ID is read from the hidden ClienteID column, and the CPF/CNPJ field is locked
            // while editing.
            nCliente._clienteID = Convert.ToInt32(gridClientes.Rows[gridClientes.CurrentRow.Index].Cells["ClienteID"].Value);
            nCliente.txtCPFCNPJ.Enabled = false;
            nCliente.ShowDialog();
            nCliente.Dispose();

            if (nCliente._executouOperacao)
            {
                CarregarClientes();
            }

            txtFiltro.Focus();
        }

        private void gridClientes_DoubleClick(object sender, EventArgs e)
        {
            if (gridClientes.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    _clienteID = Convert.ToInt32(gridClientes.Rows[gridClientes.CurrentRow.Index].Cells["ClienteID"].Value);
                    _clienteNome = gridClientes.Rows[gridClientes.CurrentRow.Index].Cells["ClienteNomeRazaoSocial"].Value.ToString();
                    this.Close();
                }
                else
                {
                    btnAlterarCliente_Click(sender, e);
                }
            }
        }

        private void gridClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the double-click behaviour: pick in external mode, edit otherwise.
            if (e.KeyCode == Keys.Enter)
            {
                gridClientes_DoubleClick(sender, e);
            }
        }

        private void btnExcluirCliente_Click(object sender, EventArgs e)
        {
            if (gridClientes.CurrentRow == null) return;

            if (MessageBox.Show("Deseja realmente excluir o cliente " + gridClientes.Rows[gridClientes.CurrentRow.Index].Cells["ClienteNomeRazaoSocial"].Value.ToString() + " selecionado?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                clientesInfo nClientesInfo = new clientesInfo();
                nClientesInfo.ClienteID = Convert.ToInt32(gridClientes.Rows[gridClientes.CurrentRow.Index].Cells["ClienteID"].Value);
                // The list is reloaded only when Excluir returns true.
                if (_objClientesControl.Excluir(nClientesInfo))
                {
                    CarregarClientes();
                }
                txtFiltro.Focus();
            }
        }
    }
}
