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
/// <summary>
    /// Panel for MessageBoxEx
    /// </summary>
    public partial class PanelMessage : BasePanel
    {
        /// <summary>
        /// Colour of the message text (ShowTimeout with colours).
        /// </summary>
        internal void setTextForeColor(System.Drawing.Color color)
        {
            lblText.AutoColors = false;
            lblText.ForeColor = color;
        }
    }
}
