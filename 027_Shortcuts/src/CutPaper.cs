/*
 * A shortcut button whose run-time click runs a new Command.CutPaper with a null argument. Its
 * image, caption and description come from the localized resources.
 */
using Renvaren.UIElements;
using DesignPatterns;
using Log;
using Shortcuts.Localization;
using System;
using System.ComponentModel;

namespace Shortcuts
{
    public class CutPaper : Shortcut
    {
#region contructors
        public CutPaper(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.CutPaper;
            this.Text = Resource.txt_CutPaper;
            this.Description = Resource.sc_CutPaper;
        }
#endregion contructors

#region methods
        /// <summary>
        /// A new command object is created on each click. Failures are reported through
        /// LogFile.ShowError rather than thrown back into the button's event dispatch.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand cutPaper = new Command.CutPaper();
                cutPaper.Execute(null);
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
            }
        }

#endregion methods

    }
}
