/*
 * The constructor gives the button the EVDELIX image, the localized memory caption and a
 * description. The Command alias makes Command.ShowEvdelix resolve through Shortcuts.Command. The
 * click handler runs only at run time, because the Shortcut base wires it only then.
 */
using System;
using System.ComponentModel;
using Renvaren.UIElements;

using Command = Shortcuts.Command;
using DesignPatterns;
using Log;
using Shortcuts.Localization;

namespace Shortcuts
{
    /// <summary>
    /// Shortcut that opens the legal memory through the ShowEvdelix command; failures are logged and
    /// shown to the user.
    /// </summary>
    public class ShowEvdelix : Shortcut
    {
        #region contructors
        public ShowEvdelix(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.EVDELIX;
            this.Text = Resource.txt_AlibyMemory;
            this.Description = Resource.sc_EVDELIX;
        }
#endregion contructors

#region methods
        /// <summary>
        /// A new command object is built on every click and executed with a null argument.
        /// Exceptions go to LogFile.ShowError.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand showEvdelix = new Command.ShowEvdelix();
                showEvdelix.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        #endregion
    }
}
