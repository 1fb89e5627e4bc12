/*
 * Opens the editable list dialog for the reset-weight configurations, backed by the shared
 * InputResetWeightCfgDbManager. The dialog has three editors: a key text box for Instance, a
 * required drop-down of IO inputs for InputNumber, and a required drop-down of scales for
 * ScaleAlias. Each row is drawn with ResetWeightTemplate and each detail view with
 * ResetWeightDetailsTemplate.
 */
using IO_Manager.Input.ResetWeight.Configuration;

namespace IO_Manager.Input.ResetWeight.Configuration
{
    public class InputResetWeightCfgList
    {
        public static void Show()
        {
            AdvUIDataManager.List.EditableObjectListManager<InputResetWeightCfg> list = new AdvUIDataManager.List.EditableObjectListManager<InputResetWeightCfg>();
            list.Caption = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.TextHeader;
            list.DataManager = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr;
            list.DataTemplate = new ResetWeightTemplate();
            list.DetailsDataTemplate = new ResetWeightDetailsTemplate();

            // Instance
            AdvUIDataManager.TextBoxItem instance = new AdvUIDataManager.TextBoxItem();
            instance.BindingDataMember = "Instance";
            // Marks Instance as the record key, the same column the data manager reports as
            // TableKey.
            instance.Key = true;
            list.AddItem(instance);

            // Input list
            System.Collections.Generic.List<string> inputList = ManagedFramework.Device.IO.IOManager.InputList();
            string[] AliasInputs = null;
            // If the IO manager returns no list, AliasInputs stays null and the drop-down gets no
            // choices.
            if (inputList != null)
                AliasInputs = inputList.ToArray();
            AdvUIDataManager.ListItem inputNumber = new AdvUIDataManager.ListItem();
            inputNumber.BindingDataMember = "InputNumber";
            inputNumber.StringData = AliasInputs;
            inputNumber.Obligatory = true;
            list.AddItem(inputNumber);

            // ScaleAlias list
            AdvUIDataManager.ListItem scale = new AdvUIDataManager.ListItem();
            scale.BindingDataMember = "ScaleAlias";
            scale.StringData = CbScale.ScaleDevice.ScaleList();
            scale.Obligatory = true;
            list.AddItem(scale);

            // Called only after all three items are added, so the dialog opens with its full
            // editor.
            list.ShowListDialog();
        }

    }
}
