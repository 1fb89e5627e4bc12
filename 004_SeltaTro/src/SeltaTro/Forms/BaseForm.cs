using System.Windows.Forms;

namespace SeltaTro.Forms
{
    /// <summary>The common base of the application's forms (MainForm and BaseDialog).</summary>
    public class BaseForm : Form
    {
    }
}
