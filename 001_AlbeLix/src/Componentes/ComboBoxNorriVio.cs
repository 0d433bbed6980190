/*
 * Combo box where Return moves focus to the next control, tinted light blue while focused and
 * white after.
 */
using System;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class ComboBoxNorriVio : ComboBox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Return from reaching the control as a typed
                // character.
                e.SuppressKeyPress = true;
                SendKeys.Send("{Tab}");
            }

            base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            this.BackColor = System.Drawing.Color.LightBlue;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }
    }
}
