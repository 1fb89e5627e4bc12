/*
 * A technician-level admin panel in the "Scales" group. It lets the user pick which input drives
 * the remote Tare and Zero commands. When shown, it loads both choices from the "Remote" section
 * of local settings, using an empty string when a key is absent. On save, it writes both choices
 * back to the same keys.
 */
using System.Windows.Forms;
using SeltaTro.Data;
using SeltaTro.Garvevo;
using SeltaTro.Utility;
using SeltaTro.Controls;
using SeltaTro.Forms;

namespace SeltaTro.Controls
{
	public class ucRemoteCommands : AdminPanel
	{
		private System.Windows.Forms.Panel gradientPanel1;
		private Label3D label3D1;
		private IOComboBox TareCombo;
		private IOComboBox ZeroCombo;
		private Label3D label3D2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ucRemoteCommands()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void ucRemoteCommands_OnShown()
		{
			TareCombo.Value = LocalSettings.ReadString("Remote", "Tare", string.Empty);
			ZeroCombo.Value = LocalSettings.ReadString("Remote", "Zero", string.Empty);
		}

		private void ucRemoteCommands_OnSave()
		{
			LocalSettings.WriteString("Remote", "Tare", TareCombo.Value);
			LocalSettings.WriteString("Remote", "Zero", ZeroCombo.Value);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRemoteCommands));
			this.gradientPanel1 = new System.Windows.Forms.Panel();
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.label3D2 = new SeltaTro.Controls.Label3D();
			this.TareCombo = new SeltaTro.Controls.IOComboBox();
			this.ZeroCombo = new SeltaTro.Controls.IOComboBox();
			this.gradientPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.Controls.Add(this.label3D2);
			this.gradientPanel1.Controls.Add(this.label3D1);
			this.gradientPanel1.Controls.Add(this.TareCombo);
			this.gradientPanel1.Controls.Add(this.ZeroCombo);
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(414, 270);
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.Transparent;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 0;
			this.label3D1.ForeColor = System.Drawing.Color.White;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(3, 12);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 1;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D1.Size = new System.Drawing.Size(207, 30);
			this.label3D1.TabIndex = 2;
			this.label3D1.Text = "Zero";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.Transparent;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.ForeColor = System.Drawing.Color.White;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(3, 124);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 1;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D2.Size = new System.Drawing.Size(207, 30);
			this.label3D2.TabIndex = 3;
			this.label3D2.Text = "Tare";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// TareCombo
			// 
			this.TareCombo.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
			this.TareCombo.Items.Add("Disabled");
			this.TareCombo.Location = new System.Drawing.Point(3, 160);
			this.TareCombo.Mode = SeltaTro.Controls.IOComboBox.IOType.Input;
			this.TareCombo.Name = "TareCombo";
			this.TareCombo.Size = new System.Drawing.Size(207, 55);
			this.TareCombo.TabIndex = 1;
			this.TareCombo.Value = "";
			// 
			// ZeroCombo
			// 
			this.ZeroCombo.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
			this.ZeroCombo.Items.Add("Disabled");
			this.ZeroCombo.Location = new System.Drawing.Point(3, 48);
			this.ZeroCombo.Mode = SeltaTro.Controls.IOComboBox.IOType.Input;
			this.ZeroCombo.Name = "ZeroCombo";
			this.ZeroCombo.Size = new System.Drawing.Size(207, 55);
			this.ZeroCombo.TabIndex = 0;
			this.ZeroCombo.Value = "";
			// 
			// ucRemoteCommands
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Caption = "Remote Inputs";
			this.Controls.Add(this.gradientPanel1);
			this.GroupName = "Scales";
			this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
			this.Mode = SeltaTro.AdminGroup.Technician;
			this.Name = "ucRemoteCommands";
			this.Size = new System.Drawing.Size(414, 270);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucRemoteCommands_OnShown);
			this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucRemoteCommands_OnSave);
			this.gradientPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
