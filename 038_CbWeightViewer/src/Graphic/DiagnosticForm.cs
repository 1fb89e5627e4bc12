/*
 * Shows live diagnostics for one MetroScale and lets the user switch between an info page, a
 * load-cell page and an error-list page. The constructor builds the controls, stores the scale and
 * calls InitScaleInfo, which hides the pages and buttons that do not apply to this scale and opens
 * the info page. Each page button turns on only the refresh its page needs: the 500 ms weight
 * timer for the info page, the panel's points refresh for the cells page. The scale button
 * replaces this form with a new DiagnosticForm for another scale.
 */
using System;
using Renvaren.UIElements;
using Log;
using System.Windows.Forms;
using CbWeightViewer;
using CbWeightViewer.ScaleDevice;


namespace CbWeightViewer.Graphic
{
    /// <summary>
    /// Scale Information Form
    /// </summary>   
    internal partial class DiagnosticForm : Form
    {
        UIButton pBtnLast;
        MetroScale pScale;
        /// <summary>
        /// Only allows the scale button to show; it is still hidden when the scale list is empty.
        /// </summary>
        bool pShowScale;
        /// <summary>
        /// Counts HiresGross updates in pTimer_Tick; it is never reset while the form is open.
        /// </summary>
        int pHRcount = 0;

        /// <summary>
        /// Render the DiagnosticForm.
        /// </summary>
        internal DiagnosticForm(MetroScale scale, bool showScale)
        {
            InitializeComponent();
            pScale = scale;
            pShowScale = showScale;
            pWeightViewer.ScaleInstanceName = scale.InstanceName.ToString();
            InitScaleInfo();
        }

        private void InitScaleInfo()
        {
            pLblTitle.Text = Resources.Resource.txt_diagnostic + " > " + pScale.InstanceName;
            pTimerWeight.Enabled = true;
            cellDiagnosticPanel1.PointsRefreshEnabled = false;
            if (pScale.HasCells)
            {
                cellDiagnosticPanel1.Init(pScale);
                pBtnCells.Visible = true;
            }
            else
            {
                cellDiagnosticPanel1.Visible = false;
                pBtnCells.Visible = false;
                // Taking the button out of the uniform grid, not just hiding it, lets the
                // remaining buttons fill its cell.
                pGrid.Children.Remove(pBtnCells);
            }

            bool tempCheck = true;
            // The error page and its button appear only if the scale reports at least one error
            // when the form opens.
            if (pScale.GetErrorList(ref tempCheck).Count > 0)
            {
                scaleErroListPanel1.Visible = true;
                pBtnError.Visible = true;
                scaleErroListPanel1.Init(pScale);
            }
            else
            {
                scaleErroListPanel1.Visible = false;
                pBtnError.Visible = false;
            }

            System.Collections.Generic.List<string> list = CbWeightViewer.Scale.GetScaleList();
            if (null == list || list.Count == 0)
            {
                pBtnScale.Visible = false;
            }
            else
            {
                pBtnScale.Visible = pShowScale;
            }

            pBtnLast = pBtnInfo;
            uiPagePanel1.ShowPage(0);
        }

        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // With a legal instrument the high-resolution gross shows for 11 ticks (counts 0
                // to 10, about 5.5 s at 500 ms); on the 12th the count is 11 and the label is
                // cleared from then on. Otherwise the value keeps updating.
                if (pHRcount > 10 && MetroVersionManager.IsLegalInstrument)
                {
                    pLblShowHR.Text = string.Empty;
                }
                else
                {
                    pLblShowHR.Text = pScale.HiresGross.TrimStart(new char[] { ' ' });
                    pHRcount++;
                }
                pLblShowCount.Text = pScale.InternalConversion;
            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }

        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Both refresh sources stop before closing, so no tick reaches the scale while the
                // form is torn down.
                pTimerWeight.Enabled = false;
                cellDiagnosticPanel1.PointsRefreshEnabled = false;
            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }
            this.Close();
        }

        private void pBtnCells_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pTimerWeight.Enabled = false;
                // The weight timer stops here so only the visible page keeps polling the scale.
                cellDiagnosticPanel1.PointsRefreshEnabled = true;
                uiPagePanel1.ShowPage(1);
                pBtnLast = pBtnCells;
            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }
        }

        private void pBtnInfo_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pTimerWeight.Enabled = true;
                cellDiagnosticPanel1.PointsRefreshEnabled = false;
                uiPagePanel1.ShowPage(0);
                pBtnLast = pBtnInfo;
            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }
        }

        private void pBtnError_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pTimerWeight.Enabled = false;
                cellDiagnosticPanel1.PointsRefreshEnabled = false;
                uiPagePanel1.ShowPage(2);
                pBtnLast = pBtnError;
            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }
        }

        private void pBtnScale_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                SelectScaleForm form = new SelectScaleForm(pScale.InstanceName.ToString());
                form.ShowDialog();
                if (!string.IsNullOrEmpty(form.SelectedScale))
                {
                    // This form stays hidden while the modal child form for the selected scale is
                    // open, then closes itself through pBtnClose_Click, so leaving the child also
                    // leaves this form.
                    this.Hide();
                    DiagnosticForm p = new DiagnosticForm(ScaleManager.Instance.ScaleListByName[form.SelectedScale], pShowScale);
                    p.ShowDialog();
                    p.Dispose();
                    pBtnClose_Click(sender, e);
                }

            }
            catch (Exception exp)
            {
                LogFile.ShowError(exp);
            }
        }

        private void DiagnosticForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The weight viewer is disposed here, while the form closes, rather than in Dispose.
            this.pWeightViewer.Dispose();
        }

        private void DiagnosticForm_Deactivate(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The Tick handler is detached first, so a pending tick cannot run against disposed
            // controls.
            pTimerWeight.Tick -= this.pTimer_Tick;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
