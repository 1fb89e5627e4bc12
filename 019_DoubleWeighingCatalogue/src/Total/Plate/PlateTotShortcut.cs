/*
 * A menu shortcut that opens the plate totals search; its caption is copied once, at construction,
 * from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.Plate
{
    public class PlateTotShortcut : Shortcuts.Shortcut
    {
        public PlateTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Plate;
            Text = PlateTotalDbManager.PlateTotalDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                PlateTotalList.Show();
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
