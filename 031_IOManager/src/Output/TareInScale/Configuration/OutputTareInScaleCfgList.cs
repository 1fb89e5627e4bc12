/*
 * Opens a list dialog for adding and editing tare-in-scale output rows through the shared
 * OutputTareInScaleCfgDbManager. Each row has an entered Instance key, a required output chosen
 * from IOManager's outputs, and a scale alias chosen from ScaleDevice.ScaleList.
 */
using DBLib.DataManager;
using AdvUIDataManager;
using ManagedFramework.Device.IO;
using System.Collections.Generic;
using AdvUIDataManager.List;
using CbScale;

namespace IO_Manager.Output.TareInScale.Configuration
{
    public class OutputTareInScaleCfgList
    {
        public static void Show()
        {
            EditableObjectListManager<OutputTareInScaleCfg> list = new EditableObjectListManager<OutputTareInScaleCfg>();
            list.Caption = OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.TextHeader;
            list.DataManager = OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr;
            list.DataTemplate = new TareInScaleTemplate();
            list.DetailsDataTemplate = new TareInScaleDetailsTemplate();

            TextBoxItem instanceItem = new TextBoxItem();
            instanceItem.BindingDataMember = "Instance";
            // Marks Instance as the row key, matching the WHERE column used by the repository's
            // Update.
            instanceItem.Key = true;
            list.AddItem(instanceItem);

            List<string> outputList = IOManager.OutputList();
            // When IOManager returns no list, the output choice list gets null data.
            string[] stringItems = null;
            if (outputList != null)
            {
                stringItems = outputList.ToArray();
            }

            ListItem outputItem = new ListItem();
            outputItem.BindingDataMember = "OutputNumber";
            outputItem.Obligatory = true;
            outputItem.StringData = stringItems;
            list.AddItem(outputItem);

            ListItem scaleItem = new ListItem();
            scaleItem.BindingDataMember = "ScaleAlias";
            scaleItem.StringData = ScaleDevice.ScaleList();
            list.AddItem(scaleItem);

            list.ShowListDialog();
        }
    }
}
