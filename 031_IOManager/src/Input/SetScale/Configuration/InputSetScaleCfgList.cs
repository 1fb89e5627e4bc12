/*
 * Opens the editing dialog for set-scale configurations. It connects a generic list manager to the
 * shared data manager and sets the summary and details templates. It then adds a key text box for
 * Instance and required pick lists for the input number and scale alias. The pick lists are filled
 * from the device input list and scale list at the moment Show runs. The dialog opens only after
 * all items are added.
 */
using CbScale;
using AdvUIDataManager.List;

namespace IO_Manager.Input.SetScale.Configuration
{
    public class InputSetScaleCfgList
    {
        public static void Show()
        {
            EditableObjectListManager<InputSetScaleCfg> man = new EditableObjectListManager<InputSetScaleCfg>();
            man.Caption = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.TextHeader;
            man.DataManager = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr;
            man.DataTemplate = new SetScaleTemplate();
            man.DetailsDataTemplate = new SetScaleDetailsTemplate();
            {
                AdvUIDataManager.TextBoxItem add = new AdvUIDataManager.TextBoxItem();
                add.BindingDataMember = "Instance";
                // Marks Instance as the key field, matching TableKey.
                add.Key = true;
                man.AddItem(add);
            }
            {
                var inputList = ManagedFramework.Device.IO.IOManager.InputList();
                string[] inputData = null;
                // With no input list returned, the pick list gets null data rather than an empty
                // array.
                if(inputList !=  null)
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
                // The scale list is read once per call, so later changes appear only when the
                // dialog is opened again.
                add.StringData = ScaleDevice.ScaleList();
                add.Obligatory = true;
                man.AddItem(add);
            }
            man.ShowListDialog();
        }
    }
}
