/*
 * Provides a NavigatableControl whose designer setup uses DPI-based automatic scaling.
 */
using System.Windows.Forms;

namespace SeltaTro.DataControls
{
    public partial class LayoutPanel : NavigatableControl
    {
        public LayoutPanel()
            : base()
        {
            InitializeComponent();
        }
    }
}
