/*
 * Shows five fixed storage buttons, built in InitializeComponent, and lets the user pick one as a
 * root folder. refreshDeviceList clears the selection and enables only the buttons whose text,
 * prefixed with "\", names an existing directory. It runs at construction (except on Win32NT), on
 * a Refresh click, and whenever ShowFlash is set. Checking a button stores that path in
 * CurrentRoot and, except on Win32NT, raises SelectedItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AdvUIControls.Localization;
using Renvaren.UIElements;

namespace AdvUIControls
{
	/// <summary>
	/// Represents UIFolderList control used to open files.
	/// </summary>
	public class UIFolderList : UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;
        private AdvUIButton uiButtonRefresh;
        private UIPanel uiPanelStorage;
        private AdvUISegmentedButton uiSegmentedButtons;
        private UIBarItem uiBarItemFlashDisk;
        private UIBarItem uiBarItemHardDisk;
        private UIBarItem uiBarItemHardDisk2;
        private UIBarItem uiBarItemHardDisk3;
        private UIBarItem uiBarItemHardDisk4;
        /// <summary>
        /// Holds "\" plus the checked item's text, or an empty string after any refresh; exposed
        /// through CurrentRoot.
        /// </summary>
        private string pCurrentRoot;
        private bool pShowFlash;

        /// <summary>
        /// Gets current selected folder.
        /// </summary>
        public string CurrentRoot
		{
			get
			{
				return this.pCurrentRoot;
			}
		}

        /// <summary>
        /// Gets or sets whether to use flash disk or not.
        /// </summary>
		public bool ShowFlash
		{
			get
			{
				return this.pShowFlash;
			}
			set
			{
				this.pShowFlash = value;
                // Item 0 is the first button added in InitializeComponent; changing its text
                // changes the path that refreshDeviceList tests for it.
                if (pShowFlash)
                    this.uiSegmentedButtons.Items[0].Text = Path.EnvironmentInfo.Instance.ExternFolder;
                else
                    this.uiSegmentedButtons.Items[0].Text = string.Empty;
                this.refreshDeviceList();
			}
		}
        /// <summary>
        /// Occures when selecet new folder
        /// </summary>
        public event EventHandler SelectedItem;

        /// <summary>
        /// Inits event.
        /// </summary>
		private void OnSelectedItem()
		{
			if (this.SelectedItem != null)
			{
				this.SelectedItem(this, new EventArgs());
			}
		}

		private void refreshDeviceList()
		{
			// Every item is unchecked and CurrentRoot is cleared, so a selection never survives a
			// refresh; for example, "USB HD" stays enabled only if "\USB HD" exists.
			this.pCurrentRoot = string.Empty;
			for (int i = 0; i < this.uiSegmentedButtons.Items.Count; i++)
			{
                this.uiSegmentedButtons.Items[i].Check = false;
                if(Directory.Exists("\\" + this.uiSegmentedButtons.Items[i].Text))
					this.uiSegmentedButtons.Items[i].Enabled = true;
				else
					this.uiSegmentedButtons.Items[i].Enabled = false;
			}
		}

        public UIFolderList()
        {
            InitializeComponent();
            initResources();
            // On Win32NT the directory check is skipped here, so the items keep the enabled state
            // set in InitializeComponent until Refresh is clicked.
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                this.refreshDeviceList();
            }
        }
        private void initResources()
        {
            this.uiButtonRefresh.Text = Resource.uiButtonRefresh;
        }

        private void uiButtonRefresh_Click(object sender, UIMouseEventArgs e)
        {
            this.refreshDeviceList();
        }

        private void uiSegmentedButtons_ItemCheckChanged(object sender, UIBaseButtonBar.UIBarItemEventArgs e)
        {            
            // For example, item "USB HD2" gives "\USB HD2"; the path is stored on every platform,
            // but the event fires only off Win32NT.
            this.pCurrentRoot = "\\" + e.Item.Text;
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                this.OnSelectedItem();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIFolderList));
            this.uiPanelStorage = new Renvaren.UIElements.UIPanel();
            this.uiSegmentedButtons = new AdvUISegmentedButton();
            this.uiBarItemFlashDisk = new Renvaren.UIElements.UIBarItem();
            this.uiBarItemHardDisk = new Renvaren.UIElements.UIBarItem();
            this.uiBarItemHardDisk2 = new Renvaren.UIElements.UIBarItem();
            this.uiBarItemHardDisk3 = new Renvaren.UIElements.UIBarItem();
            this.uiBarItemHardDisk4 = new Renvaren.UIElements.UIBarItem();
            this.uiButtonRefresh = new AdvUIButton();
            this.SuspendLayout();
            // 
            // uiPanelStorage
            // 
            this.uiPanelStorage.Children.Add(this.uiSegmentedButtons);
            this.uiPanelStorage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 85, 0, 0, 110, 425);
            this.uiPanelStorage.Name = "uiPanelStorage";
            this.uiPanelStorage.ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.None;
            this.uiPanelStorage.TabIndex = 2;
            // 
            // uiSegmentedButtons
            // 
            this.uiSegmentedButtons.IsFocusable = false;
            this.uiSegmentedButtons.Items.Add(this.uiBarItemFlashDisk);
            this.uiSegmentedButtons.Items.Add(this.uiBarItemHardDisk);
            this.uiSegmentedButtons.Items.Add(this.uiBarItemHardDisk2);
            this.uiSegmentedButtons.Items.Add(this.uiBarItemHardDisk3);
            this.uiSegmentedButtons.Items.Add(this.uiBarItemHardDisk4);
            this.uiSegmentedButtons.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 110, 425);
            this.uiSegmentedButtons.Name = "uiSegmentedButtons";
            this.uiSegmentedButtons.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.uiSegmentedButtons.RoundedCornerRadius = 3;
            this.uiSegmentedButtons.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiSegmentedButtons.ItemCheckChanged += new Renvaren.UIElements.UIBaseButtonBar.UIBarItemEventHandler(this.uiSegmentedButtons_ItemCheckChanged);
            // 
            // uiBarItemFlashDisk
            // 
            this.uiBarItemFlashDisk.Image = ((System.Drawing.Image)(resources.GetObject("uiBarItemFlashDisk.Image")));
            this.uiBarItemFlashDisk.Text = "Flash Disk";
            // 
            // uiBarItemHardDisk
            // 
            this.uiBarItemHardDisk.Image = ((System.Drawing.Image)(resources.GetObject("uiBarItemHardDisk.Image")));
            this.uiBarItemHardDisk.Text = "USB HD";
            // 
            // uiBarItemHardDisk2
            // 
            this.uiBarItemHardDisk2.Image = ((System.Drawing.Image)(resources.GetObject("uiBarItemHardDisk2.Image")));
            this.uiBarItemHardDisk2.Text = "USB HD2";
            // 
            // uiBarItemHardDisk3
            // 
            this.uiBarItemHardDisk3.Image = ((System.Drawing.Image)(resources.GetObject("uiBarItemHardDisk3.Image")));
            this.uiBarItemHardDisk3.Text = "USB HD3";
            // 
            // uiBarItemHardDisk4
            // 
            this.uiBarItemHardDisk4.Image = ((System.Drawing.Image)(resources.GetObject("uiBarItemHardDisk4.Image")));
            this.uiBarItemHardDisk4.Text = "USB HD4";
            // 
            // uiButtonRefresh
            // 
            this.uiButtonRefresh.Font = new System.Drawing.Font("Roboto Medium", 11F, System.Drawing.FontStyle.Regular);
            this.uiButtonRefresh.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 110, 80);
            this.uiButtonRefresh.Name = "uiButtonRefresh";
            this.uiButtonRefresh.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonRefresh.SmartImage")));
            this.uiButtonRefresh.TabIndex = 1;
            this.uiButtonRefresh.Text = "Refresh";
            this.uiButtonRefresh.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonRefresh.TextImageSpacing = 0;
            this.uiButtonRefresh.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonRefresh_Click);
            // 
            // UIFolderList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiButtonRefresh);
            this.Children.Add(this.uiPanelStorage);
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(116, 516);
            this.ResumeLayout();
        }
    }
}
