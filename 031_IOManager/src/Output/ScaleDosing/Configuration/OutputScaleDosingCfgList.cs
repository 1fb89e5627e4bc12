/*
 * Opens the editable list dialog for dosing configurations and wires it to the single data manager
 * and to the row and details templates. It then adds one editor item per property, bound by
 * property name. These are the key text box, a scale combo filled from the known scales, a
 * mandatory numeric slow percentage limited to 1..99, and pickers for the work, fast and slow
 * outputs. ShowListDialog runs once all items are added.
 */
using System.Collections.Generic;
using AdvUIControls;
using AdvUIDataManager;
using DBLib.DataManager;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    public class OutputScaleDosingCfgList
    {
        public static void Show()
        {
            AdvUIDataManager.List.EditableObjectListManager<OutputScaleDosingCfg> DialogMyObjectList = new AdvUIDataManager.List.EditableObjectListManager<OutputScaleDosingCfg>();
            DialogMyObjectList.Caption = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.TextHeader;
            DialogMyObjectList.DataManager = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr;
            DialogMyObjectList.DataTemplate = new ScaleDosingTemplate();
            DialogMyObjectList.DetailsDataTemplate = new ScaleDosingDetailsTemplate();
            // Six rows, one for each editor item added below.
            DialogMyObjectList.EditorRowsNumber = 6;

            TextBoxItem t1 = new TextBoxItem();
            t1.BindingDataMember = "Instance";
            // Marks Instance as the key field, the same column the data manager names as TableKey.
            t1.Key = true;
            DialogMyObjectList.AddItem(t1);
            ComboBoxItem t2 = new ComboBoxItem();
            t2.BindingDataMember = "ScaleAlias";
            t2.StringData = ScaleDevice.ScaleList();
            DialogMyObjectList.AddItem(t2);

            TextBoxItem t3 = new TextBoxItem();
            t3.BindingDataMember = "SlowPercentage";
            t3.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC;
            t3.MinValue = 1;
            t3.MaxValue = 99;
            t3.Obligatory = true;
            DialogMyObjectList.AddItem(t3);
        

            List<string> outList = IOManager.OutputList();
            // When IOManager.OutputList returns null, the output pickers get null choices.
            // Otherwise all three pickers share one array.
            string[] outs = null;
            if (outList != null) outs = outList.ToArray();

            AdvUIDataManager.ListItem t5 = new ListItem();
            t5.BindingDataMember = "OutputWorkNumber";
            t5.StringData = outs;
            t5.MaxLength = OutputScaleDosingCfg.OutputNumber_Max_Length;
            DialogMyObjectList.AddItem(t5);

            AdvUIDataManager.ListItem t6 = new ListItem();
            t6.BindingDataMember = "OutputFastNumber";
            t6.StringData = outs;
            t6.MaxLength = OutputScaleDosingCfg.OutputNumber_Max_Length;
            DialogMyObjectList.AddItem(t6);

           AdvUIDataManager.ListItem t7 = new ListItem();
            t7.BindingDataMember = "OutputSlowNumber";
            t7.StringData = outs;
            t7.MaxLength = OutputScaleDosingCfg.OutputNumber_Max_Length;
            DialogMyObjectList.AddItem(t7);

            DialogMyObjectList.ShowListDialog();
        }
    }
}
