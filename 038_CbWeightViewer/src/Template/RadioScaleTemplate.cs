/*
 * Bordered 600x80 panel holding one radio button, all built by InitializeComponent.
 */
namespace CbWeightViewer.Template
{
    internal partial class RadioScaleTemplate : Renvaren.UIElements.UIUserPanel
    {
        public RadioScaleTemplate()
        {
            InitializeComponent();
        }
    }
}
