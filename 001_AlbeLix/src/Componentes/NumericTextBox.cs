/*
 * An integer TextBox that accepts only digits and backspace from the keyboard, highlights itself
 * while focused and parses its text into ValorInteiro when focus leaves. Enter is turned into a
 * Tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class NumericTextBox : TextBox
    {
        public int ValorInteiro { get; set; }

        protected override void OnCreateControl()
        {
            this.BorderStyle = BorderStyle.FixedSingle;

            base.OnCreateControl();
        }

        protected override void OnEnter(EventArgs e)
        {
            // Existing text is selected so that typing replaces it.
            if (!String.IsNullOrEmpty(this.Text))
                this.SelectAll();

            this.BackColor = System.Drawing.Color.LightBlue;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Empty text leaves ValorInteiro at zero and the box stays empty.
            int valor = 0;
            // Text that can't become an int fails TryParse and sets ValorInteiro to zero, while
            // the text stays as typed. Examples are pasted letters, since paste skips the key
            // filter, or "9999999999", which is above Int32.MaxValue.
            Int32.TryParse(this.Text, out valor);
            ValorInteiro = valor;

            this.BackColor = System.Drawing.Color.White;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only digits and backspace get through; other keys are marked handled.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar.ToString() == "\b")
                base.OnKeyPress(e);
            else
                e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // The Enter character is suppressed, and focus moves to the next control as a Tab
                // would.
                SendKeys.Send("{Tab}");
            }

            base.OnKeyDown(e);
        }
    }
}
