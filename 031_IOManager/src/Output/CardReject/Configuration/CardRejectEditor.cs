/*
 * Opens an editor window over the single card-reject record. It offers a choice list of outputs
 * taken from IOManager and a numeric entry for the activation time in seconds.
 */
using DBLib.DataManager;
using AdvUIDataManager;
using ManagedFramework.Device.IO;
using System.Collections.Generic;
using AdvUIDataManager.Editor;

namespace IO_Manager.Output.CardReject.Configuration
{
    public class CardRejectEditor
    {
        public static void Show()
        {
            EditorManager<CardRejectCfg> editor = new EditorManager<CardRejectCfg>();
            // This may be null if Init has not run or loading failed.
            editor.DataSource = CardRejectCfgDbManager.CardRejectCfgDbMgr.Configuration;
            editor.EditorCaption = CardRejectCfgDbManager.CardRejectCfgDbMgr.TextHeader;
            editor.DataManager = CardRejectCfgDbManager.CardRejectCfgDbMgr;
            editor.RowsNumber = 5;

            List<string> outputList = IOManager.OutputList();

            string[] stringItems = null;
            if (outputList != null)
            {
                stringItems = outputList.ToArray();
            }

            ListItem outputItem = new ListItem();
            outputItem.BindingDataMember = "OutputNumber";
            outputItem.StringData = stringItems;
            editor.AddItem(outputItem);

            TextBoxItem secondsItem = new TextBoxItem();
            secondsItem.BindingDataMember = "ActivationTimeSec";
            // The numeric keypad and a minimum of 0 are the only limits placed on the time entry
            // here.
            secondsItem.MinValue = 0;
            secondsItem.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            editor.AddItem(secondsItem);

            editor.ShowWindow();
        }
    }
}
