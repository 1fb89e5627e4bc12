using System;
using CbHardwareConfiguration;
using Log;
using CbWeightViewer;
using CbWeightViewer.Graphic;
using Renvaren.UIElements;

namespace CbScaleConfiguration.Form
{
    /// <summary>
    /// Class derived from Form.
    /// </summary>
    partial class FormStart4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Initializes a new instance of the <see>FormStart4</see> class.
        /// </summary>
        public FormStart4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inits the weight viewers list.
        /// </summary>
        private void initList()
        {
            // Every slot is blanked before refilling because this method also runs after the setup
            // menu closes. Without the reset, a scale removed there would stay bound to its viewer
            // and buttons.
            string tag = this.uiWeightViewer1.ScaleInstanceName = string.Empty;
            // The three buttons of a slot share the scale name as Tag. The click handlers read it
            // back to know which scale to act on.
            this.pBtnZero1.Tag = this.pBtnChangeUM1.Tag = this.pBtnDiagnostic1.Tag = tag;
            tag = this.uiWeightViewer2.ScaleInstanceName = string.Empty;
            this.pBtnZero2.Tag = this.pBtnChangeUM2.Tag = this.pBtnDiagnostic2.Tag = tag;
            tag = this.uiWeightViewer3.ScaleInstanceName = string.Empty;
            this.pBtnZero3.Tag = this.pBtnChangeUM3.Tag = this.pBtnDiagnostic3.Tag = tag;
            tag = this.uiWeightViewer4.ScaleInstanceName = string.Empty;
            this.pBtnZero4.Tag = this.pBtnChangeUM4.Tag = this.pBtnDiagnostic4.Tag = tag;

            // Only the first four names are shown, since there are only four slots. An empty list
            // leaves every slot blank.
            var list = CbWeightViewer.Scale.GetScaleList();
            for (int i = 0; i < list.Count; i++)
            {
                // The list index picks the slot: entry 0 goes to the top row, entry 3 to the
                // bottom.
                switch (i)
                {
                    case 0:
                        this.uiWeightViewer1.ScaleInstanceName = list[i];
                        this.pBtnZero1.Tag = this.pBtnChangeUM1.Tag = this.pBtnDiagnostic1.Tag = list[i];
                        break;
                    case 1:
                        this.uiWeightViewer2.ScaleInstanceName = list[i];
                        this.pBtnZero2.Tag = this.pBtnChangeUM2.Tag = this.pBtnDiagnostic2.Tag = list[i];
                        break;
                    case 2:
                        this.uiWeightViewer3.ScaleInstanceName = list[i];
                        this.pBtnZero3.Tag = this.pBtnChangeUM3.Tag = this.pBtnDiagnostic3.Tag = list[i];
                        break;
                    case 3:
                        this.uiWeightViewer4.ScaleInstanceName = list[i];
                        this.pBtnZero4.Tag = this.pBtnChangeUM4.Tag = this.pBtnDiagnostic4.Tag = list[i];
                        break;
                }
            }
        }

        /// <summary>
        /// Handle the Diagnostic button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnDiagnostic_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // The name comes from the Tag set in initList. Blank slots are filtered out by the
                // IsValidName check below.
                string scaleName = ((UIRectangle)sender).Tag.ToString();
                // The same guard-and-return pattern is used in every per-scale handler, so an
                // unbound button does nothing.
                if (!CbWeightViewer.Scale.IsValidName(scaleName))
                {
                    return;
                }

                var form = new DiagnosticForm(ScaleManager.Instance.ScaleListByName[scaleName], false);
                // ShowDialog deactivates this form, so the Deactivate handler stops all four
                // viewers until the dialog closes.
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here instead of escaping the click handler.
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Handle the Change Units button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnChangeUM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                string scaleName = ((UIRectangle)sender).Tag.ToString();
                if (!CbWeightViewer.Scale.IsValidName(scaleName))
                {
                    return;
                }

                CbWeightViewer.Scale.ChangeUnit(scaleName);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Handle the Zero button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnZero_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                string scaleName = ((UIRectangle)sender).Tag.ToString();
                if (!CbWeightViewer.Scale.IsValidName(scaleName))
                {
                    return;
                }

                CbWeightViewer.Scale.Zero(scaleName);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Handle the COM control button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            Command.ShowCOMListForm();
        }

        /// <summary>
        /// Handle the Load event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void FormStart4_Load(object sender, EventArgs e)
        {
            // Binding happens on Load, not in the constructor, so the scale list is read when the
            // form is first shown.
            this.initList();
        }

        /// <summary>
        /// Handle the Activated event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void FormStart4_Activated(object sender, EventArgs e)
        {
            // Activated fires again each time a modal dialog opened from here closes. The viewers
            // restart after every dialog, not just on first show.
            this.uiWeightViewer1.Start();
            this.uiWeightViewer2.Start();
            this.uiWeightViewer3.Start();
            this.uiWeightViewer4.Start();
        }

        /// <summary>
        /// Handle the Deactivated event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void FormStart4_Deactivate(object sender, EventArgs e)
        {
            // Deactivate also fires when a dialog opens over this form. Live refresh pauses while
            // diagnostics or setup are open.
            this.uiWeightViewer1.Stop();
            this.uiWeightViewer2.Stop();
            this.uiWeightViewer3.Stop();
            this.uiWeightViewer4.Stop();
        }

        /// <summary>
        /// Handle the Exit button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnExit_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handle the Setup Control button event.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void pBtnSetup_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // The setup menu may add, remove or rename scales.
                var form = new MetroMenuForm();
                form.ShowDialog();

                // Slots are rebound only after the menu closes, so the viewers and button tags
                // match the current scale list.
                this.initList();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
