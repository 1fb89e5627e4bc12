/*
 * Lets the user pick which of four categories to restore and turns the picks into a list of folder
 * paths. The constructor sets the localized texts and the default picks. GetCheckedItems reads the
 * four switches whenever it is called, and the database switch's handler shows or hides the
 * warning label to match that switch.
 */
using System;
using System.Collections.Generic;

namespace Start.GUI.Panel
{
    public partial class UIRestoreTmpPanel : Renvaren.UIElements.UIUserPanel
    {
        public UIRestoreTmpPanel()
        {
            InitializeComponent();

            pLblTitle.Text = StartResourceManager.Instance.GetString("Restore");
            pLblElement.Text = StartResourceManager.Instance.GetString("Restore_element");
            pLblMsg.Text = StartResourceManager.Instance.GetString("MsgRestore_db");
            // The warning stays hidden until the database switch is turned on; see the handler at
            // the end.
            pLblMsg.Visible = false;

            // These defaults replace the all-checked states from the designer: both configuration
            // switches start on, while database and customization start off.
            uiSwitchConfHW.Checked = true;
            uiSwitchConfHW.Text = StartResourceManager.Instance.GetString("BkpRst_UMFconfig");
            uiSwitchConfSW.Checked = true;
            uiSwitchConfSW.Text = StartResourceManager.Instance.GetString("BkpRst_MFconfig");
            uiSwitchDatabase.Checked = false;
            uiSwitchDatabase.Text = StartResourceManager.Instance.GetString("BkpRst_DBstore");
            uiSwitchPersonalization.Checked = false;
            uiSwitchPersonalization.Text = StartResourceManager.Instance.GetString("Customization");
        }

        public string Title
        {
            get { return pLblTitle.Text; }
            set { pLblTitle.Text = value; }
        }

        public List<string> GetCheckedItems()
        {
            // Adds one path fragment for each checked switch, in fixed switch order, and each
            // fragment starts with a backslash. With nothing checked the list is empty, not null.
            List<string> ret = new List<string>();
            if (uiSwitchConfHW.Checked) ret.Add("\\NativeFramework\\Config");
            if (uiSwitchConfSW.Checked) ret.Add("\\ManagedFramework\\Config");
            if (uiSwitchDatabase.Checked) ret.Add("\\ManagedFramework\\DBStore");
            if (uiSwitchPersonalization.Checked) ret.Add("\\FlashDisk\\extern\\customized");

            return ret;
        }

        private void uiSwitchDatabase_CheckedChanged(object sender, EventArgs e)
        {
            pLblMsg.Visible = uiSwitchDatabase.Checked;
        }
    }
}
