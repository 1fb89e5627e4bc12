/*
 * Shows a DACListPanel above one close button in a maximized, borderless form. The panel is
 * initialized on Load, and closing sets no DialogResult.
 */
using System;

namespace DAC.Configuration
{
    public partial class DACListForm : AdvUIControls.AdvUIForm
    {
        public DACListForm()
        {
            InitializeComponent();
            initResources();
        }

        private void initResources()
        {
            // The close button reuses the cancel caption.
            btnClose.Text = DAC.Localization.Resource.btnCancel;
        }

        private void btnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        private void DACListForm_Load(object sender, EventArgs e)
        {
            dacListPanel1.Init();
        }
    }
}
