/*
 * A menu shortcut that opens the registry data recall totals search; its caption is copied once,
 * at construction, from the manager's TextHeader.
 */
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total.QUALETRO
{
    public class QUALETROTotShortcut : Shortcuts.Shortcut
    {
        public QUALETROTotShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = Localization.Resource.Truck4;
            Text = QUALETROTotalDbManager.QUALETROTotalDbMgr.TextHeader;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                QUALETROTotalList.Show();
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
