/*
 * Opens the plate picker list through the generic CodeDescImgList, passing the plate manager and
 * the plate configuration. The three overloads differ only in whether a dialog is requested and
 * which command is passed. Each one limits the list to 8 rows on a primary screen at least 600
 * pixels tall.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using AdvUIDataManager;
using Renvaren.Controls.PictureBoxControl;
using Renvaren.Controls.SmartGrid;
using Renvaren.Data.DataAdapter;
using Renvaren.Controls.BorderControls;
using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.OutlookControls;
using DBLib;
using Catalogue.CodeDescImg;
using Catalogue.Configuration;
using Catalogue.CodeDescImg.Configuration;
using Renvaren.UIElements;

namespace Catalogue.Plate
{
    public class PlateList : CodeDescImgList<Plate>
    {
        public static void Show(bool closeFormOnSelectedItem)
        {
            // For example, a primary screen 768 pixels high gives 8 rows, while a 480-pixel one
            // leaves maxRows null for the callee to decide.
            int? maxRows = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxRows = 8;
            }
            // This overload passes no command and does not request a dialog.
            Show(PlateDbManager.PlateDbMgr, closeFormOnSelectedItem, null, false, maxRows, null, null, null, null, Catalogue.Configuration.Manager.Instance.PlateCfg);
        }
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            int? maxRows = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxRows = 8;
            }
            Show(PlateDbManager.PlateDbMgr, closeFormOnSelectedItem, null, showAsDialog, maxRows, null, null, null, null, Catalogue.Configuration.Manager.Instance.PlateCfg);
        }
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog, IDbCommand command)
        {
            int? maxRows = null;
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                maxRows = 8;
            }
            Show(PlateDbManager.PlateDbMgr, closeFormOnSelectedItem, command, showAsDialog, maxRows, null, null, null, null, Catalogue.Configuration.Manager.Instance.PlateCfg);
        }
    }
}
