/*
 * Log viewer form: lists the .txt files in the external folder in a combo box, preselects the
 * error log and shows the selected file's text. Export copies the selected file to a storage
 * device picked from a list. Export All passes one chosen device to LogManager.ExportAllLogs.
 * Delete removes the selected file after confirmation and then rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Windows.Forms;
using Renvaren.UIElements;

using ManagedFramework.Localization;
using ManagedFramework.Localization.Resources;
using System.IO;
using AdvUIControls.Messagebox;
using ManagedFramework.Utility;

using Path;

namespace ManagedFramework.SysManagers.LogManager
{
    internal partial class UILogForm : Form
    {
        #region LogObject

        /// <summary>
        /// DisplayMember "Name" and ValueMember "Path" in searchLogs name these properties by
        /// string, so renaming them breaks the combo box binding.
        /// </summary>
        private class LogObject
        {
            public string Name { get; set; }
            public string Path { get; set; }
        }

        #endregion LogObject

        #region Create & Initialize

        /// <summary>
        /// InitializeComponent must run first, since initResources and searchLogs write to the
        /// controls it creates.
        /// </summary>
        public UILogForm()
        {
            InitializeComponent();
            initResources();
            searchLogs();
        }

        private void initResources()
        {
            uiButtonClose.Text = Resource.pBtnCancel;

            uiButtonExport.Text = Resource.uiButtonExportLog;
            uiButtonExportAll.Text = Resource.uiButtonExportAllLog;
            uiButtonDelete.Text = Resource.uiButtonResetLog;

            uiLabelLogSelect.Text = Resource.uiLabelSelectLog;
        }

        private void searchLogs()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(Path.EnvironmentInfo.Instance.ExternFolder);
            // Only the folder's top level is searched; a missing folder makes
            // DirectoryInfo.GetFiles throw.
            var fileArr = dirInfo.GetFiles("*.txt");
            List<LogObject> arrObj = new List<LogObject>();
            arrObj.AddRange(fileArr.Select(fileInfo => new LogObject
            {
                Name = fileInfo.Name,
                Path = fileInfo.FullName,
            }));

            advUIComboBox.ValueMember = "Path";
            advUIComboBox.DisplayMember = "Name";
            advUIComboBox.DataSource = arrObj;

            // i is declared outside the loop so it holds the matching index after break, or
            // arrObj.Count when no file matched.
            int i;
            for (i = 0; i < arrObj.Count; i++)
            {
                LogObject logObj = arrObj[i];
                // ToUpper makes the match case-insensitive, so "mf_ErrorLog.txt" also matches.
                if (logObj.Name.ToUpper() == "MF_ERRORLOG.TXT")
                {
                    break;
                }
            }

            // Example: files [a.txt, MF_ErrorLog.txt] give i = 1; with no match i equals Count and
            // the first file is selected.
            advUIComboBox.SelectedIndex = (i == arrObj.Count ? 0 : i);
        }

        #endregion Create & Initialize

        #region Event Handler

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            // 취소
            this.Close();
        }

        private void uiButtonExport_Click(object sender, UIMouseEventArgs e)
        {
            // The device list is read again on each click, so devices attached after the form
            // opened are offered.
            var InstalledStorageList = StorageDevice.GetDeviceList(false);
            string[] arrDestination = InstalledStorageList.ToArray();

            if (arrDestination.Length < 1)
            {
                MessageBoxEx.Show(
                    Translator.Instance.GetText("ManagedFramework.msg_ExportFile_NoDevices"),
                    "",
                    MessageBoxIcon.Exclamation
                    );
                return;
            }

            int selected = ListMessage.ShowDialog(Translator.Instance.GetText("ManagedFramework.msg_ExportFile_SelDest"), true, arrDestination);
            if (selected < 0) return;   // cancel

            // A chosen entry that is null or empty is rejected before any copy is started.
            if (string.IsNullOrEmpty(arrDestination[selected]))
            {
                MessageBoxEx.Show(
                    Translator.Instance.GetText("ManagedFramework.msg_ExportFile_NoDest"),
                    "",
                    MessageBoxIcon.Exclamation
                    );
                return;
            }

            // With nothing selected in the combo box the click ends silently without a message.
            var logObj = advUIComboBox.SelectedItem as LogObject;
            if (logObj != null)
                LogManager.ExportFile(logObj.Path, arrDestination[selected]);
        }

        /// <summary>
        /// 모든 로그를 export 한다.
        /// </summary>
        private void uiButtonExportAll_Click(object sender, UIMouseEventArgs e)
        {
            var InstalledStorageList = StorageDevice.GetDeviceList(false);
            string[] arrDestination = InstalledStorageList.ToArray();

            if (arrDestination.Length < 1)
            {
                MessageBoxEx.Show(
                    Translator.Instance.GetText("ManagedFramework.msg_ExportFile_NoDevices"),
                    "",
                    MessageBoxIcon.Exclamation
                    );
                return;
            }

            int selected = ListMessage.ShowDialog(Translator.Instance.GetText("ManagedFramework.msg_ExportFile_SelDest"), true, arrDestination);
            if (selected < 0) return;   // cancel

            // Only the overall success flag of ExportAllLogs decides which message appears.
            bool isSucc = LogManager.ExportAllLogs(arrDestination[selected]);
            if (isSucc)
            {
                MessageBoxEx.Show(Translator.Instance.GetText("ManagedFramework.msg_ExportFile_OK"));
            }
            else
            {
                MessageBoxEx.Show(
                    Translator.Instance.GetText("ManagedFramework.msg_ExportFile_WithError"),
                    "",
                    MessageBoxIcon.Exclamation);
            }

        }

        private void uiButtonDelete_Click(object sender, UIMouseEventArgs e)
        {
            var logObj = advUIComboBox.SelectedItem as LogObject;
            if (logObj == null) return;

            FileInfo fileInfo = new FileInfo(logObj.Path);

            // The prompt is the localized text followed by the file name and "?", e.g. "<text>
            // MF_ErrorLog.txt?".
            string msg = string.Format("{0} {1}?", Utility.Localizator.GetLocalizableText("ManagedFramework.msg_DeleteLogFile"), fileInfo.Name);
            if (YesNoMessage.ShowDialog(msg) == System.Windows.Forms.DialogResult.Yes)
            {
                LogManager.DeleteFile(fileInfo.FullName);
            }

            // Runs whether or not the user confirmed, so the list is rebuilt and the selection
            // returns to the error log or the first file.
            searchLogs();
        }

        private void advUIComboBox_SelectedItemChanged(object sender, EventArgs e)
        {
            var logObj = advUIComboBox.SelectedItem as LogObject;
            if (logObj == null) { return; }

            // The whole file text replaces the box content on each selection change; a null
            // selection leaves the previous text.
            advUITextBox.Text = LogManager.ReadFile(logObj.Path);
        }

        #endregion
    }
}
