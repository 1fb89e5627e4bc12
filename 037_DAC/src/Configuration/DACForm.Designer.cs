namespace DAC.Configuration
{
	partial class DACForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DACForm));
			this.advUIElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
			this.dacPanel1 = new DAC.Configuration.DACPanel();
			this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
			this.btnCancel = new AccessLvl.AdvUIButton();
			this.btnSave = new AccessLvl.AdvUIButton();
			this.advUIElementPanelControl1.SuspendElementLayout();
			this.dacPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// advUIElementPanelControl1
			// 
			this.advUIElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
			this.advUIElementPanelControl1.Children.Add(this.dacPanel1);
			this.advUIElementPanelControl1.Children.Add(this.uiUniformGrid1);
			this.advUIElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
			this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// dacPanel1
			// 
			this.dacPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
			this.dacPanel1.Name = "dacPanel1";
			this.dacPanel1.TabIndex = 2;
			// 
			// uiUniformGrid1
			// 
			this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiUniformGrid1.Children.Add(this.btnCancel);
			this.uiUniformGrid1.Children.Add(this.btnSave);
			this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 60);
			this.uiUniformGrid1.Name = "uiUniformGrid1";
			this.uiUniformGrid1.Rows = 1;
			this.uiUniformGrid1.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.SmartImage")));
			this.btnCancel.Text = "Close";
			this.btnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
			this.btnSave.Name = "btnSave";
			this.btnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnSave.SmartImage")));
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnSave_Click);
			// 
			// DACForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.advUIElementPanelControl1);
			this.ForeColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DACForm";
			this.Text = "DACForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.advUIElementPanelControl1.ResumeElementLayout(false);
			this.dacPanel1.ResumeLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private AdvUIControls.AdvUIElementPanelControl advUIElementPanelControl1;
		private DACPanel dacPanel1;
		private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
		private AccessLvl.AdvUIButton btnCancel;
		private AccessLvl.AdvUIButton btnSave;
	}
}
