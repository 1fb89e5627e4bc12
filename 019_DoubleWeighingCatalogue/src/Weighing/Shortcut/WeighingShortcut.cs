/*
 * Main-screen shortcut labelled with the weighings archive header and a truck image. A click opens
 * the weighings list, and any exception raised while opening it goes to the error log instead of
 * escaping the click handler.
 */
using DBLib;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Weighing.Shortcut
{
    /// <summary>
    /// Shortcut that opens the weighings archive.
    /// </summary>
    public class WeighingShortcut : Shortcuts.Shortcut
    {
        public WeighingShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Truck5;
            Text = WeighingDbManager.WeighingDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                WeighingList.Show();
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
