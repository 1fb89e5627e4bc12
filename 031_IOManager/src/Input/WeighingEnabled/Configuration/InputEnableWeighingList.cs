/*
 * Opens the editable list dialog for weighing-enable configurations, backed by the shared
 * InputEnableWeighingCfgDbManager. InputNumber is bound to two editors. The drop-down of local IO
 * inputs is enabled through RemotePhotocellDisable, and the numeric text box is enabled through
 * RemotePhotocellEnable, so ticking the photocell box decides which one can edit the input number.
 * The remote IP and port editors are also tied to that checkbox, and ScaleAlias must always be
 * chosen from the scale list.
 */
using IO_Manager.Input.WeighingEnabled.Configuration;

namespace IO_Manager.Input.WeighingEnabled.Configuration
{
    public class InputEnableWeighingList
    {
        public static void Show()
        {
            AdvUIDataManager.List.EditableObjectListManager<IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfg> list = new AdvUIDataManager.List.EditableObjectListManager<IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfg>();
            list.Caption = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.TextHeader;
            list.DataManager = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr;
            list.DataTemplate = new WeighingEnabledTemplate();
            list.DetailsDataTemplate = new WeighingEnabledDetailsTemplate();
            // Seven rows, the same as the seven items added below.
            list.EditorRowsNumber = 7;
            //Instance
            AdvUIDataManager.TextBoxItem instance = new AdvUIDataManager.TextBoxItem();
            instance.BindingDataMember = "Instance";
            instance.Key = true;
            list.AddItem(instance);
            // Input list
            System.Collections.Generic.List<string> inputList = ManagedFramework.Device.IO.IOManager.InputList();
            // If the IO manager returns no list, the drop-down gets null and offers no choices.
            string[] AliasInputs = null;
            if (inputList != null)
                AliasInputs = inputList.ToArray();
            AdvUIDataManager.ListItem inputNumber = new AdvUIDataManager.ListItem();
            inputNumber.BindingDataMember = "InputNumber";
            // Usable only while the photocell flag is null or false, as RemotePhotocellDisable
            // reports.
            inputNumber.BindingEnableControl = "RemotePhotocellDisable";
            inputNumber.StringData = AliasInputs;
            inputNumber.Obligatory = true;
            list.AddItem(inputNumber);
            //ScaleAlias
            AdvUIDataManager.ListItem scale = new AdvUIDataManager.ListItem();
            scale.BindingDataMember = "ScaleAlias";
            scale.StringData = CbScale.ScaleDevice.ScaleList();
            scale.Obligatory = true;
            list.AddItem(scale);

            // RemotePhotocellEnable
            AdvUIDataManager.CheckBoxItem remotePhotocellEnable = new AdvUIDataManager.CheckBoxItem();
            remotePhotocellEnable.BindingDataMember = "RemotePhotocellEnable";
            list.AddItem(remotePhotocellEnable);
            //RemoteTerminalIp
            AdvUIDataManager.TextBoxItem remoteTerminalIp = new AdvUIDataManager.TextBoxItem();
            remoteTerminalIp.BindingDataMember = "RemoteTerminalIp";
            remoteTerminalIp.BindingEnableControl = "RemotePhotocellEnable";
            // Matches the 20-character limit on the RemoteTerminalIp setter and column.
            remoteTerminalIp.MaxLength = 20;
            list.AddItem(remoteTerminalIp);
            //RemoteTerminalPort
            AdvUIDataManager.TextBoxItem remoteTerminalPort = new AdvUIDataManager.TextBoxItem();
            remoteTerminalPort.BindingDataMember = "RemoteTerminalPort";
            remoteTerminalPort.BindingEnableControl = "RemotePhotocellEnable";
            // The editor accepts 1–65535, the same range RemotePhotocellList needs before it
            // includes a row.
            remoteTerminalPort.MinValue = 1;
            remoteTerminalPort.MaxValue = 65535;
            remoteTerminalPort.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            list.AddItem(remoteTerminalPort);

            // InputNumber
            AdvUIDataManager.TextBoxItem inputTerminalNumber = new AdvUIDataManager.TextBoxItem();
            inputTerminalNumber.BindingDataMember = "InputNumber";
            inputTerminalNumber.BindingEnableControl = "RemotePhotocellEnable";
            inputTerminalNumber.MinValue = 0;
            // Three characters is under the 5-character limit on the setter, so remote input
            // numbers reach 999 at most.
            inputTerminalNumber.MaxLength = 3;
            inputTerminalNumber.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            list.AddItem(inputTerminalNumber);
            
            // Called only after all seven items are added, so the editor opens complete.
            list.ShowListDialog();
        }
    }
}
