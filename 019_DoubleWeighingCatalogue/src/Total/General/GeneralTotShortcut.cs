/*
 * A menu shortcut that opens the general totals search; its caption is copied once, at
 * construction, from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.General
{
    public class GeneralTotShortcut : Shortcuts.Shortcut
    {
        public GeneralTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Truck5;
            Text = GeneralTotDbManager.GeneralTotDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                GeneralTotalList.Show();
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
