/*
 * A menu shortcut that opens the registry data recall list. Its icon and caption are taken from
 * the list and database managers at construction.
 */
using DBLib;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.QUALETRO.Shortcut
{
    /// <summary>
    /// Shortcut that opens the registry data recall.
    /// </summary>
    public class QUALETROShortcut : Shortcuts.Shortcut
    {
        public QUALETROShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = QUALETROListManager.QUALETROListMgr.EnabledImage;
            Text = QUALETRODbManager.QUALETRODbMgr.TextHeader;
            var config = DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg;
            // With no configuration the shortcut stays enabled; otherwise Utility decides from
            // config.Enabled.
            Enabled = config == null || Utility.GetItemEnabled(config.Enabled);
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                QUALETROList.Show(true);
            }
            catch (System.Exception ex)
            {
                // Errors are passed to Log.LogFile.ShowError instead of leaving the click handler.
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
