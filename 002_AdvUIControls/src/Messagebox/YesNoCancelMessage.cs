/*
 * Asks a yes/no/cancel question through MessageBoxEx and returns the DialogResult of the pressed
 * button; the second overload pairs each result with a caller-supplied key in ButtonMessage
 * entries and shows a question icon.
 */
using System.Windows.Forms;

namespace AdvUIControls.Messagebox
{
    public static class YesNoCancelMessage
    {
        public static DialogResult ShowDialog(string text)
        {
            return MessageBoxEx.ShowYesNoCancel(text, null);
        }

        public static DialogResult ShowDialog(string text, string yesKey, string noKey, string cancelKey)
        {
            ButtonMessage[] btnMsgs = new ButtonMessage[]
            {
                new ButtonMessage(DialogResult.Yes, yesKey),
                new ButtonMessage(DialogResult.No, noKey),
                new ButtonMessage(DialogResult.Cancel, cancelKey),
            };
            return MessageBoxEx.Show(text, null, null, MessageBoxIcon.Question, btnMsgs);
        }
    }
}
