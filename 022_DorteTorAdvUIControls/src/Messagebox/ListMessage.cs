using System.Windows.Forms;
#if DORTETOR
using DorteTor.AdvUIControls.Base;
#else
using AdvUIControls.Base;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls.Messagebox
#else
namespace AdvUIControls.Messagebox
#endif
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
