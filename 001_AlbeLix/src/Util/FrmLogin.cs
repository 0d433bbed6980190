using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AlbeLix.Cadastros;
using MelviRo.Classes;

namespace AlbeLix.Util
{
    /// <summary>
    /// Acesso ao sistema: valida o usuário e a senha e escolhe a empresa em FrmGerenciamentoEmpresas,
    /// onde roda a verificação da licença. Preenche FrmPrincipal.dtUsuarioLogado e dtEmpresaLogada;
    /// se for cancelado, ambos ficam nulos.
    /// </summary>
    public partial class FrmLogin : Form
    {
        usuariosControl _objUsuariosControl = new usuariosControl();
        empresasControl _objEmpresasControl = new empresasControl();

        public FrmLogin()
        {
            InitializeComponent();

            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Return && ActiveControl == txtSenha)
            {
                // Handled here, so the password box does not turn Enter into Tab.
                e.Handled = e.SuppressKeyPress = true;
                btnEntrar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEntrar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtUsuario.Text))
            {
                MessageBox.Show("Por favor informe o usuário!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtUsuario.Focus();
                return;
            }

            DataTable dtUsuario;
            try
            {
                dtUsuario = _objUsuariosControl.PesquisarUsuarios(txtUsuario.Text, txtSenha.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível acessar o banco de dados!\n\n" + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (dtUsuario.Rows.Count.Equals(0))
            {
                MessageBox.Show("Usuário ou senha inválidos!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSenha.Clear();
                txtSenha.Focus();
                return;
            }

            if (dtUsuario.Rows[0]["Situacao"].ToString().Equals("0") || dtUsuario.Rows[0]["Situacao"].ToString().Equals("False"))
            {
                MessageBox.Show("Usuário inativo!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtUsuario.Focus();
                return;
            }

            // The picker runs the licence check (VerificaDataExpiracao); _empresaID stays 0 when
            // nothing was picked or the licence was refused.
            FrmGerenciamentoEmpresas frmEmpresas = new FrmGerenciamentoEmpresas(true);
            frmEmpresas.Text = "Selecione a empresa";
            frmEmpresas.ShowDialog();

            if (frmEmpresas._empresaID.Equals(0))
            {
                txtSenha.Focus();
                return;
            }

            FrmPrincipal.dtUsuarioLogado = dtUsuario;
            FrmPrincipal.dtEmpresaLogada = _objEmpresasControl.PesquisarEmpresaPorCodigo(frmEmpresas._empresaID);
            Close();
        }
    }
}
