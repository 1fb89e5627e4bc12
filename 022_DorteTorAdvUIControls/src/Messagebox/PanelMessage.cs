using System.Windows.Forms;
using DorteTor.AdvUIControls.Base;

namespace DorteTor.AdvUIControls.Messagebox
{
/// <summary>
    /// Panel for MessageBoxEx
    /// </summary>
    public partial class PanelMessage : BasePanel
    {
    }
}
