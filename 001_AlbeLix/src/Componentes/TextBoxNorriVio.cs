/*
 * Text box with a flat single-line border. Return moves focus to the next control like Tab, and
 * the background is light blue while focused and white after.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class TextBoxNorriVio : TextBox
    {
        protected override void OnCreateControl()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            base.OnCreateControl();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Return from being handled as typed input, while
                // the sent Tab moves focus onward.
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
