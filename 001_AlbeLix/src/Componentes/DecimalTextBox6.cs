/*
 * Text box for a decimal shown with six fractional digits. Entering resets ValorDecimal to zero
 * and clears the zero placeholder or selects the current text. Leaving parses the text and
 * rewrites it with N6, and an empty box gets the placeholder. Typed characters are limited to
 * digits, backspace, comma and minus, and Return moves focus onward like Tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class DecimalTextBox6 : TextBox
    {
        public Decimal ValorDecimal { get; set; }

        protected override void OnCreateControl()
        {

            if (String.IsNullOrEmpty(this.Text))
                this.Text = "0,000000";

            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.BorderStyle = BorderStyle.FixedSingle;

            base.OnCreateControl();
        }

        protected override void OnEnter(EventArgs e)
        {
            // ValorDecimal is set again only when focus leaves with non-empty text, so a box
            // emptied by the user leaves it at zero.
            ValorDecimal = Decimal.Zero;
            if (!String.IsNullOrEmpty(this.Text))
            {
                if (this.Text != "0,000000")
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
                decimal valor;
                // The result is not checked: when parsing fails, valor is zero, so the text
                // becomes zero in N6 format and ValorDecimal is zero.
                Decimal.TryParse(this.Text, out valor);
                ValorDecimal = valor;
                this.Text = ValorDecimal.ToString("N6");
            }
            else
                this.Text = "0,000000";

            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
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
                SendKeys.Send("{Tab}");
            }

            base.OnKeyDown(e);
        }

    }
}
