/*
 * Text box for a decimal shown with ten fractional digits. It starts with a zero placeholder.
 * Entering resets ValorDecimal to zero and either clears the placeholder or selects the current
 * text. Leaving parses the text into ValorDecimal and rewrites it with N10. Typed characters are
 * limited to digits, backspace, comma and minus, and Return moves focus onward like Tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class DecimalTextBox10 : TextBox
    {
        public Decimal ValorDecimal { get; set; }

        protected override void OnCreateControl()
        {

            if (String.IsNullOrEmpty(this.Text))
                this.Text = "0,0000000000";

            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.BorderStyle = BorderStyle.FixedSingle;

            base.OnCreateControl();
        }

        protected override void OnEnter(EventArgs e)
        {
            // ValorDecimal is recomputed only when focus leaves, so while editing it stays zero.
            ValorDecimal = Decimal.Zero;
            if (!String.IsNullOrEmpty(this.Text))
            {
                if (this.Text != "0,0000000000")
                {
                    this.SelectAll();
                }
                else
                {
                    // Only the exact placeholder literal is cleared, so the user types from empty;
                    // any other text is selected so typing replaces it.
                    this.Clear();
                    this.Focus();
                }
            }
            this.BackColor = System.Drawing.Color.LightBlue;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Decimal valor;
            // A failed parse does not assign ValorDecimal, so it keeps the zero set on enter, and
            // the placeholder text is restored.
            if (!String.IsNullOrEmpty(this.Text) && Decimal.TryParse(this.Text, out valor))
            {
                ValorDecimal = valor;
                this.Text = ValorDecimal.ToString("N10");
            }
            else
                this.Text = "0,0000000000";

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
