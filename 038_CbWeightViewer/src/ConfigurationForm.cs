/*
 * Dialog that shows the current gross/net symbol and HR-Fix mode from Configuration and saves the
 * user's choices through its setters when Confirm is pressed.
 */
using System;
using Log;
using CbHardwareConfiguration;

namespace CbWeightViewer
{
    internal partial class ConfigurationForm : System.Windows.Forms.Form
    {
        #region FUNKTIONEN

        public ConfigurationForm()
        {
            InitializeComponent();

            // Comboboxes einstellen //
            #region comboBox Gross

            this.pComboGross.DataSource = new string[] { "B", "G" };
            this.pComboGross.SelectedItem = Configuration.GrossSymbol;
            // On legal instruments both settings are shown but cannot be changed.
            this.pComboGross.Enabled = !MetroVersionManager.IsLegalInstrument;

            #endregion
            #region checkbox HR-Mode
            this.uiSwitchHRMode.Checked = Configuration.HRFixMode;
            this.uiSwitchHRMode.Enabled = !MetroVersionManager.IsLegalInstrument;
            #endregion
        }

        #region EVENT TRIGGER

        private void uiButtonConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
				// Saved first, so it is stored even when the symbol check below returns early.
				Configuration.HRFixMode = uiSwitchHRMode.Checked;

				// With no symbol selected the method returns before Close, so the dialog stays
				// open.
				if (pComboGross.SelectedIndex < 0)
					return;

                Configuration.GrossSymbol = System.Convert.ToString(this.pComboGross.SelectedItem);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, and the dialog still closes afterwards.
                LogFile.ShowError(ex);
            }

            this.Close();
        }

        private void uiButtonCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        #endregion

        #endregion
    }
}
