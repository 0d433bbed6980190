/*
 * A TextBox for decimal amounts that shows "0,00" when empty, clears that placeholder on entry and
 * reformats its text to two decimals on leave. Each entry resets ValorDecimal to zero, and only
 * leaving with text fills it again, so it should be read after focus has left the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class DecimalTextBox : TextBox
    {
        public Decimal ValorDecimal { get; set; }

        protected override void OnCreateControl()
        {

            // This runs when the control is first created, so text assigned before then is kept.
            if (String.IsNullOrEmpty(this.Text))
                this.Text = "0,00";

            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.BorderStyle = BorderStyle.FixedSingle;

            base.OnCreateControl();
        }

        protected override void OnEnter(EventArgs e)
        {
            ValorDecimal = Decimal.Zero;
            if (!String.IsNullOrEmpty(this.Text))
            {
                // Only the exact placeholder "0,00" is cleared on entry. Any other text, zero or
                // not, is selected for overwrite.
                if (this.Text != "0,00")
                {
                    this.SelectAll();
                }
                else
                {
                    this.Clear();
                    this.Focus();
                }
            }
            this.BackColor = System.Drawing.Color.LightBlue;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.Text))
            {
                // Parses with the current culture. "N2" then rounds to two places and adds group
                // separators; under a comma-decimal culture, "1234,5678" becomes "1.234,57".
                decimal valor;
                // Text that fails to parse leaves valor at zero, which is then shown as the
                // formatted zero.
                Decimal.TryParse(this.Text, out valor);
                ValorDecimal = valor;
                this.Text = ValorDecimal.ToString("N2");
            }
            else
                this.Text = "0,00";

            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, backspace, comma and minus pass. Char.IsNumber also lets through other
            // Unicode numeric characters. A period is blocked, so the decimal mark must be typed
            // as a comma.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar.ToString() == "\b" || e.KeyChar.ToString() == "," || e.KeyChar.ToString() == "-")
                base.OnKeyPress(e);
            else
                e.Handled = true;
            
            base.OnKeyPress(e);

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // SuppressKeyPress stops the Enter character from reaching the box. SendKeys then
                // moves focus the way a Tab would.
                SendKeys.Send("{Tab}");
            }

            base.OnKeyDown(e);
        }

    }
}
