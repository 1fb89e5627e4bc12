/*
 * Builds and opens the list editor for device-ready entries, which link an id to an output. Reset
 * switches every configured output off before the editor is built, and Signal switches on every
 * output stored once ShowListDialog has returned. The editor gets the row and detail templates, a
 * key text field for Instance and a required choice of OutputNumber from the outputs that
 * IOManager reports.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.List;
using Log;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;
using Renvaren.UIElements;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public class OutputDeviceReadyCfgList
    {
        // public //

        //------------------------------------------------------------------------
        // Show
        //
        //------------------------------------------------------------------------
        public static void Show()
        {
            // Prepare
            OutputDeviceReadyManager.Reset();

            // Create
            EditableObjectListManager<OutputDeviceReadyCfg> manager = new EditableObjectListManager<OutputDeviceReadyCfg>();
            manager.Caption = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.TextHeader;
            manager.DataManager = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr;

            // Template
            manager.DataTemplate = new DeviceReadyTemplate();
            manager.DetailsDataTemplate = new DeviceReadyDetailsTemplate();

            // Instance
            AdvUIDataManager.TextBoxItem txtInstance = new AdvUIDataManager.TextBoxItem();
            txtInstance.BindingDataMember = "Instance";
            // Key marks Instance as the row identifier, which matches the primary key of the
            // OutputDeviceReady table.
            txtInstance.Key = true;
            manager.AddItem(txtInstance);

            // OutputNumber
            List<string> listOutput = IOManager.OutputList();
            // Stays null when IOManager returns no list, so the choice item then gets null string
            // data instead of an empty array.
            string[] arrOutput = null;
            if (listOutput != null)
            {
                arrOutput = listOutput.ToArray();
            }
            ListItem listOutputs = new ListItem();
            listOutputs.BindingDataMember = "OutputNumber";
            listOutputs.StringData = arrOutput;
            listOutputs.Obligatory = true;
            manager.AddItem(listOutputs);

            // ShowEditor
            manager.ShowListDialog();

            // Runs against the table as it stands after the dialog, so added entries light up and
            // removed ones stay off from the earlier Reset.
            OutputDeviceReadyManager.Signal();
        }
    }
}
