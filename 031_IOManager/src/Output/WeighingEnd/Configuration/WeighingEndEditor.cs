/*
 * Shows the weighing-end settings window, bound to the singleton's Configuration, which is
 * inserted first if the table is empty. The output number is chosen from the outputs IOManager
 * lists, and the activation time is typed on a numeric keyboard. Changes are saved through the
 * same data manager.
 */
using System.Collections.Generic;
using System.Linq;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using AdvUIControls;
using ManagedFramework.Device.IO;
using Log;
using IO_Manager.Localization;

namespace IO_Manager.Output.WeighingEnd.Configuration
{
    public class WeighingEndEditor
    {
        public static void Show()
        {
            EditorManager<WeighingEndCfg> editor = new EditorManager<WeighingEndCfg>();
            // Reading Configuration may insert the default row, and it returns null before Init.
            editor.DataSource = WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Configuration;

            editor.EditorCaption = WeighingEndCfgDbManager.WeighingEndCfgDbMgr.TextHeader;
            editor.DataManager = WeighingEndCfgDbManager.WeighingEndCfgDbMgr;
            editor.RowsNumber = 5;

            List<string> outlist = IOManager.OutputList();
            string[] outdata = null;
            // A null OutputList result leaves the choice list's data null.
            if (outlist != null)
            {
                outdata = outlist.ToArray();
            }

            ListItem item1 = new ListItem();
            item1.BindingDataMember = "OutputNumber";
            item1.StringData = outdata;
            editor.AddItem(item1);

            TextBoxItem item2 = new TextBoxItem();
            item2.BindingDataMember = "ActivationTimeSec";
            // The minimum is 0 seconds, so a value of 0 reaches SetOutput as 0 ms.
            item2.MinValue = 0;
            item2.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC;
            editor.AddItem(item2);

            editor.ShowWindow();
        }
    }
}
