/*
 * Lists the registered companies in a grid, narrows them by typed text and opens FrmEmpresa to
 * create or change one. A BackgroundWorker loads the data: DoWork fills dtEmpresas off the UI
 * thread, and RunWorkerCompleted wraps it in a new BindingSource, which the search box then
 * filters. When built for external search, picking a row first runs VerificaDataExpiracao, then
 * stores the row's Codigo in _empresaID and closes, so the caller reads _empresaID after the form
 * closes. Otherwise picking a row opens the edit dialog. Either dialog triggers a reload when it
 * reports that it did an operation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AlbeLix.Componentes;
using MelviRo.Classes;
using MelviRo.Classes.Autenticacao;
using AlbeLix.Util;

namespace AlbeLix.Cadastros
{
    public partial class FrmGerenciamentoEmpresas : Form
    {
        DataTable dtEmpresas;
        /// <summary>
        /// Recreated on every load and null until the first load finishes; until then bs.Filter
        /// throws, and the catch in txtConteudoBuscar_TextChanged ignores it.
        /// </summary>
        BindingSource bs;

        empresasControl _objEmpresasControl = new empresasControl();
        EmpresaWEBControl _objEmpresaWebControl = new EmpresaWEBControl();
        AutenticacaoControl _objAutenticacaoControl = new AutenticacaoControl();
        /// <summary>
        /// When true, selecting a row returns that company to the caller instead of editing it.
        /// </summary>
        private bool _pesquisaExterna = false;

        public FrmGerenciamentoEmpresas(bool paramPesquisaExterna)
        {
            InitializeComponent();

            // The icon depends only on whether this image file exists in the executable's folder.
            if (System.IO.File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }

            _pesquisaExterna = paramPesquisaExterna;
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls; the result reaches the UI thread
        /// through the dtEmpresas field.
        /// </summary>
        private void threadBusca_DoWork(object sender, DoWorkEventArgs e)
        {
            dtEmpresas = new DataTable();
            dtEmpresas = _objEmpresasControl.PesquisarEmpresasDataSource();
        }

        /// <summary>
        /// e.Error is set when DoWork threw; the grid then keeps whatever it showed before. The
        /// edit button is enabled only with rows present, because the edit handler reads
        /// CurrentRow.
        /// </summary>
        private void threadBusca_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Erro ao carregar as empresas: " + e.Error.Message, "Erro do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bs = new BindingSource();
            bs.DataSource = dtEmpresas;

            gridEmpresas.DataSource = bs;
            lblResultadosEncontrado.Text = gridEmpresas.Rows.Count.ToString("N0") + " EMPRESA(S) ENCONTRADA(S)!";
            btnAlterarEmpresa.Enabled = gridEmpresas.Rows.Count > 0;
        }

        private void FrmGerenciamentoEmpresas_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, hence the IsBusy
            // check here and before each reload.
            if (!threadBusca.IsBusy) threadBusca.RunWorkerAsync();
        }

        private void txtConteudoBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down or Enter moves focus into the grid, and SuppressKeyPress keeps the key from
            // also reaching the text box.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                gridEmpresas.Focus();
                e.SuppressKeyPress = true;
            }
        }

        //ITEM RETORNO DA FUNÇÃO
        public int _empresaID { get; set; }

        /// <summary>
        /// The Rows.Count check stops an empty grid from reaching CurrentRow below.
        /// </summary>
        private void gridEmpresas_DoubleClick(object sender, EventArgs e)
        {
            if (gridEmpresas.Rows.Count > 0)
            {
                if (_pesquisaExterna)
                {
                    // The hidden EmpresaID cell is passed as the encrypted expiration value; a
                    // null cell becomes an empty string, which makes VerificaDataExpiracao write a
                    // new date seven days ahead. A false result keeps the form open with nothing
                    // returned.
                    if (VerificaDataExpiracao(gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["EmpresaID"].Value != null ? gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["EmpresaID"].Value.ToString() : string.Empty, Convert.ToInt32(gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["Codigo"].Value), gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["CNPJ"].Value.ToString()).Equals(false))
                    {
                        return;
                    }

                    _empresaID = Convert.ToInt32(gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["Codigo"].Value);
                    Close();
                }
                else
                {
                    btnAlterarEmpresa_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Enter in the grid takes the same path as a double-click.
        /// </summary>
        private void gridEmpresas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.gridEmpresas_DoubleClick(sender, e);
            }
        }

        private void btnNovaEmpresa_Click(object sender, EventArgs e)
        {
            FrmEmpresa frmEmpresa = new FrmEmpresa();

            frmEmpresa.ShowInTaskbar = false;
            frmEmpresa.Text = "Nova Empresa";
            frmEmpresa.ShowDialog();
            frmEmpresa.Dispose();

            // The list is reloaded only when the dialog reports that it did an operation, so
            // cancelling keeps the current rows and filter.
            if (frmEmpresa._executouOperacao)
            {
                if (!threadBusca.IsBusy) threadBusca.RunWorkerAsync();
            }

            txtConteudoBuscar.Focus();
        }

        private void btnAlterarEmpresa_Click(object sender, EventArgs e)
        {
            FrmEmpresa frmEmpresa = new FrmEmpresa();

            frmEmpresa.ShowInTaskbar = false;
            frmEmpresa.Text = "Alterando Empresa";
            // The dialog receives the selected row's Codigo, and its CNPJ box is disabled so the
            // CNPJ cannot change while altering.
            frmEmpresa._empresaID = Convert.ToInt32(gridEmpresas.Rows[gridEmpresas.CurrentRow.Index].Cells["Codigo"].Value);
            frmEmpresa.txtCNPJ.Enabled = false;
            frmEmpresa.ShowDialog();
            frmEmpresa.Dispose();

            if (frmEmpresa._executouOperacao)
            {
                if (!threadBusca.IsBusy) threadBusca.RunWorkerAsync();
            }

            txtConteudoBuscar.Focus();
        }

        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts fire before the focused control handles
        /// the key. F5 clears the box, and TextChanged then resets the filter.
        /// </summary>
        private void FrmGerenciamentoEmpresas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            else if (e.KeyCode == Keys.F2) btnNovaEmpresa_Click(sender, e);
            else if (e.KeyCode == Keys.F3)
            {
                if (btnAlterarEmpresa.Enabled && gridEmpresas.CurrentRow != null) btnAlterarEmpresa_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F5)
            {
                txtConteudoBuscar.Clear();
                txtConteudoBuscar.Focus();
            }
        }

        private void txtConteudoBuscar_TextChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so they stay inside the literal, for example O'Hara
            // becomes O''Hara. Empty text gives LIKE '%%', which lifts the narrowing.
            try { bs.Filter = string.Format("RazaoSocial LIKE '%{0}%' OR NomeFantasia LIKE '%{0}%' OR CNPJ LIKE '%{0}%'", txtConteudoBuscar.Text.Replace("'", "''")); btnAlterarEmpresa.Enabled = gridEmpresas.Rows.Count > 0; }
            catch (Exception) { }
        }

        #region [ FUNÇÕES ]

        /// <summary>
        /// Returns false when the user gives up authentication or any step throws, and true
        /// otherwise. The stored value is decrypted and compared with now. If it has passed, the
        /// web service's Liberacao flag grants seven more days when online; without that grant,
        /// FrmAutenticacao supplies the new date. The new date is encrypted and saved through
        /// AtualizarDataExpiracao.
        /// </summary>
        private bool VerificaDataExpiracao(string paramDataExpiracao, int paramEmpresaID, string paramCNPJ)
        {
            try
            {
                clsCryptografia cryptografia = new clsCryptografia();
                if (!string.IsNullOrEmpty(paramDataExpiracao))
                {
                    string _dataDescripto = cryptografia.Crypto(paramDataExpiracao, false);
                    if (Convert.ToDateTime(_dataDescripto) < DateTime.Now)
                    {
                        bool _isAtualiza = false;
                        string _dataNova = string.Empty;

                        if (clsConexaoInternet.IsConnectedToInternet().Equals(true))
                        {
                            DataTable dtConsultaLiberacao = new DataTable();

                            //CONSULTA NO WEBSERVICE UMA LIBERAÇÃO
                            try
                            {
                                // A failing service call is swallowed and leaves the table empty,
                                // which falls through to manual authentication.
                                dtConsultaLiberacao = _objAutenticacaoControl.RetornaSituacaoEmpresa(paramCNPJ);
                            }
                            catch (Exception) { }

                            if (dtConsultaLiberacao.Rows.Count > 0)
                            {
                                _isAtualiza = Convert.ToBoolean(dtConsultaLiberacao.Rows[0]["Liberacao"]);
                            }
                        }

                        FrmAutenticacao frmAutenticar = new FrmAutenticacao(paramCNPJ);
                        if (_isAtualiza.Equals(false))
                        {
                            frmAutenticar.ShowDialog();

                            // An empty novaData means the user did not authenticate, so the
                            // selection is refused.
                            if (string.IsNullOrEmpty(frmAutenticar.novaData)) return false;
                            else _dataNova = frmAutenticar.novaData;
                        }
                        else
                        {
                            DateTime _data = DateTime.Now;
                            _data = Convert.ToDateTime(_data.AddDays(7));

                            // The dd/MM/yyyy format matches the one used for a missing date below,
                            // so both paths store the same text layout.
                            _dataNova = _data.ToString("dd/MM/yyyy");
                        }

                        empresasInfo empresa = new empresasInfo();
                        // The encrypted date travels in the EmpresaID property, and Codigo
                        // identifies the row to update.
                        empresa.EmpresaID = cryptografia.Crypto(_dataNova.ToString(), true);
                        empresa.Codigo = paramEmpresaID;

                        _objEmpresasControl.AtualizarDataExpiracao(empresa);
                    }
                }
                else
                {
                    // With no stored value, a date seven days from now is written with no prompt,
                    // and the selection proceeds.
                    DateTime _data = DateTime.Now;
                    _data = _data.AddDays(7);
                    string _dataCriptografada = cryptografia.Crypto(_data.ToString("dd/MM/yyyy"), true);

                    empresasInfo empresa = new empresasInfo();
                    empresa.EmpresaID = _dataCriptografada;
                    empresa.Codigo = paramEmpresaID;

                    _objEmpresasControl.AtualizarDataExpiracao(empresa);
                }
            }
            catch (Exception ex)
            {
                // Decryption, date parsing and saving all land here, so any of them blocks the
                // selection.
                MessageBox.Show("Ocorreu um erro ao realizar a autenticação, por favor entre em contato com o suporte da Nexora Software e informe o erro abaixo!\n\n" + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Also reached without any write when the stored date is still in the future.
            return true;
        }

        #endregion
    }
}
