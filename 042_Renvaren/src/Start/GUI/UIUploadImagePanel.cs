/*
 * Shows a panel for choosing a storage device, a zip archive on that device and a destination
 * folder, and exposes those choices to callers. The constructor builds the layout, sets localized
 * label text, fills the device and destination lists, and styles each dropdown. Changing the
 * device refills the archive list. The three Get methods return null until the selections they
 * need are non-empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Renvaren.UIElements;

namespace Start.GUI
{
	
	public class UIUploadImagePanel : UIUserPanel
	{
		/// <summary>
		/// Wraps the title label, whose localized default is set in the constructor.
		/// </summary>
		public string Title
		{
			get
			{
				return pLblTitle.Text;
			}
			set
			{
				pLblTitle.Text = value;
			}
		}

		public UIUploadImagePanel()
		{
			// Must run first, because it creates the controls and attaches the device-change
			// handler.
			this.InitializeComponent();
			this.pLblTitle.Text = StartResourceManager.Instance.GetString("UploadCustomLogo");
			this.pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseSorgDevice");
			this.pLblFile.Text = StartResourceManager.Instance.GetString("ChooseArchiveFile");
			this.pLblDestination.Text = StartResourceManager.Instance.GetString("ChooseDestFolder");
			this.pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray<string>();
			this.pComboStorageDevice.SelectedIndex = 0;
			this.pComboStorageDevice.ListView.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboStorageDevice.ListView.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboStorageDevice.ListView.BackColor = Color.White;
			this.pComboStorageDevice.ListView.SelectedFont = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboStorageDevice.ListView.SelectedForeColor = Color.White;
			this.pComboStorageDevice.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);
			this.pComboFile.ListView.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboFile.ListView.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboFile.ListView.BackColor = Color.White;
			this.pComboFile.ListView.SelectedFont = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboFile.ListView.SelectedForeColor = Color.White;
			this.pComboFile.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);
			this.pComboDestFolder.StringData = UpdateManager.GetImgFolderList().ToArray<string>();
			this.pComboDestFolder.SelectedIndex = 0;
			this.pComboDestFolder.ListView.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboDestFolder.ListView.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboDestFolder.ListView.BackColor = Color.White;
			this.pComboDestFolder.ListView.SelectedFont = new Font("Roboto", 12f, FontStyle.Bold);
			this.pComboDestFolder.ListView.SelectedForeColor = Color.White;
			this.pComboDestFolder.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);
		}

		private void pComboStorageDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips file-system access while the panel is hosted in a designer.
			if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
			{
				// Clears the list first, so a device path that is not a directory leaves no stale
				// archives from the previous device.
				this.pComboFile.StringData = new string[0];
				if (System.IO.Directory.Exists(this.pComboStorageDevice.Text))
				{
					// All paths share one directory, so sorting full paths orders them by file
					// name: "D:\b.zip" and "D:\a.zip" become "a.zip", "b.zip".
					System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(System.IO.Directory.GetFiles(this.pComboStorageDevice.Text, "*.zip"));
					list.Sort();
					this.pComboFile.StringData = list.Select((string x) => System.IO.Path.GetFileName(x)).ToArray<string>();
					// Selecting index 0 only when an archive exists avoids selecting into an empty
					// list.
					if (list.Count > 0)
					{
						this.pComboFile.SelectedIndex = 0;
					}
				}
			}
		}

		
		
		public string GetFileName()
		{
			if (string.IsNullOrEmpty(this.pComboStorageDevice.Text) || string.IsNullOrEmpty(this.pComboFile.Text))
			{
				return null;
			}
			// Device "E:\Img" and file "logo.zip" give "E:\Img\logo.zip".
			return this.pComboStorageDevice.Text + "\\" + this.pComboFile.Text;
		}

		public string GetDirName()
		{
			// Also requires an archive, so this is null whenever GetFileName is null.
			if (string.IsNullOrEmpty(this.pComboStorageDevice.Text) || string.IsNullOrEmpty(this.pComboFile.Text))
			{
				return null;
			}
			return this.pComboStorageDevice.Text;
		}
		public string GetDestName()
		{
			// A destination alone is not enough; an archive must also be selected.
			if (string.IsNullOrEmpty(this.pComboDestFolder.Text) || string.IsNullOrEmpty(this.pComboFile.Text))
			{
				return null;
			}
			return this.pComboDestFolder.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows 1, 3, 5 and 7 of the outer grid hold the title, device, archive and destination
		/// rows; the rows between them are spacers.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiGridPanel1 = new UIGridPanel();
			this.uiGridPanel2 = new UIGridPanel();
			this.pComboFile = new UIComboBox();
			this.pLblFile = new UILabel();
			this.uiGridPanel3 = new UIGridPanel();
			this.pComboStorageDevice = new UIComboBox();
			this.pLblDevice = new UILabel();
			this.uiGridPanel4 = new UIGridPanel();
			this.pLblTitle = new UILabel();
			this.uiGridPanel5 = new UIGridPanel();
			this.pComboDestFolder = new UIComboBox();
			this.pLblDestination = new UILabel();
			
			this.SuspendLayout();
			
			//
			// uiGridPanel1
			//
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 5);
			this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 3);
			this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
			this.uiGridPanel1.Children.Add(this.uiGridPanel5, 0, 7);
			this.uiGridPanel1.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(20.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(50.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(50.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(10.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(50.0, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			//
			// uiGridPanel2
			//
			this.uiGridPanel2.Children.Add(this.pComboFile, 1, 0);
			this.uiGridPanel2.Children.Add(this.pLblFile, 0, 0);
			this.uiGridPanel2.Columns.Add(new GridLinePosition(70.0, GridLineValueType.Percentage, true));
			this.uiGridPanel2.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			//
			// pComboFile
			//
			this.pComboFile.ArrowElement.TriangleColor = Color.FromArgb(48, 105, 161);
			this.pComboFile.BackColor = Color.White;
			this.pComboFile.BorderColor = Color.FromArgb(48, 105, 161);
			this.pComboFile.BorderThickness = 2;
			this.pComboFile.Font = new Font("Roboto", 14f, FontStyle.Bold);
			this.pComboFile.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboFile.IsFocusable = false;
			this.pComboFile.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
			this.pComboFile.Name = "pComboFile";
			this.pComboFile.RoundedCornerRadius = 5;
			//
			// pLblFile
			//
			this.pLblFile.AutoSize = false;
			this.pLblFile.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pLblFile.ForeColor = Color.LightSteelBlue;
			this.pLblFile.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
			this.pLblFile.Name = "pLblFile";
			this.pLblFile.TabIndex = 1;
			this.pLblFile.Text = "pLblFile";
			this.pLblFile.TextAlignment = global::Renvaren.Drawing.Alignment.MiddleRight;
			this.pLblFile.TextPadding = new Thickness(0, 0, 10, 0);
			//
			// uiGridPanel3
			//
			this.uiGridPanel3.Children.Add(this.pComboStorageDevice, 1, 0);
			this.uiGridPanel3.Children.Add(this.pLblDevice, 0, 0);
			this.uiGridPanel3.Columns.Add(new GridLinePosition(70.0, GridLineValueType.Percentage, true));
			this.uiGridPanel3.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
			this.uiGridPanel3.Name = "uiGridPanel3";
			this.uiGridPanel3.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel3.TabIndex = 1;
			//
			// pComboStorageDevice
			//
			this.pComboStorageDevice.ArrowElement.TriangleColor = Color.FromArgb(48, 105, 161);
			this.pComboStorageDevice.BackColor = Color.White;
			this.pComboStorageDevice.BorderColor = Color.FromArgb(48, 105, 161);
			this.pComboStorageDevice.BorderThickness = 2;
			this.pComboStorageDevice.Font = new Font("Roboto", 14f, FontStyle.Bold);
			this.pComboStorageDevice.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboStorageDevice.IsFocusable = false;
			this.pComboStorageDevice.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
			this.pComboStorageDevice.Name = "pComboStorageDevice";
			this.pComboStorageDevice.RoundedCornerRadius = 5;
			this.pComboStorageDevice.SelectedIndexChanged += this.pComboStorageDevice_SelectedIndexChanged;
			//
			// pLblDevice
			//
			this.pLblDevice.AutoSize = false;
			this.pLblDevice.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pLblDevice.ForeColor = Color.LightSteelBlue;
			this.pLblDevice.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
			this.pLblDevice.Name = "pLblDevice";
			this.pLblDevice.TabIndex = 1;
			this.pLblDevice.Text = "pLblDevice";
			this.pLblDevice.TextAlignment = global::Renvaren.Drawing.Alignment.MiddleRight;
			this.pLblDevice.TextPadding = new Thickness(0, 0, 10, 0);
			//
			// uiGridPanel4
			//
			this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
			this.uiGridPanel4.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel4.Columns.Add(new GridLinePosition(50.0, GridLineValueType.Percentage, true));
			this.uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel4.TabIndex = 2;
			//
			// pLblTitle
			//
			this.pLblTitle.AutoSize = false;
			this.pLblTitle.BackColor = Color.FromArgb(48, 105, 161);
			this.pLblTitle.Font = new Font("Roboto", 14f, FontStyle.Regular);
			this.pLblTitle.ForeColor = Color.LightSteelBlue;
			this.pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.RoundedCornerRadius = 5;
			this.pLblTitle.RoundedCornerStyles = (global::Renvaren.Drawing.RoundedCornerStyles.BottomRight | global::Renvaren.Drawing.RoundedCornerStyles.TopRight);
			this.pLblTitle.Text = "pLblTitle";
			this.pLblTitle.TextAlignment = global::Renvaren.Drawing.Alignment.MiddleLeft;
			this.pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
			//
			// uiGridPanel5
			//
			this.uiGridPanel5.Children.Add(this.pComboDestFolder, 1, 0);
			this.uiGridPanel5.Children.Add(this.pLblDestination, 0, 0);
			this.uiGridPanel5.Columns.Add(new GridLinePosition(70.0, GridLineValueType.Percentage, true));
			this.uiGridPanel5.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel5.Layout = new ElementLayout(HAlignment.Center, VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
			this.uiGridPanel5.Name = "uiGridPanel5";
			this.uiGridPanel5.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percentage, true));
			this.uiGridPanel5.TabIndex = 3;
			//
			// pComboDestFolder
			//
			this.pComboDestFolder.ArrowElement.TriangleColor = Color.FromArgb(48, 105, 161);
			this.pComboDestFolder.BackColor = Color.White;
			this.pComboDestFolder.BorderColor = Color.FromArgb(48, 105, 161);
			this.pComboDestFolder.BorderThickness = 2;
			this.pComboDestFolder.Font = new Font("Roboto", 14f, FontStyle.Bold);
			this.pComboDestFolder.ForeColor = Color.FromArgb(33, 60, 89);
			this.pComboDestFolder.IsFocusable = false;
			this.pComboDestFolder.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
			this.pComboDestFolder.Name = "pComboDestFolder";
			this.pComboDestFolder.RoundedCornerRadius = 5;
			//
			// pLblDestination
			//
			this.pLblDestination.AutoSize = false;
			this.pLblDestination.Font = new Font("Roboto", 12f, FontStyle.Bold);
			this.pLblDestination.ForeColor = Color.LightSteelBlue;
			this.pLblDestination.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Bottom, 0, 0, 0, 0, 263, 51);
			this.pLblDestination.Name = "pLblDestination";
			this.pLblDestination.TabIndex = 1;
			this.pLblDestination.Text = "pLblDestination";
			this.pLblDestination.TextAlignment = global::Renvaren.Drawing.Alignment.MiddleRight;
			this.pLblDestination.TextPadding = new Thickness(0, 0, 10, 0);

			//
			// UIUploadImagePanel
			//
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = Color.FromArgb(33, 60, 89);
			this.Children.Add(this.uiGridPanel1);
			this.Size = new global::System.Drawing.Size(640, 358);
			this.ResumeLayout();
		}
		
		private global::System.ComponentModel.IContainer components = null;

		private UIGridPanel uiGridPanel1;

		private UIGridPanel uiGridPanel2;

		private UIGridPanel uiGridPanel3;

		private UIComboBox pComboFile;

		private UILabel pLblFile;

		private UIComboBox pComboStorageDevice;

		private UILabel pLblDevice;

		private UIGridPanel uiGridPanel4;

		private UILabel pLblTitle;

		private UIGridPanel uiGridPanel5;

		private UIComboBox pComboDestFolder;

		private UILabel pLblDestination;
	}
}
