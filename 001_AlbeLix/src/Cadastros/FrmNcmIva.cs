using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Tax-substitution rates per NCM and destination state: the internal rate of the
    /// destination state and the IVA/MVA that the ICMS ST calculation reads by NCM and state.
    /// </summary>
    public partial class FrmNcmIva : Form
    {
        private itensNcmSubstituicaoTributariaControl _objSTControl = new itensNcmSubstituicaoTributariaControl();
        private estadosControl _objEstadosControl = new estadosControl();

        public FrmNcmIva()
        {
            InitializeComponent();
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmNcmIva_Load(object sender, EventArgs e)
        {
            cbbEstado.DataSource = _objEstadosControl.PesquisarEstados();
            cbbEstado.DisplayMember = "Nome";
            cbbEstado.ValueMember = "Codigo";
            cbbEstado.SelectedIndex = -1;

            CarregarRegistros();
        }

        private void CarregarRegistros()
        {
            gridST.DataSource = _objSTControl.PesquisarDadosDataSource(string.Empty);
            lblResultadosEncontrado.Text = gridST.Rows.Count.ToString("N0") + " REGISTRO(S) ENCONTRADO(S)!";
            btnExcluir.Enabled = gridST.Rows.Count > 0;
        }

        private void LimparCampos()
        {
            txtNCM.Clear();
            // Under Mono the first -1 on a bound combo lands on its first row; the second one clears it.
            cbbEstado.SelectedIndex = cbbEstado.SelectedIndex = -1;
            txtAliquotaInterna.Text = "0,0000";
            txtIva.Text = "0,0000";
            txtNCM.Focus();
        }

        /// <summary>
        /// Clicking a row copies it into the fields, so it can be changed and saved again.
        /// </summary>
        private void gridST_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            DataGridViewRow linha = gridST.Rows[e.RowIndex];
            txtNCM.Text = linha.Cells["STNcm"].Value.ToString();
            cbbEstado.SelectedValue = Convert.ToInt32(linha.Cells["STEstadoID"].Value);
            txtAliquotaInterna.Text = Convert.ToDecimal(linha.Cells["STAliquotaInternaDestinatario"].Value).ToString("N4");
            txtIva.Text = Convert.ToDecimal(linha.Cells["STIva"].Value).ToString("N4");
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            LimparCampos();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNCM.Text.Trim()))
            {
                MessageBox.Show("Por favor informe o NCM!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNCM.Focus();
                return;
            }

            if (cbbEstado.SelectedIndex < 0)
            {
                MessageBox.Show("Por favor selecione o estado!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbEstado.Focus();
                return;
            }

            itensNcmSubstituicaoTributariaInfo objInfo = new itensNcmSubstituicaoTributariaInfo();
            objInfo.STNcm = txtNCM.Text.Trim();
            objInfo.STEstadoID = Convert.ToInt32(cbbEstado.SelectedValue);
            objInfo.STAliquotaInternaDestinatario = Convert.ToDecimal(txtAliquotaInterna.Text);
            objInfo.STIva = Convert.ToDecimal(txtIva.Text);

            // One rate per NCM and state: the ST calculation reads that pair, so an existing pair
            // is updated instead of inserted again.
            DataTable dt = _objSTControl.PesquisarResgistro(objInfo.STNcm, objInfo.STEstadoID);
            if (dt.Rows.Count > 0)
            {
                objInfo.STID = Convert.ToInt32(dt.Rows[0]["STID"]);
                _objSTControl.Atualizar(objInfo);
                MessageBox.Show("Registro alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                _objSTControl.Inserir(objInfo);
                MessageBox.Show("Registro cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            CarregarRegistros();
            LimparCampos();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (gridST.CurrentRow == null) return;

            if (MessageBox.Show("Deseja realmente excluir o NCM " + gridST.CurrentRow.Cells["STNcm"].Value.ToString() + " - " + gridST.CurrentRow.Cells["EstadoNome"].Value.ToString() + " selecionado?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                itensNcmSubstituicaoTributariaInfo objInfo = new itensNcmSubstituicaoTributariaInfo();
                objInfo.STID = Convert.ToInt32(gridST.CurrentRow.Cells["STID"].Value);
                _objSTControl.Excluir(objInfo);
                CarregarRegistros();
                LimparCampos();
            }
        }

        private void FrmNcmIva_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F2)
                btnNovo_Click(sender, e);
            else if (e.KeyCode == Keys.F7)
                btnSalvar_Click(sender, e);
            else if (e.KeyCode == Keys.F4 && btnExcluir.Enabled)
                btnExcluir_Click(sender, e);
        }
    }
}
