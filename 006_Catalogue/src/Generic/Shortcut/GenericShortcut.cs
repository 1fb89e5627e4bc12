/*
 * A shortcut that opens the Generic list and closes it once an item is selected. Outside design
 * time, the Generic configuration decides whether the shortcut is enabled.
 */
namespace Catalogue.Generic.Shortcut
{
    using System;
    using Shortcuts;
    using Renvaren.UIElements;
    using Log;

    public class GenericShortcut : Shortcut
    {
        public GenericShortcut(string name, bool designTime)  : base(name, designTime)
        {
            Name = name;
            // Image and text come from the manager, so construction throws on desktop Windows.
            SmartImage = GenericDbManager.Manager.EnabledImage;
            Text = GenericDbManager.Manager.TextHeader;
            Description = Localization.Resource.sc_GenericSelection;

            // At design time Enabled keeps whatever the base class set. At run time, a missing
            // configuration means enabled.
            if (!designTime)
            {
                Configuration.GenericCfg genericCfg = Catalogue.Configuration.Manager.Instance.GenericCfg;
                if (genericCfg != null)
                {
                    Enabled = DBLib.Utility.GetItemEnabled(genericCfg.Enabled);
                }
                else
                {
                    Enabled = true;
                }
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Any error from opening the list is shown to the user.
                GenericList.Show(true);
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
            }
        }
    }
}
