/*
 * A shortcut that opens the setpoint list. At run time it is enabled only when SetpointManager
 * holds at least one setpoint, and errors are shown through the log.
 */
using Log;
using DoubleWeighing.Localization;
using Shortcuts;
using Renvaren.UIElements;
using DoubleWeighing.UI;
using System;
using System.ComponentModel;
using ManagedFramework.Device.Setpoint;

namespace DoubleWeighing
{
    class SetpointsShortcut : Shortcut
    {
        public SetpointsShortcut(string name, bool designTime) : base(name, designTime)
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(DataPanel));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonSetpoint.SmartImage");
            this.Text = Resource.txt_Setpoint;

            // SetpointManager is not queried in the designer. At run time the count is read only
            // during construction, so the enabled state does not follow later changes.
            if (!designTime)
            {
                this.Enabled = SetpointManager.Instance.Count > 0;
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                SetpointList.Show();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
