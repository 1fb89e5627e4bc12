/*
 * Edits the ConfigurationPasswordEnabled flag on CbWeightViewer.VersionManager through a switch
 * button. The switch is loaded from the flag when the form is built and written back only on
 * confirm. Cancel closes the form without writing.
 */
using System;
using System.Windows.Forms;

using Log;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using CbScaleConfiguration.Resource;

namespace CbScaleConfiguration
{
    internal partial class PasswordForm : System.Windows.Forms.Form
    {

        public PasswordForm()
        {
            this.InitializeComponent();

            // This must follow InitializeComponent, which creates pBtnEnabled.
            pBtnEnabled.Checked = CbWeightViewer.VersionManager.ConfigurationPasswordEnabled;
 
        }

        private void uiButtonConfirm_Click(object sender, UIMouseEventArgs e)
        {
            try
            {         
                CbWeightViewer.VersionManager.ConfigurationPasswordEnabled = pBtnEnabled.Checked;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            // The form closes even when the write threw; the error is only logged.
            this.Close();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
                this.Close();
        }
    }
}
