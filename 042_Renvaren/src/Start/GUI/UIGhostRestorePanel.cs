/*
 * Lets the user pick a destination device and a "*_img.zip" image file on it for a restore. The
 * constructor localizes both labels, fills the device combo from StorageDevice.GetDeviceList and
 * selects the first entry. The SelectedIndexChanged handler wired in the designer part then
 * rebuilds the file combo from that device's folder each time the device changes. GetFileName and
 * GetDirName read both combos and return null unless both hold text, giving callers the full image
 * path and its folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace Start.GUI
{
    /// <summary>
    /// Panel used by Restore
    /// </summary>
    public partial class UIGhostRestorePanel : UIUserPanel
    {
        #region ctor
        /// <summary>
        /// Ctor
        /// </summary>
        public UIGhostRestorePanel()
            : base()
        {
            InitializeComponent();
           
            this.pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseDestDevice");
            this.pLblFile.Text = StartResourceManager.Instance.GetString("Restore_file_img");

            this.pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray();
            // InitializeComponent has already attached the SelectedIndexChanged handler, so
            // selecting the first device here is what first fills the file list, provided the
            // combo raises the event for this assignment.
            this.pComboStorageDevice.SelectedIndex = 0;

            this.pComboStorageDevice.ListView.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboStorageDevice.ListView.BackColor = System.Drawing.Color.White;
            this.pComboStorageDevice.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ListView.SelectedForeColor = System.Drawing.Color.White;
            this.pComboStorageDevice.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);


            // The file drop-down gets the same list styling as the device drop-down.
            this.pComboFile.ListView.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboFile.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboFile.ListView.BackColor = System.Drawing.Color.White;
            this.pComboFile.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboFile.ListView.SelectedForeColor = System.Drawing.Color.White;
            this.pComboFile.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);
        }
        #endregion

        #region properties

       
        /// <summary>
        /// The title of the panel
        /// </summary>
        public string Title
        {
            get { return this.pLblTitle.Text; }
            set { this.pLblTitle.Text = value; }
        }



        /// <summary>
        /// The label text
        /// </summary>
        public string DetailText
        {
            get { return this.pLblDetailText.Text; }
            set { this.pLblDetailText.Text = value; }
        }

        #endregion
        #region method
        /// <summary>
        /// Rebuilds the file list for the newly chosen device; it is skipped when a designer hosts
        /// the panel, so the disk is not read there.
        /// </summary>
        private void pComboStorageDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Just for editor to prevent error
            if ((this.Site == null) || (this.Site != null && !this.Site.DesignMode))
            {
                // Clears the list first, so a device that is not an existing directory, or has no
                // matching files, shows an empty list instead of the previous device's files.
                this.pComboFile.StringData = new string[0];
                if (Directory.Exists(this.pComboStorageDevice.Text))
                {
                    // GetFiles returns full paths that share the same folder prefix, so sorting
                    // them orders by file name, e.g. "a_img.zip" before "b_img.zip".
                    List<string> files = new List<string>(Directory.GetFiles(this.pComboStorageDevice.Text, "*_img.zip"));
                    files.Sort();

                    // Only the file name shows;
                    // GetFileName joins them back the same way.
                    this.pComboFile.StringData = files.Select(x => System.IO.Path.GetFileName(x)).ToArray();
                    // Selecting index 0 only when files exist avoids an out-of-range index on an
                    // empty list.
                    if (files.Count > 0)
                    {
                        this.pComboFile.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the full path of the chosen image, e.g. device "D:\Backup" and file "pc_img.zip"
        /// give "D:\Backup\pc_img.zip"; returns null when either combo is empty.
        /// </summary>
        public string GetFileName()
        {
            // No source image for restore
            if (string.IsNullOrEmpty(this.pComboStorageDevice.Text) || string.IsNullOrEmpty(this.pComboFile.Text))
            {
                return null;
            }
            return this.pComboStorageDevice.Text + "\\" + this.pComboFile.Text;
        }

        /// <summary>
        /// Checks the same two conditions as GetFileName, so both return null together; the folder
        /// is reported only once an image is chosen.
        /// </summary>
        public string GetDirName()
        {
            if (string.IsNullOrEmpty(this.pComboStorageDevice.Text) || string.IsNullOrEmpty(this.pComboFile.Text))
            {
                return null;
            }
            return this.pComboStorageDevice.Text;
        }
        #endregion
    }
}
