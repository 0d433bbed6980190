using System;
using System.Data;
using System.Windows.Forms;
using MelviRo.Classes;

namespace AlbeLix.Relatorios
{
    /// <summary>
    /// Lists the NF-e issued by the logged company in a period, in the configured environment,
    /// with the number of invoices and their total.
    /// </summary>
    public partial class FrmRelatorioNFeEmitidas : Form
    {
        #region Declarações
        nfeControl _objNFeControl = new nfeControl();
        int _ambiente = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]);
        #endregion

        #region Metodos e Funcoes
        public FrmRelatorioNFeEmitidas()
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;
        }

        private void FrmRelatorioNFeEmitidas_Load(object sender, EventArgs e)
        {
            this.Text = "NF-e emitidas    |   Ambiente: " + (_ambiente.Equals(1) ? "Produção" : "Homologação");
            // The period starts on the first day of the current month.
            dtpDataInicial.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpDataFinal.Value = DateTime.Today;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            if (dtpDataFinal.Value.Date < dtpDataInicial.Value.Date)
            {
                MessageBox.Show("A data final deve ser maior ou igual a data inicial!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpDataFinal.Focus();
                return;
            }

            // No client or supplier filter (0, 0): every recipient in the period.
            DataTable dtNFe = _objNFeControl.PesquisarNFesEmitidas(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), 0, 0,
                                                                   dtpDataInicial.Value, dtpDataFinal.Value, chkSomenteAutorizadas.Checked);
            // The query returns both environments; the client or the supplier name is filled.
            dtNFe.Columns.Add("Destinatario", typeof(string), "ISNULL(ClienteNomeRazaoSocial, '') + ISNULL(FornecedorNomeRazaoSocial, '')");
            DataView dvNFe = new DataView(dtNFe, "NFeAmbiente = " + _ambiente, "NFeNumero", DataViewRowState.CurrentRows);
            gridNFe.DataSource = dvNFe;

            object total = dtNFe.Compute("SUM(NFeTotalGeral)", "NFeAmbiente = " + _ambiente);
            lblTotal.Text = string.IsNullOrEmpty(total.ToString()) ? "0,00" : Convert.ToDecimal(total).ToString("N2");
            lblResultadosEncontrado.Text = dvNFe.Count.ToString("N0") + " NF-e EMITIDAS";
        }

        private void chkSomenteAutorizadas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void FrmRelatorioNFeEmitidas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F5)
                btnPesquisar_Click(sender, e);
        }
        #endregion
    }
}
