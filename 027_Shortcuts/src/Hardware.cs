/*
 * A shortcut button for the hardware command, with a hardware image and localized caption and
 * description. On a run-time click it runs a new Command.Hardware with a null argument.
 */
using System;
using System.ComponentModel;

using Renvaren.UIElements;
using DesignPatterns;
using Log;
using Shortcuts.Localization;

namespace Shortcuts
{
    public class Hardware : Shortcut
    {
#region constructors
        public Hardware(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Hardware;
            this.Text = Resource.txt_Hardware;
            this.Description = Resource.sc_Hardware;
        }
#endregion constructors

#region methods
        /// <summary>
        /// Exceptions thrown by the command are caught here and passed to LogFile.ShowError, so a
        /// failing command does not break the button.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand hardware = new Command.Hardware();
                hardware.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
#endregion
    }
}
