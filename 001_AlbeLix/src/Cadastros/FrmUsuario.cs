/*
 * Creates or edits a user account with a full name, a login, a password typed twice and an active
 * flag stored as 1 or 0. Zero in _usuarioID means a new user, and a positive value makes Load
 * prefill every field from PesquisarUsuarioPorCodigo. Confirm runs its checks in a fixed order and
 * stops at the first failure, focusing the field concerned. The two Leave handlers keep the
 * password pair in step: leaving the password clears the confirmation, and leaving the
 * confirmation either marks both boxes green on a match or wipes both. On save, _confirmouOperacao
 * becomes true and the form closes.
 */
namespace AlbeLix.Cadastros
{
    using MelviRo.Classes;
    using AlbeLix.Componentes;
    using AlbeLix.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FrmUsuario : Form
    {
        public Button btnConfirmar;
        private CheckBox chkSituacao;
        /// <summary>
        /// Set to true only after Inserir or Atualizar has been called; the caller can read it once
        /// the form has closed.
        /// </summary>
        public bool _confirmouOperacao = false;
        private usuariosControl _objUsuarioControl = new usuariosControl();
        /// <summary>
        /// Zero means a new user. Load prefills only when the value is positive, while Confirm
        /// updates for any non-zero value.
        /// </summary>
        public int _usuarioID = 0;
        private IContainer components = null;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBoxNorriVio txtNomeCompleto;
        private TextBoxNorriVio txtSenha;
        private TextBoxNorriVio txtSenhaConfirmar;
        private TextBoxNorriVio txtUsuario;

        public FrmUsuario()
        {
            this.InitializeComponent();
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Resources.integra;
            }
            else
            {
                this.Icon = Resources.play_favicon;
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Checks run in the order name, login, password, confirmation, then equality; the
            // first failure shows a message, focuses that field and saves nothing.
            if (string.IsNullOrEmpty(this.txtNomeCompleto.Text))
            {
                MessageBox.Show("Por favor informe o nome completo!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtNomeCompleto.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtUsuario.Text))
            {
                MessageBox.Show("Por favor informe o usuário!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtUsuario.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtSenha.Text))
            {
                MessageBox.Show("Por favor informe a senha!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSenha.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtSenhaConfirmar.Text))
            {
                MessageBox.Show("Por favor confirme a senha!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSenhaConfirmar.Focus();
            }
            else if (!this.txtSenha.Text.Equals(this.txtSenhaConfirmar.Text))
            {
                MessageBox.Show("As senhas informadas não conferem!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSenhaConfirmar.Focus();
            }
            else
            {
                // The duplicate check runs only for new users. PesquisarUsuario receives the login
                // and the password, and a non-empty returned name means that pair already exists,
                // so the method returns without saving.
                if (this._usuarioID.Equals(0))
                {
                    string nomeUsuario = this._objUsuarioControl.PesquisarUsuario(this.txtUsuario.Text, this.txtSenha.Text);
                    if (!string.IsNullOrEmpty(nomeUsuario))
                    {
                        MessageBox.Show("Usuário e senha ja está cadastrado para o nome de '" + nomeUsuario + "'!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtUsuario.Focus();
                        return;
                    }
                }

                usuariosInfo objUsuario = new usuariosInfo();
                objUsuario.Nome = this.txtNomeCompleto.Text;
                objUsuario.Usuario = this.txtUsuario.Text;
                objUsuario.Senha = this.txtSenha.Text;
                // The active flag is stored as an integer: 1 when checked, 0 otherwise.
                objUsuario.Situacao = this.chkSituacao.Checked ? 1 : 0;
                if (this._usuarioID.Equals(0))
                {
                    this._objUsuarioControl.Inserir(objUsuario);
                    MessageBox.Show("Usuário cadastrado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    objUsuario.Codigo = this._usuarioID;
                    this._objUsuarioControl.Atualizar(objUsuario);
                    MessageBox.Show("Usuário alterado com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this._confirmouOperacao = true;
                this.Close();
            }
        }

        /// <summary>
        /// Leaving the password box always empties the confirmation, even if nothing changed. In
        /// edit mode the prefilled confirmation must therefore be retyped whenever focus passes
        /// through the password box.
        /// </summary>
        private void txtSenha_Leave(object sender, EventArgs e)
        {
            this.txtSenhaConfirmar.Clear();
        }

        private void txtSenhaConfirmar_Leave(object sender, EventArgs e)
        {
            // On a mismatch both boxes are emptied and focus returns to the password, so the pair
            // must be entered again from the start. An empty confirmation against a non-empty
            // password also counts as a mismatch.
            if (this.txtSenha.Text.Equals(this.txtSenhaConfirmar.Text))
            {
                this.txtSenha.BackColor = Color.LightGreen;
                this.txtSenhaConfirmar.BackColor = Color.LightGreen;
            }
            else
            {
                this.txtSenha.BackColor = Color.White;
                this.txtSenhaConfirmar.BackColor = Color.White;
                this.txtSenha.Clear();
                this.txtSenhaConfirmar.Clear();
                this.txtSenha.Focus();
            }
        }

        private void FrmUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // Because KeyPreview is on, F7 reaches this handler from any field and runs the
                // same validation as the button.
                this.btnConfirmar_Click(sender, e);
            }
        }

        private void FrmUsuario_Load(object sender, EventArgs e)
        {
            if (this._usuarioID > 0)
            {
                DataTable dadosUsuario = this._objUsuarioControl.PesquisarUsuarioPorCodigo(this._usuarioID);
                this.txtNomeCompleto.Text = dadosUsuario.Rows[0]["Nome"].ToString();
                this.txtUsuario.Text = dadosUsuario.Rows[0]["Usuario"].ToString();
                // Both boxes receive the stored password, so the form opens with a matching pair.
                this.txtSenha.Text = this.txtSenhaConfirmar.Text = dadosUsuario.Rows[0]["Senha"].ToString();
                // Only the text 0 unchecks the box; any other stored value, including an empty
                // one, leaves it checked.
                this.chkSituacao.Checked = dadosUsuario.Rows[0]["Situacao"].ToString().Equals("0") ? false : true;
                this.txtNomeCompleto.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmUsuario));
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtNomeCompleto = new TextBoxNorriVio();
            this.txtUsuario = new TextBoxNorriVio();
            this.txtSenha = new TextBoxNorriVio();
            this.txtSenhaConfirmar = new TextBoxNorriVio();
            this.btnConfirmar = new Button();
            this.chkSituacao = new CheckBox();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 0x86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x56, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Confirmar senha";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 0x59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x25, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Senha";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(7, 0x2e);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2b, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Usuário";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(80, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nome completo";
            this.txtNomeCompleto.BorderStyle = BorderStyle.FixedSingle;
            this.txtNomeCompleto.Location = new Point(10, 0x16);
            this.txtNomeCompleto.MaxLength = 60;
            this.txtNomeCompleto.Name = "txtNomeCompleto";
            this.txtNomeCompleto.Size = new Size(0x193, 0x15);
            this.txtNomeCompleto.TabIndex = 0;
            this.txtUsuario.BorderStyle = BorderStyle.FixedSingle;
            this.txtUsuario.Location = new Point(10, 0x3e);
            this.txtUsuario.MaxLength = 30;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(0x102, 0x15);
            this.txtUsuario.TabIndex = 1;
            this.txtSenha.BorderStyle = BorderStyle.FixedSingle;
            this.txtSenha.Location = new Point(10, 0x69);
            this.txtSenha.MaxLength = 30;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new Size(0x97, 0x15);
            this.txtSenha.TabIndex = 2;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.Leave += new EventHandler(this.txtSenha_Leave);
            this.txtSenhaConfirmar.BorderStyle = BorderStyle.FixedSingle;
            this.txtSenhaConfirmar.Location = new Point(10, 0x95);
            this.txtSenhaConfirmar.MaxLength = 30;
            this.txtSenhaConfirmar.Name = "txtSenhaConfirmar";
            this.txtSenhaConfirmar.Size = new Size(0x97, 0x15);
            this.txtSenhaConfirmar.TabIndex = 3;
            this.txtSenhaConfirmar.UseSystemPasswordChar = true;
            this.txtSenhaConfirmar.Leave += new EventHandler(this.txtSenhaConfirmar_Leave);
            this.btnConfirmar.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnConfirmar.Image = (Image)manager.GetObject("btnConfirmar.Image");
            this.btnConfirmar.Location = new Point(0x126, 140);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new Size(0x77, 30);
            this.btnConfirmar.TabIndex = 4;
            this.btnConfirmar.Text = @" Confirmar [ F7 ]";
            this.btnConfirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new EventHandler(this.btnConfirmar_Click);
            this.chkSituacao.AutoSize = true;
            this.chkSituacao.Checked = true;
            this.chkSituacao.CheckState = CheckState.Checked;
            this.chkSituacao.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkSituacao.Location = new Point(90, 6);
            this.chkSituacao.Name = "chkSituacao";
            this.chkSituacao.Size = new Size(0x33, 15);
            this.chkSituacao.TabIndex = 5;
            this.chkSituacao.Text = "Ativo?";
            this.chkSituacao.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1a7, 0xb3);
            base.Controls.Add(this.chkSituacao);
            base.Controls.Add(this.btnConfirmar);
            base.Controls.Add(this.txtSenhaConfirmar);
            base.Controls.Add(this.txtSenha);
            base.Controls.Add(this.txtUsuario);
            base.Controls.Add(this.txtNomeCompleto);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FrmUsuario";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Usuário";
            base.Load += new EventHandler(this.FrmUsuario_Load);
            base.KeyDown += new KeyEventHandler(this.FrmUsuario_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
