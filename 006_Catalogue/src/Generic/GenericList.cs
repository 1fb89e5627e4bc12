using System.Data;
using System.Windows.Forms;
using Catalogue.CodeDescImg;
using Renvaren.Data.SmartClient;
using Renvaren.SmartGrid;
using Renvaren.UIElements;
using Catalogue.Localization;
using AdvUIDataManager;

namespace Catalogue.Generic
{
    public class GenericList : CodeDescImg.CodeDescImgList<Generic>
    {
        /// <summary>
        /// Shows the GenericList form
        /// </summary>
        /// <param name="closeFormOnSelectedItem">States if the form shall be closed on items selection</param>
        public static void Show(bool closeFormOnSelectedItem)
        {
            // Screens at least 600 pixels tall get a page limit of 8. Shorter screens pass null
            // and leave paging to the list.
            int? maxPage = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxPage = 8;
            }

            // Shows the list without a command, as a non-dialog, using the Generic configuration.
            CodeDescImg.CodeDescImgList<Generic>.Show(GenericDbManager.Manager, closeFormOnSelectedItem, null, false, maxPage, null, null, null, null, Catalogue.Configuration.Manager.Instance.GenericCfg);
        }

        /// <summary>
        /// Shows the GenericList form
        /// </summary>
        /// <param name="closeFormOnSelectedItem">States if the form shall be closed on items selection</param>
        /// <param name="showAsDialog">States if the form shall be shown as dialog</param>
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            int? maxPage = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxPage = 8;
            }

            // Same as the single-argument overload, except the caller chooses dialog mode.
            CodeDescImg.CodeDescImgList<Generic>.Show(GenericDbManager.Manager, closeFormOnSelectedItem, null, showAsDialog, maxPage, null, null, null, null, Catalogue.Configuration.Manager.Instance.GenericCfg);
        }

        /// <summary>
        /// Shows the GenericList form
        /// </summary>
        /// <param name="closeFormOnSelectedItem">States if the form shall be closed on items selection</param>
        /// <param name="showAsDialog">States if the form shall be shown as dialog</param>
        /// <param name="command">The database command</param>
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog, IDbCommand command)
        {
            int? maxPage = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxPage = 8;
            }

            // Passes the caller's command through, for use inside an existing database context.
            CodeDescImg.CodeDescImgList<Generic>.Show(GenericDbManager.Manager, closeFormOnSelectedItem, command, showAsDialog, maxPage, null, null, null, null, Catalogue.Configuration.Manager.Instance.GenericCfg);
        }

    }
}
