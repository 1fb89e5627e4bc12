/*
 * A placeholder shortcut that is always named "Empty", the name Manager.GetShortcut matches
 * without regard to case. In design time it shows localized text and an image. At run time it is
 * blank and takes neither hits nor focus. Its click handler does nothing.
 */
using Renvaren.UIElements;
using System;

namespace Shortcuts
{
    public class Empty : Shortcut
    {
#region constructors
        public Empty(Boolean designTime)
            : base("Empty", designTime)
        { 
            if (designTime)
            {
                this.Text = Shortcuts.Localization.Resource.txt_EmptyShortcut;
                this.SmartImage = Shortcuts.Localization.Resource.Empty;
            }
            else
            {
                this.Text = String.Empty;
                this.IsHitTestVisible = false;
                this.IsFocusable = false;
            }
        }
#endregion constructors

#region methods
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
        }
#endregion methods

    }
}
