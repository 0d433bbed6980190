/*
 * Lets the user create or edit one item group, with a description and an active flag, through
 * gruposItensControl. On load, a positive _grupoID fills both fields from the stored row.
 * Confirming requires a description, then inserts or updates the group under the logged-in company
 * and sets _executouOperacao before closing.
 */
using MelviRo.Classes;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Cadastros
{
    /// <summary>
    /// Creates or edits an item group. The caller sets _grupoID above zero to edit that record and reads
    /// _executouOperacao after the dialog closes.
    /// </summary>
    public partial class FrmGrupoItem : Form
    {
        private gruposItensControl _objControl = new gruposItensControl();

        /// <summary>
        /// Zero means a new record.
        /// </summary>
        public int _grupoID = 0;
        public bool _executouOperacao = false;

        public FrmGrupoItem()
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

        private void FrmGrupoItem_Load(object sender, EventArgs e)
        {
            if (_grupoID > 0)
            {
                // Reads Rows[0] directly, so the ID must match an existing group.
                DataTable dt = _objControl.PesquisarGrupoPorCodigo(_grupoID);
                txtDescricao.Text = dt.Rows[0]["GrupoDescricao"].ToString();
                // Unlike the supplier form, the stored situation is converted with
                // Convert.ToBoolean and not compared to "1".
                chkSituacao.Checked = Convert.ToBoolean(dt.Rows[0]["GrupoSituacao"]);
            }
        }

        private void FrmGrupoItem_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 goes through the confirm handler, so the empty description check still applies.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }

        private void chkSituacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // A description made only of spaces is rejected; a valid one is saved untrimmed.
            if (string.IsNullOrEmpty(txtDescricao.Text.Trim()))
            {
                MessageBox.Show("Por favor informe a descrição!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDescricao.Focus();
                return;
            }

            gruposItensInfo objInfo = new gruposItensInfo();
            objInfo.GrupoDescricao = txtDescricao.Text;
            objInfo.GrupoSituacao = chkSituacao.Checked;
            // The company ID is the "Codigo" column of the first row of FrmPrincipal's logged-in
            // company table.
            objInfo.GrupoEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

            // The form keeps _grupoID at zero after an insert, since it closes right after the
            // insert and does not read back the new ID.
            if (_grupoID.Equals(0))
            {
                _objControl.Inserir(objInfo);
                MessageBox.Show("Grupo cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                objInfo.GrupoID = _grupoID;
                _objControl.Atualizar(objInfo);
                MessageBox.Show("Grupo alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Only a successful save sets the flag; closing with Escape leaves it false.
            _executouOperacao = true;
            this.Close();
        }
    }
}
