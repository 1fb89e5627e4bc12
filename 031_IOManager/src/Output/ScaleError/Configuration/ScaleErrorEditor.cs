/*
 * Opens a single-record editor for the scale-error configuration. The record comes from the data
 * manager's Configuration, which loads the stored row or inserts the default one. The data manager
 * is passed to the editor with it. The form offers a required output choice from the outputs
 * IOManager reports, and a numeric activation time with a minimum of 0.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using Log;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;
using Renvaren.UIElements;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IO_Manager.Output.ScaleError.Configuration
{
    public class ScaleErrorEditor
    {
        // public //

        //------------------------------------------------------------------------
        // Show
        //
        //------------------------------------------------------------------------
        public static void Show()
        {
            // Create
            EditorManager<ScaleErrorCfg> manager = new EditorManager<ScaleErrorCfg>();
            // Null when Init has not run or the load failed, and the editor then receives no data
            // source.
            manager.DataSource = ScaleErrorCfgDbManager.ScaleErrorCfgDbMgr.Configuration;
            manager.EditorCaption = ScaleErrorCfgDbManager.ScaleErrorCfgDbMgr.TextHeader;
            manager.DataManager = ScaleErrorCfgDbManager.ScaleErrorCfgDbMgr;
            manager.RowsNumber = 5;

            // OutputNumber
            List<string> listOutput = IOManager.OutputList();
            // Stays null when IOManager returns no list, so the choice gets null string data.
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

            // ActivationTimeSec
            AdvUIDataManager.TextBoxItem txt_ActivationTimeSec = new AdvUIDataManager.TextBoxItem();
            txt_ActivationTimeSec.BindingDataMember = "ActivationTimeSec";
            // Zero is allowed, so ScaleErrorManager then passes a 0 ms duration.
            txt_ActivationTimeSec.MinValue = 0;
            txt_ActivationTimeSec.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC;
            manager.AddItem(txt_ActivationTimeSec);

            // ShowEditor
            manager.ShowWindow();
        }
    }
}
