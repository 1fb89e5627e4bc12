/*
 * Lets the user choose a storage device and an update archive on it, then returns the chosen path.
 * The constructor fills the device list and styles both drop-down lists. Changing the device
 * refills the file list from that device's folder and leaves out backup and image archives.
 * GetFileName and GetDirName read the two current selections and return null until both are
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renvaren.UIElements;
using System.IO;
using System.Windows.Forms;
using Start.GUI.Panel;
using System.Drawing;

namespace Start.GUI
{
    public partial class UIUpdatePanel : Renvaren.UIElements.UIUserPanel
    {
        public UIUpdatePanel()
        {
            InitializeComponent();

            pLblTitle.Text = StartResourceManager.Instance.GetString("SwUpdate");
            pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseSorgDevice");
            pLblFile.Text = StartResourceManager.Instance.GetString("Update_file");

            // The device list comes from StorageDevice; the file list is filled only by the
            // selection handler below.
            pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray();
            pComboStorageDevice.SelectedIndex = 0;

            pComboStorageDevice.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
            pComboStorageDevice.ListView.ForeColor = Color.FromArgb(33, 60, 89);
            pComboStorageDevice.ListView.BackColor = Color.White;
            pComboStorageDevice.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
            pComboStorageDevice.ListView.SelectedForeColor = Color.White;
            pComboStorageDevice.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);

            pComboFile.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
            pComboFile.ListView.ForeColor = Color.FromArgb(33, 60, 89);
            pComboFile.ListView.BackColor = Color.White;
            pComboFile.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
            pComboFile.ListView.SelectedForeColor = Color.White;
            pComboFile.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);
        }

        public string Title
        {
            get { return pLblTitle.Text; }
            set { pLblTitle.Text = value; }
        }

        private void pComboStorageDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the folder scan while a designer hosts the panel; at run time Site is either
            // null or not in design mode.
            if (Site == null || (Site != null && !Site.DesignMode))
            {
                // Clearing first means a device whose folder does not exist shows an empty file
                // list instead of the previous device's files.
                pComboFile.StringData = new string[0];
                if (Directory.Exists(pComboStorageDevice.Text))
                {
                    List<string> fileNames = new List<string>(Directory.GetFiles(pComboStorageDevice.Text, "*.zip"));

                    // The test checks the end of the full path and ignores case: from X\a.zip and
                    // X\sysIMG.zip, only X\a.zip is kept.
                    fileNames.RemoveAll(IsABkpOrImg);  // Remove Backup or Imagefile

                    fileNames.Sort();
                    // The list is sorted on full paths, but only the bare file names are shown.
                    // GetFileName rebuilds the path from the device text.
                    pComboFile.StringData = fileNames.Select(x => System.IO.Path.GetFileName(x)).ToArray();

                    if (fileNames.Count > 0)
                        pComboFile.SelectedIndex = 0;
                }
            }
        }

        static bool IsABkpOrImg(string s)
        {
            return s.EndsWith("img.zip", StringComparison.OrdinalIgnoreCase) || s.EndsWith("bkp.zip", StringComparison.OrdinalIgnoreCase);
        }

        public string GetFileName()
        {
            if (string.IsNullOrEmpty(pComboStorageDevice.Text) || string.IsNullOrEmpty(pComboFile.Text))
                return null;

            return pComboStorageDevice.Text + "\\" + pComboFile.Text;
        }

        public string GetDirName()
        {
            // Returns null when no file is selected, even if a device is chosen.
            if (string.IsNullOrEmpty(pComboStorageDevice.Text) || string.IsNullOrEmpty(pComboFile.Text))
                return null;

            return pComboStorageDevice.Text;
        }

        public string DetailText
        {
            get { return pLblDetailText.Text; }
            set { pLblDetailText.Text = value; }
        }
    }
}
