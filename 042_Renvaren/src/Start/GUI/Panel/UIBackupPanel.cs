/*
 * Backup options panel: the constructor localizes the labels, fills the destination combo with the
 * storage device list and turns every switch on. Callers read the user's choices through
 * GetCheckedItems, which maps four switches to folder paths, and GetStorageDevice, which returns
 * the combo's text. Title and DetailText just forward to two labels.
 */
using Renvaren.UIElements;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Start.GUI.Panel
{
    public partial class UIBackupPanel : UIUserPanel
    {
        public UIBackupPanel()
        {
			// Must run first, because the designer code creates every control used below.
			InitializeComponent();

            pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseDestDevice");
            pLblElement.Text = StartResourceManager.Instance.GetString("Bkp_element");
            pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray();
            // Preselects the first device, so GetStorageDevice has text to return even if the user
            // never opens the list.
            pComboStorageDevice.SelectedIndex = 0;

            uiSwitchConfHW.Checked = true;
            uiSwitchConfHW.Text = StartResourceManager.Instance.GetString("BkpRst_UMFconfig");
            uiSwitchConfSW.Checked = true;
            uiSwitchConfSW.Text = StartResourceManager.Instance.GetString("BkpRst_MFconfig");
            uiSwitchDatabase.Checked = true;
            uiSwitchDatabase.Text = StartResourceManager.Instance.GetString("BkpRst_DBstore");
            uiSwitchPersonalization.Checked = true;
            uiSwitchPersonalization.Text = StartResourceManager.Instance.GetString("Customization");
            uiSwitchCSV.Checked = true;
            uiSwitchCSV.Text = StartResourceManager.Instance.GetString("BkpRst_CSV");

            // Gives the open dropdown the same font and colours the designer gives the closed
            // combo box, with the selected row in white on the border blue.
            pComboStorageDevice.ListView.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboStorageDevice.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            pComboStorageDevice.ListView.BackColor = System.Drawing.Color.White;
            pComboStorageDevice.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboStorageDevice.ListView.SelectedForeColor = System.Drawing.Color.White;
            pComboStorageDevice.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);
        }

        public string Title
        {
            get { return pLblTitle.Text; }
            set { pLblTitle.Text = value; }
        }
        public string DetailText
        {
            get { return pLblDetailText.Text; }
            set { pLblDetailText.Text = value; }
        }
        public List<string> GetCheckedItems()
        {
            List<string> list = new List<string>();
            // Paths are added in a fixed order; with every switch off the result is an empty list,
            // not null.
            if (uiSwitchConfHW.Checked)
                list.Add(@"\FlashDisk\Public\NativeFramework\Config");
            if (uiSwitchConfSW.Checked)
                list.Add(@"\FlashDisk\Public\ManagedFramework\Config");
            if (uiSwitchDatabase.Checked)
                list.Add(@"\FlashDisk\Public\ManagedFramework\DBStore");
            if (uiSwitchPersonalization.Checked)
                list.Add(@"\FlashDisk\extern\customized");
            // The CSV switch adds no path but sets the shared UpdateManager.backupCSV, so that
            // flag matches the switch only as of the latest call here.
            UpdateManager.backupCSV = uiSwitchCSV.Checked;

            return list;
        }
        public string GetStorageDevice()
        {
            // Returns the shown device text, not the selected index.
            return pComboStorageDevice.Text;
        }
    }
}
