using System.Windows.Forms;

#if DORTETOR
namespace DorteTor.AdvUIControls.Messagebox
#else
namespace AdvUIControls.Messagebox
#endif
{
    /// <summary>
    /// Single-button information dialogs; Show and ShowDialog both open modally.
    /// </summary>
    public static class OkMessage
    {
        public static void Show(string message)
        {
            ShowDialog(message, null, MessageBoxIcon.Information);
        }

        public static void ShowDialog(string message)
        {
            ShowDialog(message, null, MessageBoxIcon.Information);
        }

        public static void ShowDialog(string message, string caption)
        {
            ShowDialog(message, caption, MessageBoxIcon.Information);
        }

        public static void ShowDialog(string message, string caption, MessageBoxIcon icon)
        {
            MessageBoxEx.Show(message, caption, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }
    }
}
