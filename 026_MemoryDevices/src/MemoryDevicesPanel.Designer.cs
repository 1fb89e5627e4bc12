using System.ComponentModel;
using System.Drawing;
using System.Resources;

using Renvaren.UIElements;
using Renvaren.Controls.SmartGrid;
using AccessLvl;
using ManagedFramework.Sys;

namespace MemoryDevices
{
	partial class MemoryDevicesPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region UIElemnts
		private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
		private AccessLvl.AdvUIButton uiButtonNandFlash;
		private AccessLvl.AdvUIButton uiButtonHD1;
		private AccessLvl.AdvUIButton uiButtonHD2;
		#endregion
		
		
		

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }

			Manager.Instance.DeviceAdded -= this.deviceAdded;
			Manager.Instance.DeviceRemoved -= this.deviceRemoved;
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MemoryDevicesPanel));
			this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
			this.uiButtonNandFlash = new AccessLvl.AdvUIButton();
			this.uiButtonHD1 = new AccessLvl.AdvUIButton();
			this.uiButtonHD2 = new AccessLvl.AdvUIButton();
			this.SuspendLayout();
			// 
			// uiUniformGrid
			// 
			this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiUniformGrid.Children.Add(this.uiButtonNandFlash);
			this.uiUniformGrid.Children.Add(this.uiButtonHD1);
			this.uiUniformGrid.Children.Add(this.uiButtonHD2);
			this.uiUniformGrid.Columns = 3;
			this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 60);
			this.uiUniformGrid.Name = "uiUniformGrid";
			this.uiUniformGrid.Rows = 1;
			// 
			// uiButtonNandFlash
			// 
			this.uiButtonNandFlash.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 204, 54);
			this.uiButtonNandFlash.Name = "uiButtonNandFlash";
			this.uiButtonNandFlash.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiButtonNandFlash.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNandFlash.SmartImage")));
			this.uiButtonNandFlash.TabIndex = 1;
			this.uiButtonNandFlash.Text = "Extern";
			this.uiButtonNandFlash.TextImageSpacing = 0;
			this.uiButtonNandFlash.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNandFlash_Click);
			// 
			// uiButtonHD1
			// 
			this.uiButtonHD1.Enabled = false;
			this.uiButtonHD1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 204, 54);
			this.uiButtonHD1.Name = "uiButtonHD1";
			this.uiButtonHD1.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiButtonHD1.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonHD1.SmartImage")));
			this.uiButtonHD1.TabIndex = 1;
			this.uiButtonHD1.Text = "USB 1";
			this.uiButtonHD1.TextImageSpacing = 0;
			this.uiButtonHD1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHD1_Click);
			// 
			// uiButtonHD2
			// 
			this.uiButtonHD2.Enabled = false;
			this.uiButtonHD2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 204, 54);
			this.uiButtonHD2.Name = "uiButtonHD2";
			this.uiButtonHD2.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiButtonHD2.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonHD2.SmartImage")));
			this.uiButtonHD2.TabIndex = 1;
			this.uiButtonHD2.Text = "USB 2";
			this.uiButtonHD2.TextImageSpacing = 0;
			this.uiButtonHD2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHD2_Click);
			// 
			// MemoryDevicesPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiUniformGrid);
			this.EnableScroll = false;
			this.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.Size = new System.Drawing.Size(630, 60);
			this.ResumeLayout();

		}

		#endregion
	}
}
