/*
 * Base shortcut for customer selection. It takes its image and text from the customer data manager
 * and, when clicked, opens the customer list set to close once an item is selected.
 */
using System;

using DBLib;
using Renvaren.UIElements;
using Shortcuts;

using Catalogue.Customer.Configuration;


namespace Catalogue.Customer.Shortcut
{
    public class CustomerShortcut  :  Shortcuts.Shortcut
    {
        public CustomerShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            Name = name;

            // DESIGN
            SmartImage = CustomerDbManager.CustomerDbMgr.EnabledImage;
            Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            Description = Catalogue.Localization.Resource.sc_CustomerSelection;
            if (designTime == false)
            {
                #region APPLY CONFIGURATION
                CustomerCfg cfg = Catalogue.Configuration.Manager.Instance.CustomerCfg;
                // Enabled stays true when no customer settings are cached; otherwise
                // DBLib.Utility.GetItemEnabled decides from the nullable Enabled value.
                Enabled = ((cfg == null) || (DBLib.Utility.GetItemEnabled(cfg.Enabled)));
                #endregion
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CustomerList.Show(true);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
