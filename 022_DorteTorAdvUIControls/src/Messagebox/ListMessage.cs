using System.Windows.Forms;
using DorteTor.AdvUIControls.Base;

namespace DorteTor.AdvUIControls.Messagebox
{
    public static class ListMessage
    {
        /// <summary>
        /// The multiline argument is not used.
        /// </summary>
        public static int ShowDialog(string text, bool multiline, params string[] items)
        {
            return MessageBoxEx.ShowList(text, null, items);
        }

        public static int ShowDialog(string text, params string[] items)
        {
            return MessageBoxEx.ShowList(text, null, items);
        }

        public static int ShowDialog(string text, string caption, params string[] items)
        {
            return MessageBoxEx.ShowList(text, caption, items);
        }
    }
}
