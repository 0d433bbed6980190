using System;
using System.Windows.Forms;

namespace AlbeLix.NFe
{
    /// <summary>
    /// Asks for the cancellation reason. The caller reads _MotivoCancelamento after ShowDialog:
    /// empty means the user gave up (Esc or Cancelar). The 15-character minimum is checked by the
    /// caller.
    /// </summary>
    public partial class FrmGetMotivo : Form
    {
        #region Declarações
        public string _MotivoCancelamento = string.Empty;
        #endregion

        #region Metodos e Funcoes
        public FrmGetMotivo()
        {
            InitializeComponent();
            this.Icon = AlbeLix.Properties.Resources.play_favicon;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // TextBoxNorriVio turns Enter into Tab, so the text has no line breaks typed in; the
            // ends are trimmed because the SEFAZ text pattern refuses leading/trailing blanks.
            _MotivoCancelamento = txtMotivo.Text.Trim();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _MotivoCancelamento = string.Empty;
            this.Close();
        }

        private void FrmGetMotivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(sender, e);
            else if (e.KeyCode == Keys.F7)
                btnConfirmar_Click(sender, e);
        }
        #endregion
    }
}
