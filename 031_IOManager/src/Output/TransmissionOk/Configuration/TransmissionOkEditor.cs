/*
 * Opens the settings window for the transmission-ok output. The window is bound to the singleton's
 * current Configuration, which is inserted first if the table is empty. Users pick the output
 * number from the outputs that IOManager reports and type the activation time on a numeric
 * keyboard. Saving goes through the same data manager.
 */
using System.Collections.Generic;
using System.Linq;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using AdvUIControls;
using ManagedFramework.Device.IO;
using Log;
using IO_Manager.Localization;

namespace IO_Manager.Output.TransmissionOk.Configuration
{
    public class TransmissionOkEditor
    {
        public static void Show()
        {
            EditorManager<TransmissionOkCfg> editor = new EditorManager<TransmissionOkCfg>();
            // Reading Configuration may insert the default row. It is null when Init has not run.
            editor.DataSource = TransmissionOkCfgDbManager.TransmissionOkCfgDbMgr.Configuration;

            editor.EditorCaption = TransmissionOkCfgDbManager.TransmissionOkCfgDbMgr.TextHeader;
            editor.DataManager = TransmissionOkCfgDbManager.TransmissionOkCfgDbMgr;
            editor.RowsNumber = 5;

            List<string> outlist = IOManager.OutputList();
            string[] outdata = null;
            // When OutputList returns null, the list item gets null data instead of an empty
            // array.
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
            // Stops the time from going below 0 seconds. Zero still reaches SetOutput as 0 ms.
            item2.MinValue = 0;
            item2.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC;
            editor.AddItem(item2);

            editor.ShowWindow();
        }
    }
}
