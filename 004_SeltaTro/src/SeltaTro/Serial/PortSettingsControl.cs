/*
 * A user control for editing one connection's settings: mode (COM, TCP or SERVER), host name or IP
 * address, port, baud rate, parity and data bits. LoadSettings fills the fields from LocalSettings
 * and SaveSettings writes them back, both under the section named by KeyName, so KeyName should be
 * set before either call. The constructor builds the child controls through InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SeltaTro.Utility;
using SeltaTro.Controls;

namespace SeltaTro.Serial
{
	public class PortSettingsControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox comboBox1;
		private SeltaTro.Controls.Label3D label3D1;
		private SeltaTro.Controls.Label3D label3D2;
		private SeltaTro.Controls.EditBox editBox1;
		private SeltaTro.Controls.EditBox editBox2;
		private SeltaTro.Controls.Label3D label3D3;
		private SeltaTro.Controls.Label3D label3D4;
		private System.Windows.Forms.ComboBox comboBox2;
		private SeltaTro.Controls.Label3D label3D5;
		private System.Windows.Forms.ComboBox comboBox3;
		private SeltaTro.Controls.Label3D label3D6;
		private System.Windows.Forms.ComboBox comboBox4;
		/// <summary>
		/// Section name given to every LocalSettings read and write; null until assigned.
		/// </summary>
		private string keyName;
		public string KeyName
		{
			get { return this.keyName; }
			set { this.keyName = value; }
		}
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public PortSettingsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Sets each field's Text from key KeyName, passing the third argument as the fallback, for
		/// example "9600" for BaudRate. The combo boxes keep the default editable style, so a
		/// stored value outside their item lists still shows.
		/// </summary>
		public void LoadSettings()
		{
			this.comboBox1.Text = LocalSettings.ReadString(this.KeyName, "Mode", "COM");
			this.editBox1.Text = LocalSettings.ReadString(this.KeyName, "IPAddress", string.Empty);
			this.editBox2.Text = LocalSettings.ReadString(this.KeyName, "Port", "0");
			this.comboBox2.Text = LocalSettings.ReadString(this.KeyName, "BaudRate", "9600");
			this.comboBox3.Text = LocalSettings.ReadString(this.KeyName, "Parity", "none");
			this.comboBox4.Text = LocalSettings.ReadString(this.KeyName, "DataWidth", "db8");
		}

		/// <summary>
		/// Stores the same six keys LoadSettings reads, so renaming a key in one method requires
		/// renaming it in the other.
		/// </summary>
		public void SaveSettings()
		{
			LocalSettings.WriteString(this.KeyName, "Mode", this.comboBox1.Text);
			LocalSettings.WriteString(this.KeyName, "IPAddress", this.editBox1.Text);
			LocalSettings.WriteString(this.KeyName, "Port", this.editBox2.Text);
			LocalSettings.WriteString(this.KeyName, "BaudRate", this.comboBox2.Text);
			LocalSettings.WriteString(this.KeyName, "Parity", this.comboBox3.Text);
			LocalSettings.WriteString(this.KeyName, "DataWidth", this.comboBox4.Text);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.label3D6 = new SeltaTro.Controls.Label3D();
			this.label3D5 = new SeltaTro.Controls.Label3D();
			this.label3D4 = new SeltaTro.Controls.Label3D();
			this.editBox2 = new SeltaTro.Controls.EditBox();
			this.label3D3 = new SeltaTro.Controls.Label3D();
			this.editBox1 = new SeltaTro.Controls.EditBox();
			this.label3D2 = new SeltaTro.Controls.Label3D();
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.comboBox1.Items.Add("COM");
			this.comboBox1.Items.Add("TCP");
			this.comboBox1.Items.Add("SERVER");
			this.comboBox1.Location = new System.Drawing.Point(3, 36);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(100, 22);
			this.comboBox1.TabIndex = 0;
			// 
			// comboBox2
			// 
			this.comboBox2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.comboBox2.Items.Add("300");
			this.comboBox2.Items.Add("600");
			this.comboBox2.Items.Add("1200");
			this.comboBox2.Items.Add("2400");
			this.comboBox2.Items.Add("4800");
			this.comboBox2.Items.Add("9600");
			this.comboBox2.Items.Add("19200");
			this.comboBox2.Items.Add("38400");
			this.comboBox2.Items.Add("57600");
			this.comboBox2.Items.Add("115200");
			this.comboBox2.Location = new System.Drawing.Point(3, 185);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(100, 22);
			this.comboBox2.TabIndex = 6;
			// 
			// comboBox3
			// 
			this.comboBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.comboBox3.Items.Add("none");
			this.comboBox3.Items.Add("odd");
			this.comboBox3.Items.Add("even");
			this.comboBox3.Items.Add("mark");
			this.comboBox3.Items.Add("space");
			this.comboBox3.Location = new System.Drawing.Point(109, 185);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(208, 22);
			this.comboBox3.TabIndex = 8;
			// 
			// comboBox4
			// 
			this.comboBox4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.comboBox4.Items.Add("db8");
			this.comboBox4.Items.Add("db7");
			this.comboBox4.Location = new System.Drawing.Point(3, 250);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(100, 22);
			this.comboBox4.TabIndex = 10;
			// 
			// label3D6
			// 
			this.label3D6.BackColor = System.Drawing.Color.Transparent;
			this.label3D6.BorderColor = System.Drawing.Color.Black;
			this.label3D6.BorderWidth = 0;
			this.label3D6.ForeColor = System.Drawing.Color.Black;
			this.label3D6.HighlightColor = System.Drawing.Color.White;
			this.label3D6.Location = new System.Drawing.Point(3, 217);
			this.label3D6.Name = "label3D6";
			this.label3D6.Offset = 1;
			this.label3D6.Rotation = 0;
			this.label3D6.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D6.Size = new System.Drawing.Size(100, 30);
			this.label3D6.TabIndex = 11;
			this.label3D6.Text = "DATA BITS";
			this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D5
			// 
			this.label3D5.BackColor = System.Drawing.Color.Transparent;
			this.label3D5.BorderColor = System.Drawing.Color.Black;
			this.label3D5.BorderWidth = 0;
			this.label3D5.ForeColor = System.Drawing.Color.Black;
			this.label3D5.HighlightColor = System.Drawing.Color.White;
			this.label3D5.Location = new System.Drawing.Point(109, 152);
			this.label3D5.Name = "label3D5";
			this.label3D5.Offset = 1;
			this.label3D5.Rotation = 0;
			this.label3D5.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D5.Size = new System.Drawing.Size(100, 30);
			this.label3D5.TabIndex = 9;
			this.label3D5.Text = "PARITY";
			this.label3D5.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D5.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D4
			// 
			this.label3D4.BackColor = System.Drawing.Color.Transparent;
			this.label3D4.BorderColor = System.Drawing.Color.Black;
			this.label3D4.BorderWidth = 0;
			this.label3D4.ForeColor = System.Drawing.Color.Black;
			this.label3D4.HighlightColor = System.Drawing.Color.White;
			this.label3D4.Location = new System.Drawing.Point(3, 152);
			this.label3D4.Name = "label3D4";
			this.label3D4.Offset = 1;
			this.label3D4.Rotation = 0;
			this.label3D4.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D4.Size = new System.Drawing.Size(100, 30);
			this.label3D4.TabIndex = 7;
			this.label3D4.Text = "BAUD";
			this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// editBox2
			// 
			this.editBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.editBox2.BorderColor = System.Drawing.Color.Black;
			this.editBox2.BorderWidth = 2;
			this.editBox2.Caption = null;
			this.editBox2.CursorStyle = SeltaTro.CursorStyle.None;
			this.editBox2.DataType = SeltaTro.EditValueType.Integer;
			this.editBox2.Keyboard = SeltaTro.Controls.KeypoardType.Numeric;
			this.editBox2.Location = new System.Drawing.Point(109, 36);
			this.editBox2.Name = "editBox2";
			this.editBox2.PasswordChar = '\0';
			this.editBox2.SelectionLength = 0;
			this.editBox2.SelectionStart = 0;
			this.editBox2.Size = new System.Drawing.Size(208, 34);
			this.editBox2.TabIndex = 5;
			this.editBox2.Text = "0";
			// 
			// label3D3
			// 
			this.label3D3.BackColor = System.Drawing.Color.Transparent;
			this.label3D3.BorderColor = System.Drawing.Color.Black;
			this.label3D3.BorderWidth = 0;
			this.label3D3.ForeColor = System.Drawing.Color.Black;
			this.label3D3.HighlightColor = System.Drawing.Color.White;
			this.label3D3.Location = new System.Drawing.Point(109, 3);
			this.label3D3.Name = "label3D3";
			this.label3D3.Offset = 1;
			this.label3D3.Rotation = 0;
			this.label3D3.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D3.Size = new System.Drawing.Size(150, 30);
			this.label3D3.TabIndex = 4;
			this.label3D3.Text = "PORT";
			this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// editBox1
			// 
			this.editBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.editBox1.BorderColor = System.Drawing.Color.Black;
			this.editBox1.BorderWidth = 2;
			this.editBox1.Caption = null;
			this.editBox1.CursorStyle = SeltaTro.CursorStyle.None;
			this.editBox1.DataType = SeltaTro.EditValueType.String;
			this.editBox1.Keyboard = SeltaTro.Controls.KeypoardType.Alpha;
			this.editBox1.Location = new System.Drawing.Point(3, 112);
			this.editBox1.Name = "editBox1";
			this.editBox1.PasswordChar = '\0';
			this.editBox1.SelectionLength = 0;
			this.editBox1.SelectionStart = 0;
			this.editBox1.Size = new System.Drawing.Size(314, 34);
			this.editBox1.TabIndex = 3;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.Transparent;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.ForeColor = System.Drawing.Color.Black;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(3, 76);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 1;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D2.Size = new System.Drawing.Size(235, 30);
			this.label3D2.TabIndex = 2;
			this.label3D2.Text = "HOST NAME / IP ADDRESS";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.Transparent;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 0;
			this.label3D1.ForeColor = System.Drawing.Color.Black;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(3, 3);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 1;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D1.Size = new System.Drawing.Size(100, 30);
			this.label3D1.TabIndex = 1;
			this.label3D1.Text = "MODE";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// PortSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.label3D6);
			this.Controls.Add(this.comboBox4);
			this.Controls.Add(this.label3D5);
			this.Controls.Add(this.comboBox3);
			this.Controls.Add(this.label3D4);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.editBox2);
			this.Controls.Add(this.label3D3);
			this.Controls.Add(this.editBox1);
			this.Controls.Add(this.label3D2);
			this.Controls.Add(this.label3D1);
			this.Controls.Add(this.comboBox1);
			this.Name = "PortSettingsControl";
			this.Size = new System.Drawing.Size(320, 313);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
