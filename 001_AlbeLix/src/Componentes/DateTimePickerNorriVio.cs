/*
 * Date picker where Return acts as Tab and moves focus to the next control; entering and leaving
 * only pass through to the base behaviour, with no colour change.
 */
using System;
using System.Windows.Forms;

namespace AlbeLix.Componentes
{
    public class DateTimePickerNorriVio : DateTimePicker
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SendKeys.Send("{Tab}");
            }

            base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }
    }
}
