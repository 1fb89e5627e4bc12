/*
 * A menu shortcut that opens the partial totals search; its caption is copied once, at
 * construction, from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.Partial
{
    public class PartialTotShortcut : Shortcuts.Shortcut
    {
        public PartialTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Truck5;
            Text = PartialTotDbManager.PartialTotDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                PartialTotalList.Show();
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
