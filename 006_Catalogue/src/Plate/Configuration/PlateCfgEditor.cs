/*
 * Opens the generic code, description and image configuration editor for plates. The editor is
 * typed to PlateCfg and bound to the PlateCfgDbManager singleton, which is created on first use.
 */
using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.CommonControls;
using Renvaren.Data.DataBinder;
using Renvaren.Controls.DateTimeControls;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.PictureBoxControl;
using Renvaren.Controls.SmartGrid;
using Renvaren.Data.DataAdapter;
using Renvaren.Settings;
using Renvaren.Controls.BorderControls;
using Renvaren.TableEditors;
using Renvaren.Touch.Keyboard;
using Renvaren.Touch;

using Catalogue.Localization;
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Plate.Configuration
{
    public class PlateCfgEditor
    {
        public static void Show()
        {
            CodeDescImgCfgEditor.Show<PlateCfg>(PlateCfgDbManager.PlateCfgDbMgr);
        }
    }
}
