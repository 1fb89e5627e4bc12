/*
 * A shortcut button that runs Command.DateTime on a run-time click, with a date-time image and
 * localized texts. Inside namespace Shortcuts, the name DateTime means this class rather than
 * System.DateTime. The Command alias makes Command.DateTime resolve through Shortcuts.Command.
 */
using System;
using System.ComponentModel;

using Renvaren.UIElements;
using AdvUIDataManager.Editor;
using DesignPatterns;
using Shortcuts.Localization;
using Log;
using AdvUIControls.Messagebox;
using AdvUIDataManager;
using Command = Shortcuts.Command;

namespace Shortcuts
{
    public class DateTime : Shortcut
    {
#region constructors
        public DateTime(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.DateTime;
            this.Text = Resource.txt_DateTime;
            this.Description = Resource.sc_DateTime;
        }
#endregion constructors

#region methods
        /// <summary>
        /// Each click executes a freshly built command with a null argument. Any exception is
        /// caught and shown through LogFile.ShowError.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand command = new Command.DateTime();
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
