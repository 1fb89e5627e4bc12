/*
 * Opens the editing dialog for reset-tare configurations. It wires a generic list manager to the
 * shared data manager and sets the summary and details templates. It then adds one edit item per
 * column: a key text box for Instance and required pick lists for the input number and scale
 * alias. The pick lists are filled from the device input list and the scale list at the moment
 * Show runs. The dialog is shown only after all items are added.
 */
using CbScale;
using AdvUIDataManager.List;

namespace IO_Manager.Input.ResetTare.Configuration
{
    public class InputResetTareCfgList
    {
        public static void Show()
        {
            EditableObjectListManager<InputResetTareCfg> man = new EditableObjectListManager<InputResetTareCfg>();
            man.Caption = InputResetTareCfgDbManager.InputResetTareCfgDbMgr.TextHeader;
            man.DataManager = InputResetTareCfgDbManager.InputResetTareCfgDbMgr;
            man.DataTemplate = new ResetTareTemplate();
            man.DetailsDataTemplate = new ResetTareDetailsTemplate();
            {
                AdvUIDataManager.TextBoxItem add = new AdvUIDataManager.TextBoxItem();
                add.BindingDataMember = "Instance";
                // Marks Instance as the key field, matching the data manager's TableKey.
                add.Key = true;
                man.AddItem(add);
            }
            {
                var inputList      = ManagedFramework.Device.IO.IOManager.InputList();
                string[] inputData = null;
                // If no input list is returned, the pick list receives null data instead of an
                // empty array.
                if (inputList !=  null)
                    inputData = inputList.ToArray();
                AdvUIDataManager.ListItem add = new AdvUIDataManager.ListItem();
                add.BindingDataMember = "InputNumber";
                add.StringData = inputData;
                add.Obligatory = true;
                man.AddItem(add);
            }
            {
                AdvUIDataManager.ListItem add = new AdvUIDataManager.ListItem();
                add.BindingDataMember = "ScaleAlias";
                // The scale choices are read once per call, so scales added later appear only the
                // next time the dialog opens.
                add.StringData = ScaleDevice.ScaleList();
                add.Obligatory = true;
                man.AddItem(add);
            }
            man.ShowListDialog();
        }
    }
}
