/*
 * Lists the tax groups of the logged-in company in a grid. Data is loaded on a background worker
 * and then filtered by description on the client. CarregarGruposImpostos turns the type combo into
 * a code and starts threadOperacoes. Its DoWork fills dtOperacoes, and RunWorkerCompleted binds
 * that table through bs to the grid. Typing a description only sets bs.Filter over the loaded
 * table and never queries again. The new, alter and delete actions open FrmGrupoImposto or call
 * Excluir, and the new and alter actions reload only when the dialog reports a change. When the
 * form is opened as an external search, a double-click or Enter stores the chosen group's ID,
 * description and CFOP in the public properties and closes the form, so the caller reads them
 * afterwards.
 */
#region "using"
using MelviRo.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion "using"
namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoGruposImpostos : Form
    {
        #region "private"

        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread;
        /// each load replaces it.
        /// </summary>
        DataTable dtOperacoes;
        MelviRo.Classes.tributacao_GrupoImpostoControl _objGrupoImpostoControl = new tributacao_GrupoImpostoControl();
        /// <summary>
        /// Type code passed to the search: -1 for both, 0 for entrada, 1 for saida. It is set
        /// before RunWorkerAsync and read inside DoWork.
        /// </summary>
        int _tipoEntradaSaida = -1;
        BindingSource bs = new BindingSource();
        /// <summary>
        /// Decides what a double-click does: return the selection and close, or open the group for
        /// editing.
        /// </summary>
        bool _pesquisaExterna = false;
        #endregion "private"

        #region "public"

        /// <summary>
        /// Filled only by a double-click in external-search mode, so it keeps its default if the
        /// form is closed without a choice.
        /// </summary>
        public int _grupoImpostoID { get; set; }

        public string _grupoImpostoDescricao { get; set; }

        /// <summary>
        /// Holds only the first four characters of the CFOP cell.
        /// </summary>
        public string _cfop { get; set; }

        #endregion "public"

        #region "Construtor"
        /// <summary>
        /// Setting SelectedIndex from -1 to 0 raises cbbTipo_SelectedIndexChanged, which may start
        /// the first load here. The Load handler's later call is then skipped while the worker is
        /// busy.
        /// </summary>
        public FrmGerenciamentoGruposImpostos(bool paramPesquisaExterna)
        {
            InitializeComponent();
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = global::AlbeLix.Properties.Resources.integra;
            }
            else
            {
                this.Icon = global::AlbeLix.Properties.Resources.play_favicon;
            }

            cbbTipo.SelectedIndex = 0;
            _pesquisaExterna = paramPesquisaExterna;
        }
        #endregion "Construtor"

        #region "Eventos Form"
        /// <summary>
        /// Passes 1, the same code _tipoEntradaSaida uses for saida. Resetting the combo raises its
        /// change event only if the index was not already 0, so the explicit reload covers the case
        /// where it was 0.
        /// </summary>
        private void btnNovaOperacaoFiscalSaida_Click(object sender, EventArgs e)
        {
            FrmGrupoImposto g = new FrmGrupoImposto(1);
            g.ShowInTaskbar = false;
            g.ShowDialog();
            g.Dispose();

            if (g._executouOperacao)
            {
                cbbTipo.SelectedIndex = 0;
                CarregarGruposImpostos();
            }
            txtDescricao.Focus();
        }

        private void btnNovaOperacaoFiscalEntrada_Click(object sender, EventArgs e)
        {
            FrmGrupoImposto g = new FrmGrupoImposto(0);
            g.ShowInTaskbar = false;
            g.ShowDialog();
            g.Dispose();

            if (g._executouOperacao)
            {
                cbbTipo.SelectedIndex = 0;
                CarregarGruposImpostos();
            }

            txtDescricao.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form from any control. F6 and F4 act only
        /// while their buttons are enabled, which means the grid has rows.
        /// </summary>
        private void FrmGerenciamentoGruposImpostos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                txtDescricao.Clear();
                txtDescricao.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F6 && btnAlterarGrupoImposto.Enabled)
                btnAlterarGrupoImposto_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirGrupoImposto.Enabled)
                btnExcluirGrupoImposto_Click(sender, e);
            else if (e.KeyCode == Keys.F9)
                btnNovaOperacaoFiscalEntrada_Click(sender, e);
            else if (e.KeyCode == Keys.F8)
                btnNovaOperacaoFiscalSaida_Click(sender, e);
        }

        /// <summary>
        /// The regime is the first character of the company's Regimetributacao text, so "3 - ..."
        /// gives 3. Only fields are touched here because this runs off the UI thread.
        /// </summary>
        private void threadOperacoes_DoWork(object sender, DoWorkEventArgs e)
        {
            dtOperacoes = new DataTable();
          
            dtOperacoes = _objGrupoImpostoControl.PesquisarGruposImpostosDataSource(_tipoEntradaSaida,
                 Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Regimetributacao"].ToString().Substring(0, 1)),
                Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"])
                );
        }

        /// <summary>
        /// On error the previous binding and label are left unchanged.
        /// </summary>
        private void threadOperacoes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao pesquisar grupos de impostos: " + e.Error.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bs.DataSource = dtOperacoes;
            gridResultados.DataSource = bs;
            lblResultados.Text = gridResultados.Rows.Count + " RESULTADO(S) ENCONTRADO(S)!";
            // Mono's grid raises no RowsAdded when it binds rows, so the buttons follow the count here too.
            btnAlterarGrupoImposto.Enabled = btnExcluirGrupoImposto.Enabled = gridResultados.Rows.Count > 0;
        }

        #endregion "Eventos Form"

        #region "Métodos"
        /// <summary>
        /// Maps index 1 to 0 and index 2 to 1; any other index gives -1. While a load runs, a call
        /// only updates _tipoEntradaSaida and starts nothing.
        /// </summary>
        private void CarregarGruposImpostos()
        {
            _tipoEntradaSaida = -1;
            if (cbbTipo.SelectedIndex.Equals(1)) //entrada
                _tipoEntradaSaida = 0;
            else if (cbbTipo.SelectedIndex.Equals(2))
                _tipoEntradaSaida = 1;

            if (!threadOperacoes.IsBusy)
                threadOperacoes.RunWorkerAsync();
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE expression. Wildcards and brackets are wrapped in
        /// brackets, and a quote is doubled: "50%" becomes "50[%]" and "d'a" becomes "d''a".
        /// </summary>
        private static string EscaparFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in valor)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion "Métodos"

        private void FrmGerenciamentoGruposImpostos_Load(object sender, EventArgs e)
        {

            CarregarGruposImpostos();
        }

        private void cbbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarGruposImpostos();
            txtDescricao.Focus();
        }

        /// <summary>
        /// The surrounding % signs make this a contains-match. Any exception is swallowed, which
        /// leaves the previous filter and count in place.
        /// </summary>
        private void txtDescricao_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bs.Filter = "(Tributo_Descricao like '%" + EscaparFiltro(txtDescricao.Text) + "%')";
                lblResultados.Text = gridResultados.Rows.Count + " RESULTADO(S) ENCONTRADO(S)!";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the group whose hidden Tributo_ID is in the current row, then reloads the list.
        /// </summary>
        private void btnExcluirGrupoImposto_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Confirma a exclusão do grupo de imposto selecionado?", "Informação do sistema",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                tributacao_GrupoImpostoInfo objGrupoImpostoInfo = new tributacao_GrupoImpostoInfo();
                objGrupoImpostoInfo.Tributo_ID = Convert.ToInt32(gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_ID"].Value);
                _objGrupoImpostoControl.Excluir(objGrupoImpostoInfo);
                MessageBox.Show("Grupo de imposto excluido com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CarregarGruposImpostos();
            }
        }

        /// <summary>
        /// The type comes from the first character of the Tipo cell, so that text must start with a
        /// digit such as the 0 or 1 the new-group buttons pass.
        /// </summary>
        private void btnAlterarGrupoImposto_Click(object sender, EventArgs e)
        {
            FrmGrupoImposto g = new FrmGrupoImposto(Convert.ToInt32(gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_Tipo"].Value.ToString().Substring(0, 1)));
            g.ShowInTaskbar = false;
            g._grupoImpostoID = Convert.ToInt32(gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_ID"].Value.ToString());
            g.ShowDialog();
            g.Dispose();
            if (g._executouOperacao)
                CarregarGruposImpostos();
            txtDescricao.Focus();
        }

        /// <summary>
        /// SuppressKeyPress keeps the key from also being handled by the text box when focus moves
        /// to the grid.
        /// </summary>
        private void txtDescricao_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) && gridResultados.Rows.Count > 0)
            {
                e.SuppressKeyPress = true;
                gridResultados.Focus();
            }
        }

        /// <summary>
        /// This and RowsRemoved keep both buttons enabled only while the grid has rows.
        /// </summary>
        private void gridResultados_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btnAlterarGrupoImposto.Enabled = btnExcluirGrupoImposto.Enabled = gridResultados.Rows.Count > 0;
        }

        private void gridResultados_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            btnAlterarGrupoImposto.Enabled = btnExcluirGrupoImposto.Enabled = gridResultados.Rows.Count > 0;
        }

        /// <summary>
        /// In external mode, a CFOP cell reading "5102 ..." yields _cfop "5102". In the other mode
        /// the group is opened for editing, exactly as with F6.
        /// </summary>
        private void gridResultados_DoubleClick(object sender, EventArgs e)
        {
            if (gridResultados.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    _grupoImpostoID = Convert.ToInt32(gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_ID"].Value);

                    _grupoImpostoDescricao = gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_Descricao"].Value.ToString();

                    _cfop = gridResultados.Rows[gridResultados.CurrentRow.Index].Cells["Tributo_CFOP"].Value.ToString().Substring(0, 4);

                    Close();
                }
                else
                {
                    btnAlterarGrupoImposto_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Enter in the grid does the same as a double-click.
        /// </summary>
        private void gridResultados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridResultados_DoubleClick(sender, e);
        }
    }
}
