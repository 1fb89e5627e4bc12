/*
 * A shortcut that opens TotalsForm as a modal dialog, using the "uiButtonTotals" image from the
 * ToolsCmd resources. Errors are shown through the log.
 */
using Log;
using DoubleWeighing.Localization;
using Shortcuts;
using System;
using System.ComponentModel;
using Renvaren.UIElements;
using DoubleWeighing.UI;

namespace DoubleWeighing
{
    class TotalsShortcut : Shortcut
    {
        public TotalsShortcut(string name, bool designTime) : base(name, designTime)
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(ToolsCmd));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonTotals.SmartImage");
            this.Text = Resource.txt_Totals;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                TotalsForm totals = new TotalsForm();
                // ShowDialog blocks this click handler until the totals form is closed.
                totals.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
