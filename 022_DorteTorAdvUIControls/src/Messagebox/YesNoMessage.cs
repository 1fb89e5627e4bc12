/*
 * Shows a Yes/No message box without a caption and returns the clicked result.
 */
using System.Windows.Forms;

namespace DorteTor.AdvUIControls.Messagebox
{
    public static class YesNoMessage
    {
        public static DialogResult ShowDialog(string text)
        {
            return MessageBoxEx.ShowYesNo(text, null);
        }
    }
}
