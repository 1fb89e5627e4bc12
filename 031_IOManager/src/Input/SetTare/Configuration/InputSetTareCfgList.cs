/*
 * Opens the editable list dialog for set-tare configuration, bound to the shared data manager. It
 * uses SetTareTemplate for list rows and SetTareDetailsTemplate for the details view. It adds a
 * key text box for Instance and obligatory choice lists for InputNumber and ScaleAlias.
 */
using System.Collections.Generic;

using ManagedFramework.Device.IO;
using AdvUIDataManager;
using AdvUIDataManager.List;

using CbScale;

namespace IO_Manager.Input.SetTare.Configuration
{
	public class InputSetTareCfgList 
	{
		public static void Show()
		{
			EditableObjectListManager<InputSetTareCfg> list = new AdvUIDataManager.List.EditableObjectListManager<InputSetTareCfg>();
			list.Caption = InputSetTareCfgDbManager.InputSetTareCfgDbMgr.TextHeader;
			list.DataManager = InputSetTareCfgDbManager.InputSetTareCfgDbMgr;
			list.DataTemplate = new SetTareTemplate();
			list.DetailsDataTemplate = new SetTareDetailsTemplate();
			TextBoxItem Instance = new TextBoxItem();
			Instance.BindingDataMember = "Instance";
			Instance.Key = true;
			list.AddItem(Instance);
            // Choices for InputNumber come from IOManager.InputList. If that call returns null,
            // the item receives null StringData rather than an empty array.
            List<string> lst = IOManager.InputList();
            string[] arr = null;
            if (lst != null)
            {
                arr = lst.ToArray();
            }
            AdvUIDataManager.ListItem InputNumber = new AdvUIDataManager.ListItem();
            InputNumber.BindingDataMember = "InputNumber";
            InputNumber.StringData = arr;
            InputNumber.Obligatory = true;
            list.AddItem(InputNumber);

            AdvUIDataManager.ListItem ScaleAlias = new AdvUIDataManager.ListItem();
			ScaleAlias.BindingDataMember = "ScaleAlias";
			ScaleAlias.StringData = ScaleDevice.ScaleList();
            ScaleAlias.Obligatory = true;
			list.AddItem(ScaleAlias);
			list.ShowListDialog();
		}
	}
}
