/*
 * A shortcut that opens the range list. At run time it is enabled only when RangeManager has at
 * least one range, and errors from opening the list are shown through the log.
 */
using Log;
using DoubleWeighing.Localization;
using Shortcuts;
using Renvaren.UIElements;
using DoubleWeighing.UI;
using System;
using System.ComponentModel;
using ManagedFramework.Device.Range;

namespace DoubleWeighing
{
    class RangesShortcut : Shortcut
    {
        public RangesShortcut(string name, bool designTime) : base(name, designTime)
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(DataPanel));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonRange.SmartImage");
            this.Text = Resource.txt_Range;

            // RangeManager is not queried in the designer. At run time the count is read once,
            // here, so ranges added later do not re-enable the shortcut.
            if (!designTime)
            {
                this.Enabled = RangeManager.Instance.Count > 0;
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                RangeList.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
