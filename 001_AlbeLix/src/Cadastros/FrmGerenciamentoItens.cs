using MelviRo.Classes;
using AlbeLix.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Tela de gerenciamento de itens
    /// </summary>
    public partial class FrmGerenciamentoItens : Form
    {
        #region Variáveis Privadas

        /// <summary>
        /// DataTable de itens
        /// </summary>
        DataTable dtitens = null;

        /// <summary>
        /// BindingSource
        /// </summary>
        BindingSource bs = null;

        #endregion

        #region Controladores
        /// <summary>
        /// Instância dos itens
        /// </summary>
        private itensControl _objItensControl = new itensControl();
        #endregion

        #region Variáveis de estanciação

        /// <summary>
        /// Indica que é pesquisa externa
        /// </summary>
        private bool _pesquisaExterna = false;

        #endregion

        #region Métodos de Inicialização

        /// <summary>
        /// Método que inicializa a tela de filtro de itens
        /// </summary>
        /// <param name="paramPesquisaExterna"></param>
        public FrmGerenciamentoItens(bool paramPesquisaExterna)
        {
            InitializeComponent();
            // The icon depends on whether integra.png sits in the startup folder.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Resources.integra;
            }
            else
            {
                Icon = Resources.play_favicon;
            }
            _pesquisaExterna = paramPesquisaExterna;
        }

        #endregion

        #region Métodos de Controle

        /// <summary>
        /// Método que chama a tela para um novo item
        /// </summary>
        private void btnNovoItem_Click(object sender, EventArgs e)
        {
            FrmItem form = new FrmItem();
            form.ShowInTaskbar = false;
            form.Text = "Novo item";
            form.ShowDialog();
            form.Dispose();
            // The list reloads only when the item form reports that it completed an operation.
            if (form._executouOperacao)
                CarregarItens();
            txtFiltro.Focus();
        }

        /// <summary>
        /// Prssionando escape fechar tela
        /// </summary>
        private void FrmGerenciamentoItens_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts fire even while the grid or the filter box has
            // focus.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F2)
            {
                btnNovoItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarItem.Enabled)
            {
                btnAlterarItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F4 && btnExcluirItem.Enabled)
            {
                btnExcluirItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                txtFiltro.Clear();
                txtFiltro.Focus();
            }
        }

        #endregion

        #region Carregar Dados

        /// <summary>
        /// This runs on a worker thread. It only fills dtitens, and the completed handler binds it
        /// to the grid on the UI thread.
        /// </summary>
        private void threadCarregarDados_DoWork(object sender, DoWorkEventArgs e)
        {
            dtitens = new DataTable();
            // The company code is read from the first row of the logged-in company table, and the
            // lookup flag is passed on to the query.
            dtitens = _objItensControl.PesquisarItensDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), _pesquisaExterna);
        }

        private void threadCarregarDados_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao carregar os itens: " + e.Error.Message, "Erro do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each load builds a new BindingSource, so a filter already typed is not carried over;
            // it applies again only on the next text change.
            bs = new BindingSource();
            bs.DataSource = dtitens;
            gridItens.DataSource = bs;
            lblResultadosEncontrado.Text = gridItens.Rows.Count + " ITENS ENCONTRADOS!";
            // Edit and delete are enabled only when rows exist. The F3/F4 shortcuts check Enabled,
            // so they follow the same rule.
            btnAlterarItem.Enabled = btnExcluirItem.Enabled = gridItens.Rows.Count > 0;
            if (!_pesquisaExterna)
            {
                // Rows whose ItemSituacao is "0" are painted red, but only in management mode, not
                // in lookup mode.
                foreach (DataGridViewRow itens in gridItens.Rows)
                {
                    if (itens.Cells["ItemSituacao"].Value.ToString() == "0")
                        itens.DefaultCellStyle.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Método que carrega os itens da empresa que está logada
        /// </summary>
        private void CarregarItens()
        {
            // A reload requested while one is still running is dropped, not queued.
            if (!threadCarregarDados.IsBusy)
            {
                threadCarregarDados.RunWorkerAsync();
            }
        }

        #endregion

        #region Controladores de componentes

        /// <summary>
        /// Evento de inicialização do form
        /// </summary>
        private void FrmGerenciamentoItens_Load(object sender, EventArgs e)
        {
            CarregarItens();
        }

        /// <summary>
        /// Método que realiza a busca conforme o usuário digita algo
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled so the typed text stays inside the quoted pattern. Any
                // exception from an invalid expression is swallowed, and so is the one from typing
                // before the first load has created bs.
                bs.Filter = string.Format("ItemDescricao LIKE '%{0}%' OR ItemNCM LIKE '%{0}%' OR GrupoDescricao LIKE '%{0}%' OR ItemCodigoFornecedor LIKE '%{0}%'", txtFiltro.Text.Replace("'", "''"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Método que desce o foco do grid para digitação
        /// </summary>
        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridItens.Focus();
                // SuppressKeyPress keeps the text box from also handling the Down or Enter key.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Altera item
        /// </summary>
        private void btnAlterarItem_Click(object sender, EventArgs e)
        {
            if (gridItens.CurrentRow == null)
                return;
            FrmItem form = new FrmItem();
            form.ShowInTaskbar = false;
            form.Text = "Alterando item";
            // CurrentRow can be null when the filter leaves no rows, so it is checked above.
            form._itemID = Convert.ToInt32(gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemID"].Value);
            form.ShowDialog();
            form.Dispose();
            if (form._executouOperacao)
            {
                CarregarItens();
            }
            txtFiltro.Focus();
        }

        /// <summary>
        /// Método que exclui um item já cadastro
        /// </summary>
        private void btnExcluirItem_Click(object sender, EventArgs e)
        {
            if (gridItens.CurrentRow == null)
                return;
            // The invoiced check runs before the confirmation, so an invoiced item is refused
            // without asking.
            int itensFaturados = _objItensControl.PesquisarItemFaturado(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemID"].Value));
            if (itensFaturados > 0)
            {
                MessageBox.Show("Item já faturado, não será possivel excluir!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("Deseja realmente excluir o item " + gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemDescricao"].Value.ToString() + " selecionado?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                itensInfo itensInfo = new itensInfo();
                itensInfo.ItemID = Convert.ToInt32(gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemID"].Value);
                itensInfo.ItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                if (_objItensControl.Excluir(itensInfo))
                {
                    // The item's prices go with it, so a later item given this ID starts without them.
                    new itensPrecosVendasControl().Excluir(new itensPrecosVendasInfo { PrecoItemID = itensInfo.ItemID, PrecoEmpresaID = itensInfo.ItemEmpresaID });
                    CarregarItens();
                }
                txtFiltro.Focus();
            }
        }

        /// <summary>
        /// Método que define o código do item que será retornado para a tela que chamou outra de pesquisa
        /// </summary>
        public int _itemID { get; set; }

        /// <summary>
        /// Método que define a descrição do item que será retornado para a tela que chamou outra de pesquisa
        /// </summary>
        public string _itemDescricao { get; set; }

        /// <summary>
        /// Método que altera o item ou manda o item para a tela chamadora
        /// </summary>
        private void gridItens_DoubleClick(object sender, EventArgs e)
        {
            if (gridItens.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    // In lookup mode the caller reads these properties after Close. If the screen
                    // closes without a choice, they keep their defaults, 0 and null.
                    _itemID = Convert.ToInt32(gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemID"].Value);
                    _itemDescricao = gridItens.Rows[gridItens.CurrentRow.Index].Cells["ItemDescricao"].Value.ToString();
                    Close();
                }
                else
                {
                    // In management mode a double-click opens the selected item for editing.
                    btnAlterarItem_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento de tecla pressionada
        /// </summary>
        private void gridItens_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid does the same as a double-click.
            if (e.KeyCode == Keys.Enter)
                gridItens_DoubleClick(sender, e);
        }

        #endregion
    }
}
