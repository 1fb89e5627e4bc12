/*
 * Shows a Yes/No/Cancel message box without a caption and returns the clicked result.
 */
using System.Windows.Forms;

namespace DorteTor.AdvUIControls.Messagebox
{
    public static class YesNoCancelMessage
    {
        public static DialogResult ShowDialog(string text)
        {
            return MessageBoxEx.ShowYesNoCancel(text, null);
        }
    }
}
