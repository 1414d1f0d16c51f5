using System;
using System.Windows.Forms;

namespace SelvoNo.Class.Events
{
    public static class TextBoxUtility
    {
        /// <summary>
        /// Tag holds "float|2" or "int|0"; a missing or malformed Tag falls back to integer input
        /// with precision 0, or 2 if "float" was already read.
        /// </summary>
        public static void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            MetroFramework.Controls.MetroTextBox tb = (MetroFramework.Controls.MetroTextBox)sender;

            bool IsFloat = false;
            int Precision = 2;

            try
            {
                string[] Tags = tb.Tag.ToString().Split('|');
                IsFloat = (Tags[0].ToLower() == "float" ? true : false);
                Precision = Int32.Parse(Tags[1]);
            }
            catch
            {
                Precision = IsFloat ? 2 : 0;
            }

            if (!char.IsControl(e.KeyChar))
            {
                // Control keys such as backspace are never blocked.
                int period = tb.Text.IndexOf('.');
                if (Char.IsDigit(e.KeyChar))
                {
                    if (IsFloat)
                    {
                        // Digits after the period are refused once Precision decimal places exist;
                        // digits before it are always accepted.
                        if (period != -1 && period < tb.SelectionStart) //period is before the cursor point, not to allow input digit if longer than decimal digit allowed.
                        {
                            if (tb.Text.Substring(period + 1).Length < Precision)
                                ;
                            else
                                e.Handled = true;
                        }
                    }
                }
                else
                {

                    if (IsFloat)
                    {
                        //one float is only allowed,
                        //if the cursor is placed at the end
                        //if any text preceeding then period is not allowed to put
                        //if the cursor is before period then not allowed to put

                        if ((e.KeyChar == '.' && period == -1) && tb.Text.Length != 0)
                        {
                            if (tb.SelectionStart + Precision < tb.Text.Length)
                                e.Handled = true;
                        }
                        else
                            e.Handled = true;


                    }
                    else
                        e.Handled = true;
                }
            }
        }
    }
}
