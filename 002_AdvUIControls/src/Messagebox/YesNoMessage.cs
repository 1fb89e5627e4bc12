/*
 * Asks a yes/no question through MessageBoxEx and returns the DialogResult of the pressed button;
 * the second overload pairs Yes and No with caller-supplied keys and shows a question icon.
 */
using System.Windows.Forms;

namespace AdvUIControls.Messagebox
{
    public static class YesNoMessage
    {
        public static DialogResult ShowDialog(string text)
        {
            return MessageBoxEx.ShowYesNo(text, null);
        }

        public static DialogResult ShowDialog(string text, string yesKey, string noKey)
        {
            ButtonMessage[] btnMsgs = new ButtonMessage[]
            {
                new ButtonMessage(DialogResult.Yes, yesKey),
                new ButtonMessage(DialogResult.No, noKey),
            };
            return MessageBoxEx.Show(text, null, null, MessageBoxIcon.Question, btnMsgs);
        }
    }
}
