/*
 * Lets the user pick one of up to four scales and opens that scale's log in a modal form. Each
 * button is shown only when Scale.IsValidName accepts its letter, and the buttons are enabled only
 * when statistics or diagnostics logging is on. A click passes the letter to ShowScale, which
 * prefers the statistics form over the event list.
 */
using System;
using System.Windows.Forms;
using Log;

namespace CbWeightViewer.ScaleEventList
{
    /// <summary>
    /// Presents to the user a list of scale log files
    /// </summary>
    internal partial class ScaleEventsList : Form
    {
        public ScaleEventsList()
        {
            InitializeComponent();
            uiButtonScaleA.Visible = CbWeightViewer.Scale.IsValidName("A");
            uiButtonScaleB.Visible = CbWeightViewer.Scale.IsValidName("B");
            uiButtonScaleC.Visible = CbWeightViewer.Scale.IsValidName("C");
            uiButtonScaleD.Visible = CbWeightViewer.Scale.IsValidName("D");
            // One flag sets every button: if neither manager is enabled, the visible buttons stay
            // disabled, which matches ShowScale opening nothing in that case.
            bool lEnabled = StatisticManager.Enabled || ScaleDiagnosticManager.Enabled;
            uiButtonScaleA.Enabled = lEnabled;
            uiButtonScaleB.Enabled = lEnabled;
            uiButtonScaleC.Enabled = lEnabled;
            uiButtonScaleD.Enabled = lEnabled;
        }
        // click events
        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            Close();
        }
        private static void ShowScale(string name)
        {
            try
            {
                // Statistics come first, so when both managers are enabled only ScaleStatisticForm
                // is shown. ShowDialog blocks until that form closes, and an exception from
                // building or showing it is reported instead of ending the menu.
                if (StatisticManager.Enabled)
                {
                    ScaleStatisticForm ScaleForm = new ScaleStatisticForm(name);
                    ScaleForm.ShowDialog();
                }
                else if (ScaleDiagnosticManager.Enabled)
                {
                    ScaleEventsForm ScaleForm = new ScaleEventsForm(name);
                    ScaleForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }
        private void uiButtonScaleA_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowScale("A");
        }
        private void uiButtonScaleB_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowScale("B");
        }
        private void uiButtonScaleC_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowScale("C");
        }
        private void uiButtonScaleD_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowScale("D");
        }
        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
