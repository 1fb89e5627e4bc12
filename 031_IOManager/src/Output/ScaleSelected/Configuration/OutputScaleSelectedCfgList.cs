/*
 * Builds and opens the list editor for scale-selected entries. It uses the shared data manager,
 * row and detail templates, and a key Instance field. It adds a required OutputNumber choice from
 * the outputs IOManager reports and a ScaleAlias choice from the scale device list. Unlike the
 * device-ready list, it switches no outputs before or after the dialog.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.List;
using ManagedFramework.Device.IO;
using Renvaren.UIElements;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IO_Manager.Output.ScaleSelected.Configuration
{
    public class OutputScaleSelectedCfgList
    {
        // public //

        //------------------------------------------------------------------------
        // Show
        //
        //------------------------------------------------------------------------
        public static void Show()
        {
            // Create
            EditableObjectListManager<OutputScaleSelectedCfg> manager = new EditableObjectListManager<OutputScaleSelectedCfg>();
            manager.Caption = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.TextHeader;
            manager.DataManager = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr;

            // Template
            manager.DataTemplate = new ScaleSelectedTemplate();
            manager.DetailsDataTemplate = new ScaleSelectedDetailsTemplate();

            // Instance
            AdvUIDataManager.TextBoxItem txtInstance = new AdvUIDataManager.TextBoxItem();
            txtInstance.BindingDataMember = "Instance";
            // Marks Instance as the row identifier, which matches the data manager's TableKey.
            txtInstance.Key = true;
            manager.AddItem(txtInstance);

            // OutputNumber
            List<string> listOutput = IOManager.OutputList();
            // Stays null when IOManager returns no list, so the output choice gets null string
            // data.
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

            // ScaleAlias
            ListItem listScales = new ListItem();
            listScales.BindingDataMember = "ScaleAlias";
            // The choices come from the scale device at the moment the dialog is built. ScaleAlias
            // is not marked Obligatory, unlike OutputNumber.
            listScales.StringData = CbScale.ScaleDevice.ScaleList();
            manager.AddItem(listScales);

            // ShowEditor
            manager.ShowListDialog();
        }
    }

}
