/*
 * A menu shortcut that opens the PDR totals search; its caption is copied once, at construction,
 * from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.PDR
{
    public class PDRTotShortcut : Shortcuts.Shortcut
    {
        public PDRTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Truck3;
            Text = PDRTotalDbManager.PDRTotalDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                PDRTotalList.Show();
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
