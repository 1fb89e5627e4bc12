/*
 * Shows a DACPanel above Close and Save buttons in a maximized, borderless form and reports the
 * outcome through DialogResult. The caller passes a slot number via Init, which goes straight to
 * the panel. Close returns Cancel. Save returns OK only if the panel's Save completes.
 */
using System;

namespace DAC.Configuration
{
    public partial class DACForm : AdvUIControls.AdvUIForm
    {
        public DACForm()
        {
            InitializeComponent();
            initResources();

        }

        private void initResources()
        {
            // Runs after InitializeComponent so the localized captions replace the designer's
            // fixed "Close" and "Save" text.
            btnCancel.Text = DAC.Localization.Resource.btnCancel;
            btnSave.Text = DAC.Localization.Resource.btnSave;
        }

        /// <summary>
        /// The form keeps no slot of its own; the panel holds whatever Init sets.
        /// </summary>
        public void Init(int slot)
        {
            dacPanel1.Init(slot);
        }

        private void btnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // DialogResult is set only after Save returns, so a throwing save never reports
                // OK.
                dacPanel1.Save();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // If Save throws, the error is logged and the dialog stays open.
                Log.LogFile.ReportError(ex);
                return;
            }
        }
    }
}
