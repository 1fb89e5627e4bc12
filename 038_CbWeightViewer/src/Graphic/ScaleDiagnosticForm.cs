/*
 * Shows the current scale diagnostic and statistics settings and writes them back when the user
 * confirms. The constructor fills the switches and the directory list from ScaleDiagnosticManager
 * and StatisticManager. It attaches the statistics switch handler only afterwards, so setting the
 * switch's initial state does not run that handler. Confirm stops the scale diagnostic, switches
 * diagnostics off, stores the chosen directory and then switches diagnostics on again to the
 * chosen state. Cancel closes the form without saving anything.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;

namespace CbWeightViewer.Graphic
{
    internal partial class ScaleDiagnosticForm : System.Windows.Forms.Form
    {
        public ScaleDiagnosticForm()
            : base()
        {
            //
            // Required to designer support
            //
            InitializeComponent();

            pBtnEnable.Checked = ScaleDiagnosticManager.Enabled;

            pComboDir.DataSource = new string[] { 
                DorteTor.Path.EnvironmentInfo.Instance.ExternFolder, 
                "\\USB HD\\", 
                "\\USB HD2\\"};

            string dir = ScaleDiagnosticManager.LogFileDirectory;

            // The saved directory is selected only when it is non-empty.
            if (string.IsNullOrEmpty(dir) == false)
            {
                pComboDir.SelectedItem = dir;
            }

            pSwitchEnableStat.Checked = StatisticManager.Enabled;
            pSwitchEnableStat.CheckedChanged += new EventHandler(uiSwitchButton1_CheckedChanged);
        }

        private void uiButtonConfirm_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                StatisticManager.Enabled = pSwitchEnableStat.Checked;

                //Arrêt communication scale
                CbScaleCommunication.Communication.ScaleCommandManager.StopDiagnostic();

                // Diagnostics are turned off before the directory changes and turned back on
                // afterwards, so the new directory is stored while logging is off.
                ScaleDiagnosticManager.Enabled = false;
                // A null SelectedItem throws here; the error is shown at the catch and the form
                // still closes.
                ScaleDiagnosticManager.LogFileDirectory = pComboDir.SelectedItem.ToString();

                ScaleDiagnosticManager.Enabled = pBtnEnable.Checked;
            }
            catch (Exception error)
            {
                Log.LogFile.ShowError(error);
            }
            this.Close();
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turning statistics off asks for the password when configuration passwords are enabled. A
        /// wrong or cancelled entry turns the switch back on and returns.
        /// </summary>
        private void uiSwitchButton1_CheckedChanged(object sender, EventArgs e)
        {
            // mode starts as Yearly and is passed by reference to the password form.
            GraphicCommand.Login mode = GraphicCommand.Login.Yearly;
            // StatisticManager.Enabled holds the saved state, not the switch's state, and it
            // changes only on Confirm. So this tests whether statistics were on when the form
            // opened.
            if (StatisticManager.Enabled == true)//En cas de desactiver
            {
                if (VersionManager.ConfigurationPasswordEnabled)
                {
                    if (GraphicCommand.ShowYearPwdForm(ref mode, GraphicCommand.ModeForm.All) == false)
                    {
                        // The handler is detached while the switch is set back to on, so that this
                        // reset does not re-enter this method.
                        pSwitchEnableStat.CheckedChanged -= new EventHandler(uiSwitchButton1_CheckedChanged);
                        pSwitchEnableStat.Checked = true;
                        pSwitchEnableStat.CheckedChanged += new EventHandler(uiSwitchButton1_CheckedChanged);
                        return;
                    }
                }

                // In the other branch, when statistics were saved as off, the switch is forced to
                // on.
                pSwitchEnableStat.Checked = false;
            }
            else pSwitchEnableStat.Checked = true;
        }
    }
}
