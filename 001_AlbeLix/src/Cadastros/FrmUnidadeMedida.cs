/*
 * Creates or edits one unit of measure. The caller sets _unidadeID before showing the form. Zero
 * means a new record. A positive value makes Load fill the description and the active flag from
 * PesquisarUnidadePorCodigo, and makes Confirm call Atualizar instead of Inserir. After a save,
 * _executouOperacao is set to true and the form closes, which lets the caller tell a save apart
 * from a plain close.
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
    using System.Windows.Forms;

    public class FrmUnidadeMedida : Form
    {
        public Button btnConfirmar;
        private unidadesMedidasControl _objUnidadeControl = new unidadesMedidasControl();
        /// <summary>
        /// Zero selects insert mode. Load reads the record only when the value is positive, while
        /// Confirm updates for any non-zero value.
        /// </summary>
        public int _unidadeID = 0;
        private CheckBox chkSituacao;
        private IContainer components = null;
        private Label label1;
        private TextBoxNorriVio txtDescricao;

        public FrmUnidadeMedida()
        {
            this.InitializeComponent();
            this.Icon = Resources.play_favicon;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Only an empty description is rejected here; the text box already forces upper case
            // and limits input to 40 characters.
            if (string.IsNullOrEmpty(this.txtDescricao.Text))
            {
                MessageBox.Show("Por favor informe a descrição!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtDescricao.Focus();
            }
            else
            {
                unidadesMedidasInfo objUnidade = new unidadesMedidasInfo();
                objUnidade.UnidadeDescricao = this.txtDescricao.Text;
                objUnidade.UnidadeSituacao = this.chkSituacao.Checked;
                if (this._unidadeID.Equals(0))
                {
                    this._objUnidadeControl.Inserir(objUnidade);
                    MessageBox.Show("Unidade de medida cadastrada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    objUnidade.UnidadeID = this._unidadeID;
                    this._objUnidadeControl.Atualizar(objUnidade);
                    MessageBox.Show("Unidade de medida alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this._executouOperacao = true;
                this.Close();
            }
        }

        private void chkSituacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsPadrao.Tabfunction(e);
            }
        }

        private void FrmUnidadeMedida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // F7 runs the same validation and save as the button, because KeyPreview lets the
                // form see the key first.
                this.btnConfirmar_Click(sender, e);
            }
        }

        private void FrmUnidadeMedida_Load(object sender, EventArgs e)
        {
            if (this._unidadeID > 0)
            {
                DataTable dadosUnidade = this._objUnidadeControl.PesquisarUnidadePorCodigo(this._unidadeID);
                // Expects the lookup to return at least one row; an empty table makes Rows[0]
                // throw.
                this.txtDescricao.Text = dadosUnidade.Rows[0]["UnidadeDescricao"].ToString();
                this.chkSituacao.Checked = Convert.ToBoolean(dadosUnidade.Rows[0]["UnidadeSituacao"]);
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmUnidadeMedida));
            this.btnConfirmar = new Button();
            this.chkSituacao = new CheckBox();
            this.txtDescricao = new TextBoxNorriVio();
            this.label1 = new Label();
            base.SuspendLayout();
            this.btnConfirmar.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnConfirmar.Image = (Image)manager.GetObject("btnConfirmar.Image");
            this.btnConfirmar.Location = new Point(100, 0x4b);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new Size(0x77, 30);
            this.btnConfirmar.TabIndex = 0x169;
            this.btnConfirmar.Text = @" Confirmar [ F7 ]";
            this.btnConfirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new EventHandler(this.btnConfirmar_Click);
            this.chkSituacao.AutoSize = true;
            this.chkSituacao.Checked = true;
            this.chkSituacao.CheckState = CheckState.Checked;
            this.chkSituacao.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkSituacao.Location = new Point(8, 0x2d);
            this.chkSituacao.Name = "chkSituacao";
            this.chkSituacao.Size = new Size(0x33, 15);
            this.chkSituacao.TabIndex = 0x168;
            this.chkSituacao.Text = "Ativo?";
            this.chkSituacao.UseVisualStyleBackColor = true;
            this.chkSituacao.KeyDown += new KeyEventHandler(this.chkSituacao_KeyDown);
            this.txtDescricao.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = CharacterCasing.Upper;
            this.txtDescricao.Location = new Point(8, 20);
            this.txtDescricao.MaxLength = 40;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new Size(0x134, 0x15);
            this.txtDescricao.TabIndex = 0x167;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 13);
            this.label1.TabIndex = 362;
            this.label1.Text = "Descrição";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x145, 0x73);
            base.Controls.Add(this.btnConfirmar);
            base.Controls.Add(this.chkSituacao);
            base.Controls.Add(this.txtDescricao);
            base.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FrmUnidadeMedida";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nova unidade de medida";
            base.Load += new EventHandler(this.FrmUnidadeMedida_Load);
            base.KeyDown += new KeyEventHandler(this.FrmUnidadeMedida_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stays false if the form is closed with Escape or if validation stops the save.
        /// </summary>
        public bool _executouOperacao { get; set; }
    }
}
