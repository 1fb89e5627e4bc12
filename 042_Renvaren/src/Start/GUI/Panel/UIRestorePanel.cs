/*
 * Lets the user pick a storage device, lists the "*_bkp.zip" files found on it, and reads the
 * chosen archive to tick one switch per area it contains. A change of device refills the file
 * combo, and a change of file runs UpdateManager.GetFileInfo to set the switches and the
 * code/version label. Callers read the choice back through GetCheckedItems, GetFileName and
 * GetDirName, and can call SearchRestore to rescan the current device.
 */
using Renvaren.UIElements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Start.GUI.Panel
{
    public class UIRestorePanel : UIUserPanel
    {
        private IContainer components;

        private UIGridPanel uiGridPanel1;

        private UIGridPanel uiGridPanel4;

        private UILabel pLblTitle;

        private UIStackPanel uiStackPanel1;
        private UISwitchButton uiSwitchConfHW;
        private UISwitchButton uiSwitchConfSW;
        private UISwitchButton uiSwitchDatabase;
        private UISwitchButton uiSwitchPersonalization;
        private UIGridPanel uiGridPanel3;
        private UIComboBox pComboStorageDevice;
        private UILabel pLblDevice;
        private UISwitchButton uiSwitchSystem;
        private UIGridPanel uiGridPanel2;
        private UIComboBox pComboFile;
        private UILabel pLblFile;
        private UIGridPanel uiGridPanel5;
        private UILabel pLblElement;
        private UILabel pLblVersion;
        private UILabel pLblDetailText;

        public UIRestorePanel()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates every control that these lines
            // fill in.
            pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseSorgDevice");
            pLblFile.Text = StartResourceManager.Instance.GetString("Restore_file");

            pLblElement.Text = StartResourceManager.Instance.GetString("Restore_element");
            pLblVersion.Text = string.Empty;

            uiSwitchConfHW.Text = StartResourceManager.Instance.GetString("BkpRst_UMFconfig");
            uiSwitchConfSW.Text = StartResourceManager.Instance.GetString("BkpRst_MFconfig");
            uiSwitchDatabase.Text = StartResourceManager.Instance.GetString("BkpRst_DBstore");
            uiSwitchPersonalization.Text = StartResourceManager.Instance.GetString("Customization");
            uiSwitchSystem.Text = StartResourceManager.Instance.GetString("BkpRst_System");
            // The system switch is disabled only when IsSealed holds true; a null IsSealed leaves
            // it enabled.
            uiSwitchSystem.Enabled = UpdateManager.IsSealed == null ? true : !UpdateManager.IsSealed.Value;

            pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray();
            pComboStorageDevice.SelectedIndex = 0;
            pComboStorageDevice.ListView.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboStorageDevice.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            pComboStorageDevice.ListView.BackColor = System.Drawing.Color.White;
            pComboStorageDevice.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboStorageDevice.ListView.SelectedForeColor = System.Drawing.Color.White;
            pComboStorageDevice.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);

            // Unlike the device combo, this handler is attached here, after InitializeComponent
            // has finished.
            pComboFile.SelectedIndexChanged += pComboFile_SelectedIndexChanged;
            pComboFile.ListView.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboFile.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            pComboFile.ListView.BackColor = System.Drawing.Color.White;
            pComboFile.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pComboFile.ListView.SelectedForeColor = System.Drawing.Color.White;
            pComboFile.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);
        }

        #region => Properties

        public string Title
        {
            set { pLblTitle.Text = value; }
        }

        public string DetailText
        {
            set { pLblDetailText.Text = value; }
        }

        #endregion

        /// <summary>
        /// Passes null sender and args, which the handler never reads, to rebuild the file list for
        /// the device already selected.
        /// </summary>
        public void SearchRestore()
        {
            pComboStorageDevice_SelectedIndexChanged(null, null);
        }

        private void pComboStorageDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Site != null && Site.DesignMode)
            {
                return;
            }

            // While layout is suspended no scan is made, so the file list keeps its contents.
            if (IsLayoutSuspended)
            {
                return;
            }

            // Clearing first means a device path that is not an existing directory leaves an empty
            // file list instead of the previous device's files.
            pComboFile.StringData = new string[] { };
            if (!Directory.Exists(pComboStorageDevice.Text))
            {
                return;
            }

            // All full paths share the device prefix, so sorting them orders the files by name;
            // only the names are kept for display.
            List<string> file = new List<string>(Directory.GetFiles(pComboStorageDevice.Text, "*_bkp.zip"));
            file.Sort();
            pComboFile.StringData = file.Select(x => System.IO.Path.GetFileName(x)).ToArray();
        }

        /// <summary>
        /// Paths come in a fixed order (native config, managed config, DBStore, customized, system
        /// folder), each with a leading backslash; none checked gives an empty list.
        /// </summary>
        public List<string> GetCheckedItems()
        {
            List<string> Result = new List<string>();
            if (uiSwitchConfHW.Checked)
                Result.Add("\\NativeFramework\\Config");
            if (uiSwitchConfSW.Checked)
                Result.Add("\\ManagedFramework\\Config");
            if (uiSwitchDatabase.Checked)
                Result.Add("\\ManagedFramework\\DBStore");
            if (uiSwitchPersonalization.Checked)
                Result.Add("\\FlashDisk\\extern\\customized");
            if (uiSwitchSystem.Checked)
                Result.Add(UpdateManager.SYSTEM_FOLDER);
            return Result;
        }
        /// <summary>
        /// For example, device text "E:" and file "a_bkp.zip" give "E:\a_bkp.zip"; with no file
        /// chosen the result is empty.
        /// </summary>
        public string GetFileName()
        {
            return (string.IsNullOrEmpty(pComboFile.Text))
                ? string.Empty
                : pComboStorageDevice.Text + "\\" + pComboFile.Text;
        }
        /// <summary>
        /// Never returns null: a null or empty device text becomes string.Empty.
        /// </summary>
        public string GetDirName()
        {
            return (!string.IsNullOrEmpty(pComboStorageDevice.Text)) ? pComboStorageDevice.Text : string.Empty;
        }

        private void pComboFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Site != null && Site.DesignMode)
            {
                return;
            }

            // Both a device and a file are needed before the archive is read.
            if (string.IsNullOrEmpty(GetDirName()) || string.IsNullOrEmpty(GetFileName()))
            {
                return;
            }

            try
            {
                string code;
                string version;
                string eid;
                var list = UpdateManager.GetFileInfo(GetFileName(), out code, out version, out eid);

                // The reset happens only after GetFileInfo succeeds, so a failed read leaves the
                // switches as they were.
                uiSwitchConfHW.Checked = false;
                uiSwitchConfSW.Checked = false;
                uiSwitchDatabase.Checked = false;
                uiSwitchPersonalization.Checked = false;
                uiSwitchSystem.Checked = false;
                foreach (var item in list)
                {
                    // Entries match with the outer backslashes trimmed and case ignored; the
                    // customized and system paths also drop "\FlashDisk", so
                    // "\FlashDisk\extern\customized" must appear as "extern\customized". Entries
                    // matching none of the five are ignored.
                    if (item.Equals("\\NativeFramework\\Config".Trim('\\'), StringComparison.OrdinalIgnoreCase))
                        uiSwitchConfHW.Checked = true;
                    else if (item.Equals("\\ManagedFramework\\Config".Trim('\\'), StringComparison.OrdinalIgnoreCase))
                        uiSwitchConfSW.Checked = true;
                    else if (item.Equals("\\FlashDisk\\extern\\customized".Replace("\\FlashDisk", "").Trim('\\'), StringComparison.OrdinalIgnoreCase))
                        uiSwitchPersonalization.Checked = true;
                    else if (item.Equals(UpdateManager.SYSTEM_FOLDER.Replace("\\FlashDisk", "").Trim('\\'), StringComparison.OrdinalIgnoreCase))
                        uiSwitchSystem.Checked = true;
                    else if (item.Equals("\\ManagedFramework\\DBStore".Trim('\\'), StringComparison.OrdinalIgnoreCase))
                    {
                        uiSwitchDatabase.Checked = true;
                        // The message is shown once for every DBStore entry found.
                        Message.ShowMessage(StartResourceManager.Instance.GetString("MsgRestore_db"));
                    }
                }

                pLblVersion.Text = string.Format("Code: {0} Version: {1}", code, version);
            }
            catch (Exception ex)
            {
                // Any failure in the read or the matching shows ERROR in the version label and
                // logs the file name with the exception message; nothing is rethrown.
                pLblVersion.Text = "ERROR";
                ApplicationLogger.WriteLog(string.Format("Info not found [{0}]: {1}", GetFileName(), ex.Message));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The components container is disposed only on an explicit dispose and only when
                // it exists, before the base class releases its own resources.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer grid stacks title (row 1), device (row 3), file (row 5), element and version
        /// labels (row 7), switches (row 8, the percentage row that takes the remaining height) and
        /// detail text (row 9), with fixed spacer rows between. Every switch starts checked until
        /// an archive is read.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.uiStackPanel1 = new Renvaren.UIElements.UIStackPanel();
            this.uiSwitchConfHW = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchConfSW = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchDatabase = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchPersonalization = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchSystem = new Renvaren.UIElements.UISwitchButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.pComboStorageDevice = new Renvaren.UIElements.UIComboBox();
            this.pLblDevice = new Renvaren.UIElements.UILabel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pComboFile = new Renvaren.UIElements.UIComboBox();
            this.pLblFile = new Renvaren.UIElements.UILabel();
            this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            this.pLblElement = new Renvaren.UIElements.UILabel();
            this.pLblVersion = new Renvaren.UIElements.UILabel();
            this.pLblDetailText = new Renvaren.UIElements.UILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiStackPanel1, 0, 8);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 5);
            this.uiGridPanel1.Children.Add(this.uiGridPanel5, 0, 7);
            this.uiGridPanel1.Children.Add(this.pLblDetailText, 0, 9);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(5D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(5D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiStackPanel1
            // 
            this.uiStackPanel1.BounceMode = Renvaren.UIElements.BounceMode.None;
            this.uiStackPanel1.Children.Add(this.uiSwitchConfHW);
            this.uiStackPanel1.Children.Add(this.uiSwitchConfSW);
            this.uiStackPanel1.Children.Add(this.uiSwitchDatabase);
            this.uiStackPanel1.Children.Add(this.uiSwitchPersonalization);
            this.uiStackPanel1.Children.Add(this.uiSwitchSystem);
            this.uiStackPanel1.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel1.EnableScroll = false;
            this.uiStackPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 150);
            this.uiStackPanel1.Name = "uiStackPanel1";
            this.uiStackPanel1.Padding = new Renvaren.UIElements.Thickness(5);
            this.uiStackPanel1.TabIndex = 6;
            // 
            // uiSwitchConfHW
            // 
            this.uiSwitchConfHW.AutoSize = false;
            this.uiSwitchConfHW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchConfHW.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchConfHW.FocusedBackground.BorderThickness = 0;
            this.uiSwitchConfHW.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.uiSwitchConfHW.ForeColor = System.Drawing.Color.White;
            this.uiSwitchConfHW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 24);
            this.uiSwitchConfHW.Name = "uiSwitchConfHW";
            this.uiSwitchConfHW.Text = "uiSwitchConfHW";
            this.uiSwitchConfHW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiSwitchConfSW
            // 
            this.uiSwitchConfSW.AutoSize = false;
            this.uiSwitchConfSW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchConfSW.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchConfSW.FocusedBackground.BorderThickness = 0;
            this.uiSwitchConfSW.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.uiSwitchConfSW.ForeColor = System.Drawing.Color.White;
            this.uiSwitchConfSW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 24);
            this.uiSwitchConfSW.Name = "uiSwitchConfSW";
            this.uiSwitchConfSW.TabIndex = 1;
            this.uiSwitchConfSW.Text = "uiSwitchConfSW";
            this.uiSwitchConfSW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiSwitchDatabase
            // 
            this.uiSwitchDatabase.AutoSize = false;
            this.uiSwitchDatabase.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchDatabase.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchDatabase.FocusedBackground.BorderThickness = 0;
            this.uiSwitchDatabase.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.uiSwitchDatabase.ForeColor = System.Drawing.Color.White;
            this.uiSwitchDatabase.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 24);
            this.uiSwitchDatabase.Name = "uiSwitchDatabase";
            this.uiSwitchDatabase.TabIndex = 2;
            this.uiSwitchDatabase.Text = "uiSwitchDatabase";
            this.uiSwitchDatabase.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiSwitchPersonalization
            // 
            this.uiSwitchPersonalization.AutoSize = false;
            this.uiSwitchPersonalization.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchPersonalization.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchPersonalization.FocusedBackground.BorderThickness = 0;
            this.uiSwitchPersonalization.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.uiSwitchPersonalization.ForeColor = System.Drawing.Color.White;
            this.uiSwitchPersonalization.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 24);
            this.uiSwitchPersonalization.Name = "uiSwitchPersonalization";
            this.uiSwitchPersonalization.TabIndex = 3;
            this.uiSwitchPersonalization.Text = "uiSwitchPersonalization";
            this.uiSwitchPersonalization.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiSwitchSystem
            // 
            this.uiSwitchSystem.AutoSize = false;
            this.uiSwitchSystem.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchSystem.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchSystem.FocusedBackground.BorderThickness = 0;
            this.uiSwitchSystem.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
            this.uiSwitchSystem.ForeColor = System.Drawing.Color.White;
            this.uiSwitchSystem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 24);
            this.uiSwitchSystem.Name = "uiSwitchSystem";
            this.uiSwitchSystem.TabIndex = 3;
            this.uiSwitchSystem.Text = "uiSwitchSystem";
            this.uiSwitchSystem.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.pComboStorageDevice, 1, 0);
            this.uiGridPanel3.Children.Add(this.pLblDevice, 0, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.TabIndex = 1;
            // 
            // pComboStorageDevice
            // 
            this.pComboStorageDevice.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboStorageDevice.BackColor = System.Drawing.Color.White;
            this.pComboStorageDevice.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboStorageDevice.BorderThickness = 2;
            this.pComboStorageDevice.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboStorageDevice.IsFocusable = false;
            this.pComboStorageDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
            this.pComboStorageDevice.Name = "pComboStorageDevice";
            this.pComboStorageDevice.RoundedCornerRadius = 5;
            this.pComboStorageDevice.SelectedIndexChanged += new System.EventHandler(this.pComboStorageDevice_SelectedIndexChanged);
            // 
            // pLblDevice
            // 
            this.pLblDevice.AutoSize = false;
            this.pLblDevice.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblDevice.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
            this.pLblDevice.Name = "pLblDevice";
            this.pLblDevice.TabIndex = 1;
            this.pLblDevice.Text = "pLblDevice";
            this.pLblDevice.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pLblDevice.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pComboFile, 1, 0);
            this.uiGridPanel2.Children.Add(this.pLblFile, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 1;
            // 
            // pComboFile
            // 
            this.pComboFile.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboFile.BackColor = System.Drawing.Color.White;
            this.pComboFile.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboFile.BorderThickness = 2;
            this.pComboFile.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pComboFile.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboFile.IsFocusable = false;
            this.pComboFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
            this.pComboFile.Name = "pComboFile";
            this.pComboFile.RoundedCornerRadius = 5;
            // 
            // pLblFile
            // 
            this.pLblFile.AutoSize = false;
            this.pLblFile.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblFile.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
            this.pLblFile.Name = "pLblFile";
            this.pLblFile.TabIndex = 1;
            this.pLblFile.Text = "pLblFile";
            this.pLblFile.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pLblFile.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // uiGridPanel5
            // 
            this.uiGridPanel5.Children.Add(this.pLblElement, 0, 0);
            this.uiGridPanel5.Children.Add(this.pLblVersion, 1, 0);
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.uiGridPanel5.Name = "uiGridPanel5";
            this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel5.TabIndex = 7;
            // 
            // pLblElement
            // 
            this.pLblElement.AutoSize = false;
            this.pLblElement.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLblElement.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblElement.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 25);
            this.pLblElement.Name = "pLblElement";
            this.pLblElement.TabIndex = 5;
            this.pLblElement.Text = "pLblElement";
            this.pLblElement.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblElement.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // pLblVersion
            // 
            this.pLblVersion.AutoSize = false;
            this.pLblVersion.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLblVersion.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblVersion.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 25);
            this.pLblVersion.Name = "pLblVersion";
            this.pLblVersion.TabIndex = 5;
            this.pLblVersion.Text = "pLblVersion";
            this.pLblVersion.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pLblVersion.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            // 
            // pLblDetailText
            // 
            this.pLblDetailText.AutoSize = false;
            this.pLblDetailText.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.pLblDetailText.ForeColor = System.Drawing.Color.Orange;
            this.pLblDetailText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.pLblDetailText.Name = "pLblDetailText";
            this.pLblDetailText.TabIndex = 8;
            this.pLblDetailText.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // UIRestorePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();
        }
    }
}
