/*
 * Bordered 600x80 panel whose single radio button starts checked, built by InitializeComponent.
 */
namespace CbWeightViewer.Template
{
    internal partial class RadioSelectedScaleTemplate : Renvaren.UIElements.UIUserPanel
    {
        public RadioSelectedScaleTemplate()
        {
            InitializeComponent();
        }
    }
}
