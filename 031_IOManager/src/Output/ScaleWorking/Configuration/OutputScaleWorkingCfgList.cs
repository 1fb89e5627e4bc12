/*
 * Opens the editing dialog for working-scale outputs: it connects a list manager to the shared
 * data manager and the two display templates, then adds an editable key field for Instance and a
 * required choice of OutputNumber from the device's output names.
 */
using DesignPatterns;
using Renvaren.UIElements;
using DBLib.DataManager;
using DBLib;
using AdvUIDataManager.List;
using AdvUIDataManager;
using ManagedFramework.Device.IO;
using System.Collections.Generic;

namespace IO_Manager.Output.ScaleWorking.Configuration
{
    public class OutputScaleWorkingCfgList
    {
        public static void Show()
        {
            EditableObjectListManager<OutputScaleWorkingCfg> Manager = new EditableObjectListManager<OutputScaleWorkingCfg>();
            Manager.Caption = OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.TextHeader;
            Manager.DataManager = OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr;
            Manager.DataTemplate = new ScaleWorkingTemplate();
            Manager.DetailsDataTemplate = new ScaleWorkingDetailsTemplate();

            TextBoxItem Instance = new TextBoxItem();            
            Instance.BindingDataMember = "Instance";
            Instance.Key = true;
            Manager.AddItem(Instance);

            List<string> list = IOManager.OutputList();
            // If the IO layer returns no list, the choice gets a null array rather than an empty
            // one.
            string[] array = null;
            if (list != null)
                array = list.ToArray();
            ListItem outputs = new ListItem();
            outputs.BindingDataMember = "OutputNumber";
            outputs.StringData = array;
            outputs.Obligatory = true;
            Manager.AddItem(outputs);

            Manager.ShowListDialog();
        }
    }    
}
