/*
 * A menu shortcut that opens the customer totals search; its caption is copied once, at
 * construction, from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.Customer
{
    public class CustomerTotShortcut : Shortcuts.Shortcut
    {
        public CustomerTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Users;
            Text = CustomerTotalDbManager.CustomerTotalDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CustomerTotalList.Show();
            }
            catch (System.Exception ex)
            {
                // Any error raised while opening the list goes to ShowError rather than out of the
                // click handler.
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
