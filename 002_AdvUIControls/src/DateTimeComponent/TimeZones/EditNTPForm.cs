/*
 * Edits NTP settings through a dialog whose data context is the configuration returned by
 * NTPCfgManager.Instance.Load(); the designer bindings on the grid's child controls edit that
 * object as the user types. OK saves the object and closes with DialogResult.OK, and Cancel calls
 * Load again and closes with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using Log;
using Renvaren.UIElements;

namespace AdvUIControls.DateTimeComponent.TimeZones
{
    public partial class EditNTPForm : Form
    {
        #region constructor

        public EditNTPForm()
        {
            InitializeComponent();

            initResources();
            initKeyboard();

            // Assigned after InitializeComponent so the bindings already exist; with
            // OnPropertyChanged updates, this object holds unsaved edits until OK.
            uiGridPanel1.DataContext = NTPCfgManager.Instance.Load();
        }

        #endregion constructor

        #region private methods

        private void initResources()
        {
            uiLabelEnableSyncAtStartup.Text = Localization.Resource.EnableSyncAtStartup;
            uiLabelEnableCustomNTP.Text = Localization.Resource.EnableCustomNTP;

            uiLabel1.Text = "Server NTP 1";
            uiLabel2.Text = "Server NTP 2";
            uiLabel3.Text = "Server NTP 3";

            advUICaption.Text = Localization.Resource.NTPConfiguration;
            btnCancel.Text = Localization.Resource.Cancel.ToUpper();
            btnOK.Text = Localization.Resource.OK.ToUpper();
        }

        private void initKeyboard()
        {
            // One keyboard instance is shared by all three address boxes.
            AdvKeyboard keyboard = new AdvKeyboard(this);
            uiTextBox1.SetVirtualKeyboard(keyboard);
            uiTextBox2.SetVirtualKeyboard(keyboard);
            uiTextBox3.SetVirtualKeyboard(keyboard);
        }

        private void btnCancel_Click(object sender, UIMouseEventArgs e)
        {
            // The returned object is not used here.
            NTPCfgManager.Instance.Load();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOk_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                NTPCfgManager.Instance.Save(uiGridPanel1.DataContext as NTPCfg);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // If the save throws, the error is logged and the form stays open with
                // DialogResult unchanged.
                LogFile.ReportError(ex);
            }
        }

        #endregion private methods
    }
}
