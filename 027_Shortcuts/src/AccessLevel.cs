/*
 * A shortcut button that opens the access level command. The constructor sets a lock image plus
 * localized caption and description. At run time each click builds a new Command.AccessLevel and
 * runs it with a null argument.
 */
using Renvaren.UIElements;
using DesignPatterns;
using Log;
using Shortcuts.Localization;
using System;
using System.ComponentModel;

namespace Shortcuts
{
    public class AccessLevel : Shortcut
    {
#region contructors
        public AccessLevel(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Locked;
            this.Text = Resource.txt_AccessLevel;
            this.Description = Resource.sc_AccessLevel;
        }
#endregion contructors

#region methods

        /// <summary>
        /// Wired to Click only outside design time by the Shortcut base. Any exception from the
        /// command is handed to LogFile.ShowError, so it does not leave the click handler.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand command = new Command.AccessLevel();
                command.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
#endregion methods
    }
}
