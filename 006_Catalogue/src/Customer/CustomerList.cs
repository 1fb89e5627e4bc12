/*
 * Opens the customer list through the generic CodeDescImgList form, passing the customer data
 * manager and the cached customer settings from Manager. The three Show overloads differ only in
 * whether the list is shown as a dialog and whether a command is passed. Each of them picks the
 * row count the same way.
 */
using System.Data;
using System.Windows.Forms;

using DBLib;
using AdvUIDataManager;
using Renvaren.UIElements;

using Catalogue.CodeDescImg;
using Catalogue.CodeDescImg.Configuration;
using Catalogue.Configuration;

namespace Catalogue.Customer
{
    public class CustomerList : CodeDescImgList<Customer>
    {
        #region STATIC METHODS
        public static void Show(bool closeFormOnSelectedItem)
        {
            // Null is passed on a primary screen under 600 pixels tall (e.g. 480), and 8 is passed
            // on one of 600 or more (e.g. 768).
            int? rowCount = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                rowCount = 8;
            }
            // Reading Manager.Instance.CustomerCfg here loads the customer settings on first use.
            CodeDescImgList<Customer>.Show(CustomerDbManager.CustomerDbMgr, closeFormOnSelectedItem, null, false, rowCount, null, null, null, null, Manager.Instance.CustomerCfg);
        }

        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            int? rowCount = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                rowCount = 8;
            }
            CodeDescImgList<Customer>.Show(CustomerDbManager.CustomerDbMgr, closeFormOnSelectedItem, null, showAsDialog, rowCount, null, null, null, null, Manager.Instance.CustomerCfg);
        }

        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog, IDbCommand command)
        {
            int? rowCount = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                rowCount = 8;
            }
            CodeDescImgList<Customer>.Show(CustomerDbManager.CustomerDbMgr, closeFormOnSelectedItem, command, showAsDialog, rowCount, null, null, null, null, Manager.Instance.CustomerCfg);
        }
        #endregion
    }
}
