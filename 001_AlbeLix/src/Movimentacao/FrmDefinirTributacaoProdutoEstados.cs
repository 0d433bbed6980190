/*
 * Attaches a tax group to one item, or to every item of an item group, for each checked state and
 * a chosen person type and recipient type, and also lists and deletes such attachments. On the
 * first tab, lookup dialogs fill _grupoItemID and _grupoImpostoID, the state grid starts with
 * every state checked, and Save inserts or updates one record per item and checked state. The
 * second tab binds dtTributacoes, which CarregarTributacao reloads whenever the item, group or
 * mode changes. Rows ticked there are deleted with the Delete key, which reaches the form because
 * KeyPreview is on. Every read and write is scoped to the company code in the first row of
 * FrmPrincipal.dtEmpresaLogada.
 */
using MelviRo.Classes;
using AlbeLix.Cadastros;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using AlbeLix.Properties;

namespace AlbeLix.Movimentacao
{
    public partial class FrmDefinirTributacaoProdutoEstados : Form
    {
        private estadosControl _objEstadosControl = new estadosControl();
        private tributacao_AtribuicaoImpostosControl _objTributacaoImpostosControl = new tributacao_AtribuicaoImpostosControl();
        private itensControl _objItensControl = new itensControl();
        /// <summary>
        /// Holds an item ID while the Item radio is checked and an item group ID otherwise; zero
        /// means nothing is selected, which Save rejects and CarregarTributacao still passes on as
        /// its filter.
        /// </summary>
        private int _grupoItemID = 0;
        /// <summary>
        /// Tax group picked in the lookup dialog; zero blocks Save.
        /// </summary>
        private int _grupoImpostoID = 0;

        public FrmDefinirTributacaoProdutoEstados()
        {
            InitializeComponent();

            // Only the file's existence is tested; the icon itself always comes from the embedded
            // resources.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                this.Icon = Resources.integra;
            }
            else
            {
                this.Icon = Resources.play_favicon;
            }
            // Index 0 is the "0 - ..." entry in both combos, so both codes start at 0; the chained
            // assignment sets the destination combo first, then the person combo.
            cbbTipoPessoa.SelectedIndex = cbbTipoDestinatario.SelectedIndex = 0;
        }


        /// <summary>
        /// Rebuilds the state grid with every state checked; since LimparCampos calls this too, any
        /// unticking is lost on reset and after each save.
        /// </summary>
        private void CarregarEstados()
        {
            DataTable dtEstados = new DataTable();

            dtEstados = _objEstadosControl.PesquisarEstados();

            gridEstados.Rows.Clear();

            foreach (DataRow row in dtEstados.Rows)
            {
                // Values follow the column order EstaCodi, Check, EstaNome, EstaSigl, so the
                // hidden first column keeps the state code read by Save.
                this.gridEstados.Rows.Add(row["Codigo"].ToString(), true, row["Nome"].ToString(), row["Sigla"].ToString());
            }
            lblQuantidadeEstados.Text = gridEstados.Rows.Count + " ESTADOS!";
        }

        private void FrmDefinirTributacaoProdutoEstados_Load(object sender, EventArgs e)
        {
            CarregarEstados();
        }

        /// <summary>
        /// Opens the item or item group lookup modally according to the mode; the dialog's ID
        /// replaces _grupoItemID, and a value not above zero restores the placeholder text before
        /// the second tab is reloaded for the new selection.
        /// </summary>
        private void btnFindItemGrupoProduto_Click(object sender, EventArgs e)
        {
            if (rbtItem.Checked)
            {
                FrmGerenciamentoItens frm = new FrmGerenciamentoItens(true);
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                _grupoItemID = frm._itemID;
                txtItemGrupoProduto.Text = _grupoItemID > 0 ? frm._itemDescricao : "SELECIONE O ITEM";
            }
            else
            {
                FrmGerenciamentoGruposItens frm = new FrmGerenciamentoGruposItens(true);
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                _grupoItemID = frm._grupoID;
                txtItemGrupoProduto.Text = _grupoItemID > 0 ? frm._grupoDescricao : "SELECIONE O GRUPO DE ITENS";
            }
            CarregarTributacao();
            cbbTipoPessoa.Focus();
        }

        /// <summary>
        /// Switching the radio pair raises CheckedChanged on both buttons, so this handler and
        /// rbtGrupoProduto_CheckedChanged both run; each derives the text from the current mode,
        /// clears the selection and reloads, so the result does not depend on their order.
        /// </summary>
        private void rbtItem_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtItem.Checked)
            {
                txtItemGrupoProduto.Text = "SELECIONE O ITEM";
            }
            else
                txtItemGrupoProduto.Text = "SELECIONE O GRUPO DE ITENS";

            _grupoItemID = 0;
            CarregarTributacao();
        }

        private void rbtGrupoProduto_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtItem.Checked)
            {
                txtItemGrupoProduto.Text = "SELECIONE O ITEM";
            }
            else
                txtItemGrupoProduto.Text = "SELECIONE O GRUPO DE ITENS";

            _grupoItemID = 0;
            CarregarTributacao();
        }

        /// <summary>
        /// The grid is read-only, so ticking is done here: a click in the Check column flips the
        /// flag of the current row, which btnSalvar_Click later reads to choose the states.
        /// </summary>
        private void gridEstados_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridEstados.Rows.Count > 0)
            {
                if (e.ColumnIndex == gridEstados.Columns["Check"].Index)
                {
                    if (Convert.ToBoolean(gridEstados.Rows[gridEstados.CurrentRow.Index].Cells["Check"].Value))
                    {
                        gridEstados.Rows[gridEstados.CurrentRow.Index].Cells["Check"].Value = false;
                    }
                    else
                    {
                        gridEstados.Rows[gridEstados.CurrentRow.Index].Cells["Check"].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Setting rbtItem.Checked can itself raise the radio handlers, which already clear and
        /// reload; the following steps then reset every field explicitly whichever mode was active.
        /// </summary>
        private void LimparCampos()
        {
            this.tabGeral.SelectedIndex = 0;
            this.rbtItem.Checked = true;
            this.txtItemGrupoProduto.Text = "SELECIONE O ITEM";
            // The chained assignment runs right to left, zeroing both IDs and then selecting index
            // 0 in both combos.
            this.cbbTipoPessoa.SelectedIndex = this.cbbTipoDestinatario.SelectedIndex = this._grupoItemID = this._grupoImpostoID = 0;
            this.txtGrupoImposto.Text = "SELECIONE O GRUPO DE IMPOSTO";
            CarregarEstados();
            CarregarTributacao();
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            LimparCampos();
            btnFindItemGrupoProduto.Focus();
        }

        /// <summary>
        /// Only the tax group changes here, so the second tab is not reloaded; its list is filtered
        /// by item or group, not by tax group.
        /// </summary>
        private void btnFindGrupoImposto_Click(object sender, EventArgs e)
        {
            FrmGerenciamentoGruposImpostos frm = new FrmGerenciamentoGruposImpostos(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            _grupoImpostoID = frm._grupoImpostoID;
            txtGrupoImposto.Text = _grupoImpostoID > 0 ? frm._grupoImpostoDescricao : "SELECIONE O GRUPO DE IMPOSTO";
            btnSalvar.Focus();
        }

        /// <summary>
        /// Checks run in order (item or group, then tax group); the first failure shows a message,
        /// focuses the matching lookup button and nothing is written.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (_grupoItemID.Equals(0) && rbtItem.Checked)
            {
                MessageBox.Show("Por favor selecione o Item!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnFindItemGrupoProduto.Focus();
            }
            else if (_grupoItemID.Equals(0) && rbtGrupoProduto.Checked)
            {
                MessageBox.Show("Por favor selecione o Grupo dos itens!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnFindItemGrupoProduto.Focus();
            }
            else if (_grupoImpostoID.Equals(0))
            {
                MessageBox.Show("Por favor selecione o grupo de imposto!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnFindGrupoImposto.Focus();
            }
            else
            {
                if (rbtItem.Checked && _grupoItemID > 0)
                {
                    //Cria uma nova instância da classe Informações.
                    tributacao_AtribuicaoImpostosInfo _objTributacaoInfo = new tributacao_AtribuicaoImpostosInfo();

                    //Seta as propriedades para comparar se já existe o imposto cadastrado na pesquisa.
                    _objTributacaoInfo.Tributacao_ProdutoID = _grupoItemID;
                    // Each combo entry starts with its code digit, so "2 - Juridica" gives
                    // Substring(0, 1) = "2" and code 2; this holds only while codes stay one
                    // digit.
                    _objTributacaoInfo.Tributacao_TipoPessoa = Convert.ToInt32(cbbTipoPessoa.Text.Substring(0, 1));
                    _objTributacaoInfo.Tributacao_TipoDestinatario = Convert.ToInt32(cbbTipoDestinatario.Text.Substring(0, 1));
                    _objTributacaoInfo.Tributacao_GrupoImpostoID = _grupoImpostoID;
                    // One info object serves every state in this branch; only Tributacao_EstadoID
                    // changes per row, so all writes share item, types, tax group and company.
                    _objTributacaoInfo.Tributacao_EmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

                    //Percorre a lista de estados, para verificar todos os Estados que foram selecionados.
                    foreach (DataGridViewRow item in this.gridEstados.Rows)
                    {
                        if (item.Cells["Check"].Value.Equals(true)) //Verifica se o Check foi selecionado.
                        {
                            //Chama a função da classe TributacaeInformações para pesquisar se o Item com o teterminado tipo de pessoa e grupo de imposto
                            //existe, com este objeto será verificado se o registro será atualizado ou inserido.
                            tributacao_AtribuicaoImpostosInfo obj = _objTributacaoImpostosControl.PesquisarRegistro(_grupoItemID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(item.Cells["EstaCodi"].Value), Convert.ToInt32(cbbTipoPessoa.Text.Substring(0, 1)), Convert.ToInt32(cbbTipoDestinatario.Text.Substring(0, 1)));
                            // The lookup key is item, company, state, person type and recipient
                            // type, not tax group, so an existing record for that combination is
                            // updated to the new tax group instead of a second one being inserted.
                            _objTributacaoInfo.Tributacao_EstadoID = Convert.ToInt32(item.Cells["EstaCodi"].Value);

                            if (obj == null)
                            {
                                _objTributacaoImpostosControl.Inserir(_objTributacaoInfo);
                            }
                            else
                            {
                                _objTributacaoImpostosControl.Atualizar(_objTributacaoInfo);
                            }
                        }
                    }
                }
                else if (rbtGrupoProduto.Checked && _grupoItemID > 0)
                {
                    // Group mode expands the group into its items and repeats the per-state
                    // insert-or-update for each one; for example 3 items and 27 checked states
                    // give 81 lookups and 81 writes.
                    DataTable dtItensGrupo = new DataTable();

                    dtItensGrupo = _objItensControl.PesquisarItensPorGrupo(_grupoItemID);
                    foreach (DataRow rowGrupoItens in dtItensGrupo.Rows)
                    {
                        //Percorre a lista de estados, para verificar todos os Estados que foram selecionados.
                        foreach (DataGridViewRow item in this.gridEstados.Rows)
                        {
                            if (item.Cells["Check"].Value.Equals(true)) //Verifica se o Check foi selecionado.
                            {
                                //Chama a função da classe TributacaeInformações para pesquisar se o Item com o teterminado tipo de pessoa e grupo de imposto
                                //existe, com este objeto será verificado se o registro será atualizado ou inserido.
                                tributacao_AtribuicaoImpostosInfo obj = _objTributacaoImpostosControl.PesquisarRegistro(Convert.ToInt32(rowGrupoItens["ItemID"].ToString()), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(item.Cells["EstaCodi"].Value), Convert.ToInt32(cbbTipoPessoa.Text.Substring(0, 1)), Convert.ToInt32(cbbTipoDestinatario.Text.Substring(0, 1)));
                                // Unlike the item branch, a fresh info object is built for every
                                // write, with the same fields set whether it inserts or updates.
                                if (obj == null)
                                {
                                    tributacao_AtribuicaoImpostosInfo _objTributacaoInfo = new tributacao_AtribuicaoImpostosInfo();
                                    _objTributacaoInfo.Tributacao_EmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                                    _objTributacaoInfo.Tributacao_ProdutoID = Convert.ToInt32(rowGrupoItens["ItemID"]);
                                    _objTributacaoInfo.Tributacao_TipoPessoa = Convert.ToInt32(cbbTipoPessoa.Text.Substring(0, 1));
                                    _objTributacaoInfo.Tributacao_GrupoImpostoID = _grupoImpostoID;
                                    _objTributacaoInfo.Tributacao_EstadoID = Convert.ToInt32(item.Cells["EstaCodi"].Value);
                                    _objTributacaoInfo.Tributacao_TipoDestinatario = Convert.ToInt32(cbbTipoDestinatario.Text.Substring(0, 1));
                                    _objTributacaoImpostosControl.Inserir(_objTributacaoInfo);
                                }
                                else
                                {
                                    tributacao_AtribuicaoImpostosInfo _objTributacaoInfo = new tributacao_AtribuicaoImpostosInfo();
                                    _objTributacaoInfo.Tributacao_EmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                                    _objTributacaoInfo.Tributacao_ProdutoID = Convert.ToInt32(rowGrupoItens["ItemID"]);
                                    _objTributacaoInfo.Tributacao_TipoPessoa = Convert.ToInt32(cbbTipoPessoa.Text.Substring(0, 1));
                                    _objTributacaoInfo.Tributacao_GrupoImpostoID = _grupoImpostoID;
                                    _objTributacaoInfo.Tributacao_EstadoID = Convert.ToInt32(item.Cells["EstaCodi"].Value);
                                    _objTributacaoInfo.Tributacao_TipoDestinatario = Convert.ToInt32(cbbTipoDestinatario.Text.Substring(0, 1));
                                    _objTributacaoImpostosControl.Atualizar(_objTributacaoInfo);
                                }
                            }
                        }
                    }
                }

                // Reached after every write, or at once when no state is ticked; LimparCampos then
                // resets the form and ticks all states again.
                MessageBox.Show("Operação realizada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LimparCampos();
                btnFindItemGrupoProduto.Focus();
            }
        }

        /// <summary>
        /// Mode 0 (item) or 1 (group) tells PesquisarImpostoDataSource how to read _grupoItemID;
        /// the grid binds straight to the new table, so Check_ values written to it are what the
        /// delete handler reads.
        /// </summary>
        private void CarregarTributacao()
        {
            this.dtTributacoes = new DataTable();

            this.dtTributacoes = _objTributacaoImpostosControl.PesquisarImpostoDataSource(Convert.ToInt32(rbtItem.Checked ? 0 : 1), _grupoItemID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            gridImpostos.DataSource = dtTributacoes;
            // AllowUserToAddRows is off, so the grid's row count equals the table's.
            lblResultados.Text = gridImpostos.Rows.Count + " RESULTADO(S) ENCONTRADO(S)!";
            chkSelecionar.Enabled = dtTributacoes.Rows.Count > 0;
        }

        private void gridImpostos_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridImpostos.Rows.Count > 0)
            {
                // The Check_ column of the loaded table may be read-only, so it is unlocked before
                // writing. The table row is taken from the grid row's bound item, so it holds in
                // any sort order.
                dtTributacoes.Columns["Check_"].ReadOnly = false;
                if (e.ColumnIndex == gridImpostos.Columns["Check_"].Index)
                {
                    // A click in any other column leaves the tick alone; the current value is read
                    // from the grid cell and its opposite is written to the bound row.
                    if (Convert.ToBoolean(gridImpostos.Rows[gridImpostos.CurrentRow.Index].Cells["Check_"].Value))
                    {
                        ((DataRowView)gridImpostos.CurrentRow.DataBoundItem).Row["Check_"] = false;
                    }
                    else
                    {
                        ((DataRowView)gridImpostos.CurrentRow.DataBoundItem).Row["Check_"] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checkbox state into Check_ of every loaded row, unlocking the column first as
        /// the click handler does, and flips the label to describe the next action; with no rows
        /// nothing changes, not even the text.
        /// </summary>
        private void chkSelecionar_CheckedChanged(object sender, EventArgs e)
        {
            if (dtTributacoes.Rows.Count > 0)
            {
                dtTributacoes.Columns["Check_"].ReadOnly = false;
                foreach (DataRow item in dtTributacoes.Rows)
                {
                    item["Check_"] = Convert.ToBoolean(chkSelecionar.Checked);
                }
                chkSelecionar.Text = chkSelecionar.Checked ? "Desmarcar todos" : "Selecionar todos";
            }
        }

        /// <summary>
        /// Escape closes the form, while F2 and F7 reuse the New and Save handlers so shortcuts and
        /// buttons behave alike.
        /// </summary>
        private void FrmDefinirTributacaoProdutoEstados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnNovo_Click(sender, e);
            else if (e.KeyCode == Keys.F7)
                btnSalvar_Click(sender, e);
            else if (e.KeyCode == Keys.Delete)
                if (dtTributacoes != null && dtTributacoes.Rows.Count > 0)
                {
                    // Confirmation is asked before checking whether any row is ticked; Count then
                    // tells an empty selection apart from a real deletion.
                    if (MessageBox.Show("Confirma a exclusão das tributações selecionada?", "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        int Count = 0;
                        foreach (DataRow row in dtTributacoes.Rows)
                        {
                            if (Convert.ToBoolean(row["Check_"]).Equals(true))
                            {
                                tributacao_AtribuicaoImpostosInfo _objTributacaoInfo = new tributacao_AtribuicaoImpostosInfo();

                                _objTributacaoInfo.Tributacao_EstadoID = Convert.ToInt32(row["Tributacao_EstadoID"]);
                                _objTributacaoInfo.Tributacao_ProdutoID = Convert.ToInt32(row["Tributacao_ProdutoID"]);
                                // These columns hold text whose first character is the code, the
                                // same convention as the combos.
                                _objTributacaoInfo.Tributacao_TipoPessoa = Convert.ToInt32(row["Tributacao_TipoPessoa"].ToString().Substring(0, 1));
                                _objTributacaoInfo.Tributacao_TipoDestinatario = Convert.ToInt32(row["Tributacao_TipoDestinatario"].ToString().Substring(0, 1));
                                _objTributacaoInfo.Tributacao_EmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

                                // The key handed to Excluir carries no tax group, matching the
                                // fields PesquisarRegistro uses to find a record.
                                _objTributacaoImpostosControl.Excluir(_objTributacaoInfo);
                                Count++;
                            }
                        }

                        if (Count > 0)
                        {
                            MessageBox.Show("Tributação excluida com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Reloading replaces the table, so deleted rows disappear and every
                            // remaining tick is cleared.
                            CarregarTributacao();
                        }
                        else
                        {
                            MessageBox.Show("Por favor selecione as tributações que deseja excluir!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
        }
    }
}
