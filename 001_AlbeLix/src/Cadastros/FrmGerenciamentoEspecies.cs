/*
 * Lists the logged-in company's species in a grid and filters it by description as the user types.
 * New and Alterar open FrmEspecie as a modal dialog, and Excluir deletes after a Yes/No prompt;
 * each reloads the grid only when the action reports success. When the form is opened for an
 * external search, double-click or Enter on a row instead stores that row's code and description
 * in public properties and closes, so the caller can read them afterwards. The binding source `bs`
 * is rebuilt on every load, and the search box filters through it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoEspecies : Form
    {
        #region [ Variáveis globais ]

        /// <summary>
        /// One controller instance is shared by loading and deleting.
        /// </summary>
        MelviRo.Classes.especiesControl _objEspecieControl = new MelviRo.Classes.especiesControl();
        /* Para escolher se chama uma tela de alterar, caso contrário, o click duplo retorna os valores para algum componente que chama essa opção */
        private bool _pesquisaExterna = false;
        #endregion
        public FrmGerenciamentoEspecies(bool paramPesquisaExterna)
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;
            _pesquisaExterna = paramPesquisaExterna;

        }

        private void btnNovaEspecie_Click(object sender, EventArgs e)
        {
            FrmEspecie obj = new FrmEspecie();
            obj.ShowInTaskbar = false;
            obj.Text = "Nova espécie";
            obj.ShowDialog();
            obj.Dispose();
            // The reload is skipped when the dialog reports that nothing was done, so the grid and
            // its row count stay as they were.
            if (obj._executouOperacao)
                CarregarEspecies();
            txtConteudoBuscar.Focus();
        }

        private void CarregarEspecies()
        {
            // The company code comes from the first row of FrmPrincipal.dtEmpresaLogada, so that
            // table needs at least one row.
            DataTable dtbEspecies = _objEspecieControl.PesquisarEspeciesDataSource(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // A new BindingSource is made on each load, so any earlier Filter is dropped; the text
            // still in the search box takes effect again only when it changes.
            this.bs = new BindingSource();
            bs.DataSource = dtbEspecies;
            gridEspecies.DataSource = bs;

            this.lblResultadosEncontrado.Text = gridEspecies.Rows.Count.ToString() + " ESPÉCIES ENCONTRADAS!";
            // Both buttons are enabled only when rows exist; the F3 and F4 shortcuts check these
            // same flags.
            btnAlterarEspecie.Enabled = btnExcluirEspecie.Enabled = gridEspecies.Rows.Count > 0;
        }

        private void FrmGerenciamentoEspecies_Load(object sender, EventArgs e)
        {
            CarregarEspecies();
        }

        private void btnAlterarEspecie_Click(object sender, EventArgs e)
        {
            if (gridEspecies.CurrentRow == null)
                return;

            FrmEspecie obj = new FrmEspecie();
            obj.ShowInTaskbar = false;
            obj._especieID = Convert.ToInt32(gridEspecies.Rows[gridEspecies.CurrentRow.Index].Cells["EspecieID"].Value);
            obj.Text = "Alterando espécie";
            obj.ShowDialog();
            obj.Dispose();
            if (obj._executouOperacao)
            {
                CarregarEspecies();
            }
            txtConteudoBuscar.Focus();
        }

        private void btnExcluirEspecie_Click(object sender, EventArgs e)
        {
            if (gridEspecies.CurrentRow == null)
                return;

            if (MessageBox.Show("Deseja realmente excluir a espécie '" + gridEspecies.Rows[gridEspecies.CurrentRow.Index].Cells["EspecieDescricao"].Value.ToString() + "' selecionada?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
            {
                MelviRo.Classes.especiesInfo objInfo = new MelviRo.Classes.especiesInfo();
                objInfo.EspecieID = System.Convert.ToInt32(gridEspecies.Rows[gridEspecies.CurrentRow.Index].Cells["EspecieID"].Value);

                if (_objEspecieControl.Excluir(objInfo))
                {
                    CarregarEspecies();
                }
                txtConteudoBuscar.Focus();
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so these shortcuts run before the focused control handles
        /// the key.
        /// </summary>
        private void FrmGerenciamentoEspecies_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            else if (e.KeyCode == Keys.F5)
            {
                txtConteudoBuscar.Clear();
                txtConteudoBuscar.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.btnNovaEspecie_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3 && btnAlterarEspecie.Enabled)
                this.btnAlterarEspecie_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluirEspecie.Enabled)
                this.btnExcluirEspecie_Click(sender, e);
        }

        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing 50% gives the filter EspecieDescricao LIKE '%50[%]%'; if the filter
                // throws, the error is ignored and the previous filter stays.
                bs.Filter = string.Format("EspecieDescricao LIKE '%{0}%'", EscaparFiltro(txtConteudoBuscar.Text));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wraps [, ], * and % in brackets so a LIKE expression treats them as literal characters,
        /// and doubles single quotes so they do not end the string; O'Neil becomes O''Neil, and
        /// null gives an empty string.
        /// </summary>
        private static string EscaparFiltro(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in valor ?? string.Empty)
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

        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                gridEspecies.Focus();
                // SuppressKeyPress stops Enter or Down from also being handled by the text box
                // after focus moves to the grid.
                e.SuppressKeyPress = true;
            }
        }

        #region [ Propriedades ]

        /// <summary>
        /// Filled only in external-search mode; the caller reads these after the form closes.
        /// </summary>
        public Int32 _especieID { get; set; }

        public String _especieDescricao { get; set; }

        #endregion

        private void gridEspecies_DoubleClick(object sender, EventArgs e)
        {
            if (gridEspecies.Rows.Count > 0)
            {
                // Outside external-search mode, a double-click behaves like Alterar.
                if (_pesquisaExterna.Equals(false))
                {
                    btnAlterarEspecie_Click(sender, e);
                }
                else
                {
                    _especieID = System.Convert.ToInt32(gridEspecies.Rows[gridEspecies.CurrentRow.Index].Cells["EspecieID"].Value);
                    _especieDescricao = gridEspecies.Rows[gridEspecies.CurrentRow.Index].Cells["EspecieDescricao"].Value.ToString();
                    this.Close();
                }
            }
        }

        private void gridEspecies_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the grid follows the same path as a double-click.
                gridEspecies_DoubleClick(sender, e);
            }
        }

    }
}
