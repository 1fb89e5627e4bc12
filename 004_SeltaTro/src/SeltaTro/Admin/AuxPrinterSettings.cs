/*
 * Admin panel for the auxiliary printer: when shown, it reads the model and port settings from the
 * "AuxPrinter" local settings section, and on save it writes them back under the same keys. The
 * show handler also fills Models, the driver-name list the model button's click handler picks
 * from. Errors while loading or saving are shown in an error dialog and not rethrown.
 */
namespace SeltaTro.Admin
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// Settings panel for the auxiliary printer.
	/// </summary>
	public class AuxPrinterSettings : SeltaTro.Controls.AdminPanel
	{ 
		SeltaTro.Controls.Label3D label3D1;
		System.Windows.Forms.Button btnModel;
		PortSettings portSettings1;
		/// <summary>
		/// Driver names, reloaded each time the panel is shown; btnModel_Click indexes into this
		/// array.
		/// </summary>
		string[] Models;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnModel = new System.Windows.Forms.Button();
            this.portSettings1 = new SeltaTro.Admin.PortSettings();
            this.SuspendLayout();
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 3);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(67, 30);
            this.label3D1.TabIndex = 20;
            this.label3D1.Text = "Model";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnModel
            // 
            this.btnModel.BackColor = System.Drawing.Color.Silver;
            this.btnModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnModel.Location = new System.Drawing.Point(3, 39);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(183, 42);
            this.btnModel.TabIndex = 19;
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // portSettings1
            // 
            this.portSettings1.BackColor = System.Drawing.Color.Gainsboro;
            this.portSettings1.Baud = 0;
            this.portSettings1.DataBits = 0;
            this.portSettings1.Host = "";
            this.portSettings1.Location = new System.Drawing.Point(0, 87);
            this.portSettings1.Mode = 0;
            this.portSettings1.Name = "portSettings1";
            this.portSettings1.Parity = 0;
            this.portSettings1.Port = 0;
            this.portSettings1.Size = new System.Drawing.Size(394, 175);
            this.portSettings1.TabIndex = 21;
            // 
            // PrinterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.portSettings1);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnModel);
            this.Name = "PrinterSettings";
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterSettings_OnSave);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterSettings_OnShown);
            this.ResumeLayout(false);

		}

		public AuxPrinterSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds a table that pairs each option with its zero-based position, so the gallery's
		/// returned value is an index into Options; e.g. options {"A","B"} with "B" chosen gives 1.
		/// </summary>
		int PickIt(string Caption, string[] Options)
		{
			using (DataTable d = new DataTable("Options"))
			{
				d.Columns.Add("Caption", typeof(String));
				d.Columns.Add("Value", typeof(Int32));

				int index = 0;
				foreach (string option in Options)
					d.Rows.Add(new object[] { option, index++ });

				return (int)Template.Forms.frmDialog.Instance.ShowGallery(d, Caption, "Caption", "Value");
			}
		}

		private void PrinterSettings_OnShown()
		{
			try
			{
				Models = Serial.Printer.GetDriverNames();

				// The chosen model is held only as the button's text, which the save handler
				// writes back as-is.
				btnModel.Text = Utility.LocalSettings.ReadString("AuxPrinter", "Model", "VKP80II");
				portSettings1.Mode = Utility.LocalSettings.ReadInt("AuxPrinter", "Mode", 0);
				portSettings1.Port = Utility.LocalSettings.ReadInt("AuxPrinter", "Port", 0);
				portSettings1.Baud = Utility.LocalSettings.ReadInt("AuxPrinter", "Baud", 0x8);
				portSettings1.Parity = Utility.LocalSettings.ReadInt("AuxPrinter", "Parity", 0);
				portSettings1.DataBits = Utility.LocalSettings.ReadInt("AuxPrinter", "Bits", 0);
				portSettings1.Host = Utility.LocalSettings.ReadString("AuxPrinter", "Host", string.Empty);
			}
			catch(Exception ex)
			{
				Forms.ErrorDialog.ShowException(ex);
			}
		}

		private void PrinterSettings_OnSave()
		{
			try
			{
				Utility.LocalSettings.WriteString("AuxPrinter", "Model", btnModel.Text);				
				Utility.LocalSettings.WriteInt("AuxPrinter", "Mode", portSettings1.Mode);
				Utility.LocalSettings.WriteInt("AuxPrinter", "Port", portSettings1.Port);
				Utility.LocalSettings.WriteInt("AuxPrinter", "Baud", portSettings1.Baud);
				Utility.LocalSettings.WriteInt("AuxPrinter", "Parity", portSettings1.Parity);
				Utility.LocalSettings.WriteInt("AuxPrinter", "Bits", portSettings1.DataBits);
				Utility.LocalSettings.WriteString("AuxPrinter", "Host", portSettings1.Host);
			}
			catch(Exception ex)
			{
				Forms.ErrorDialog.ShowException(ex);
			}
		}

		private void btnModel_Click(object sender, System.EventArgs e)
		{
			int ptr = PickIt("Printer Model", Models);
			// Turns the picked index back into the driver name shown on the button.
			btnModel.Text = Models[ptr];
		}
	}
}
