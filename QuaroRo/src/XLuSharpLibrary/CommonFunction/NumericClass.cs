/*
 * A KeyPress filter for numeric text boxes: digits and control keys pass, and any other key is
 * swallowed by setting Handled.
 */
using System.Windows.Forms;

namespace XLuSharpLibrary.CommonFunction
{
    public class NumericClass
    {
        /// <summary>
        /// 只许数字、控制键，以及（允许时）一个小数点输入文本框
        /// </summary>
        public static void NumberAccpter(object sender, KeyPressEventArgs e, bool allowDecimal)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                return;
            }
            TextBox box = sender as TextBox;
            // A point is refused once the text already holds one, so "3.5" rejects a second '.'.
            if (allowDecimal && e.KeyChar == '.' && (box == null || box.Text.IndexOf('.') < 0))
            {
                return;
            }
            e.Handled = true;
        }
    }
}
