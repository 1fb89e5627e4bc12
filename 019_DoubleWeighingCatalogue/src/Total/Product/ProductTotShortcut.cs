/*
 * A menu shortcut that opens the product totals search; its caption is copied once, at
 * construction, from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.Product
{
    public class ProductTotShortcut : Shortcuts.Shortcut
    {
        public ProductTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Product;
            Text = ProductTotalDbManager.ProductTotalDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ProductTotalList.Show();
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
