/*
 * A shortcut button for setting colors, shown with a palette image and localized texts. A run-time
 * click creates a fresh Command.ColorSet and executes it with a null argument.
 */
using System;
using System.ComponentModel;

using Renvaren.UIElements;
using DesignPatterns;
using Log;
using Shortcuts.Localization;

namespace Shortcuts
{
    public class ColorSet : Shortcut
    {
#region constructors
        public ColorSet(String name, Boolean designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Palette;
            this.Text = Resource.txt_ColorSet;
            this.Description = Resource.sc_ColorsSet;
        }
#endregion constructors

#region methods
        /// <summary>
        /// An exception thrown while running the command is caught and passed to LogFile.ShowError
        /// instead of propagating out of the UI event.
        /// </summary>
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ICommand setColors = new Command.ColorSet();
                setColors.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
#endregion methods

    }
}
