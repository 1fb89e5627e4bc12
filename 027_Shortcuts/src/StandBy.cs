/*
 * A power-off shortcut that runs a new Command.Standby on click and passes any exception to
 * LogFile.ShowError. It is disabled at construction whenever Info.IsLawNTEP is true, in design
 * time as well, and nothing here reads that flag again.
 */
using System;
using Renvaren.UIElements;
using Shortcuts.Localization;
using DesignPatterns;
using Log;
using CbScale;

namespace Shortcuts
{
    public class StandBy : Shortcut
    {
#region contructors
        public StandBy(string name, bool designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Power_off;
            this.Text = Resource.txt_PowerOff;
            this.Description = Resource.sc_Standby;

            this.Enabled = !Info.IsLawNTEP;
        }
#endregion contructors
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand showEvdelix = new Command.Standby();
                showEvdelix.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

    }
}
