/*
 * Scale menu in which each button opens a modal form or runs a GraphicCommand, and exceptions are
 * logged through LogFile.ShowError rather than propagated. The scale instance name passed to the
 * constructor is shared by the statistics and diagnostics handlers. Both handlers check it first
 * and return silently if Scale.IsValidName rejects it.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Log;
using CbWeightViewer.ScaleEventList;

namespace CbWeightViewer.Graphic
{
    internal partial class MetroMenuForm : Form
    {
        /// <summary>
        /// Name used both to validate the scale and as the key into
        /// ScaleManager.Instance.ScaleListByName.
        /// </summary>
        private readonly string _scaleInstanceName;

        internal MetroMenuForm(string scaleInstanceName)
        {
            InitializeComponent();

            // Keeps the legally relevant printout button hidden, so its wired click handler is not
            // reachable from the menu.
            uiButtonLRPrintout.Visible = false;

            _scaleInstanceName = scaleInstanceName;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pMetroInfo_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // An exception from the command is logged and the menu stays open.
                GraphicCommand.ShowMetroInfo();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnEventLogger_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                GraphicCommand.ShowEventLogger();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void uiButtonAlibiMemory_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                var show = new ShowAllEVDELIX();
                // The dialog blocks until closed, and is then disposed, so each click creates a
                // fresh form.
                show.ShowDialog();
                show.Dispose();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void uiButtonDeleteAlibiMem_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                var show = new ShowDeleteEVDELIX();
                // Same pattern as the alibi memory viewer, with a new form per click that is
                // disposed after closing.
                show.ShowDialog();
                show.Dispose();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void uiButtonStatistics_Click(object sender, UIMouseEventArgs e)
        {
            // With an invalid name, nothing opens and nothing is logged.
            if (!CbWeightViewer.Scale.IsValidName(_scaleInstanceName))
            {
                return;
            }
            try
            {
                // The statistics form takes precedence, and the events form is the fallback; if
                // neither manager is enabled, the click does nothing.
                if(StatisticManager.Enabled)
                {
                    var statistics = new ScaleStatisticForm(_scaleInstanceName);
                    statistics.ShowDialog();
                }
                else if (ScaleDiagnosticManager.Enabled)
                {
                    var statistics = new ScaleEventsForm(_scaleInstanceName);
                    statistics.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void uiButtonLRPrintout_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                LegallyRelevantPrintout printoutForm = new LegallyRelevantPrintout();
                printoutForm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

		private void uiButtonDiagnostics_Click(object sender, UIMouseEventArgs e)
		{
			if(!CbWeightViewer.Scale.IsValidName(_scaleInstanceName))
			{
				return;
			}
            try
            {
				// The indexer lookup uses the name already accepted by IsValidName, and any lookup
				// failure is caught and logged below.
				var diagnosticForm = new DiagnosticForm(ScaleManager.Instance.ScaleListByName[_scaleInstanceName], false);
				diagnosticForm.ShowDialog();
			}
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
