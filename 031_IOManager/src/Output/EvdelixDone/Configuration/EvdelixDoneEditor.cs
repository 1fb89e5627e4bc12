/*
 * Opens an editing window for the single EvdelixDone configuration record. Show gives an
 * EditorManager the record from Configuration, the manager's header text and the manager itself.
 * It then adds a pick list for OutputNumber, filled from the IO manager's output names, and a
 * numeric text box for ActivationTimeSec before showing the window.
 */
using System.Collections.Generic;
using System.Linq;

using ManagedFramework.Device.IO;

using DBLib.DataManager;

using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace IO_Manager.Output.EvdelixDone.Configuration
{
    public class EvdelixDoneEditor
    {
        public static void Show()
        {
            EditorManager<EvdelixDoneCfg> tmpEditorManager = new EditorManager<EvdelixDoneCfg>();

            // Configuration returns null if Init has not run or the database call failed, and in
            // that case the editor gets a null data source.
            tmpEditorManager.DataSource = EvdelixDoneCfgDbManager.EvdelixDoneCfgDbMgr.Configuration;
            tmpEditorManager.EditorCaption = EvdelixDoneCfgDbManager.EvdelixDoneCfgDbMgr.TextHeader;
            tmpEditorManager.DataManager = EvdelixDoneCfgDbManager.EvdelixDoneCfgDbMgr;

            tmpEditorManager.RowsNumber = 5;

            #region OutputNumber

            List<string> tmpOutputList = IOManager.OutputList();
            string[] tmpStringData = null;
            // When OutputList returns null, the list item receives null StringData rather than an
            // empty array.
            if (tmpOutputList != null)
                tmpStringData = tmpOutputList.ToArray();

            ListItem tmpListItemUp = new ListItem();
            tmpListItemUp.BindingDataMember = "OutputNumber";
            tmpListItemUp.StringData = tmpStringData;
            tmpEditorManager.AddItem(tmpListItemUp);

            #endregion

            #region ActivationTime

            TextBoxItem tmpTextBoxItemCycleTime = new TextBoxItem();
            tmpTextBoxItemCycleTime.BindingDataMember = "ActivationTimeSec";
            tmpTextBoxItemCycleTime.MinValue = 0;
            // The field is required and cannot go below 0, which keeps the seconds value that
            // Signal multiplies non-negative.
            tmpTextBoxItemCycleTime.Obligatory = true;
            tmpTextBoxItemCycleTime.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            tmpEditorManager.AddItem(tmpTextBoxItemCycleTime);

            #endregion

            // Set before ShowWindow so that it takes effect for the window being opened.
            tmpEditorManager.EmptyItemVisible = true;
            tmpEditorManager.ShowWindow();
        }
    }
}
