/*
 * Shows and edits a station's I/O setup: which outputs drive the single-point, green and red
 * lights, which inputs mark entry and exit with their contact type and message, a minimum weight
 * and an invert flag. LoadSettings copies stored values from LocalSettings into the child
 * controls, and SaveSettings writes them back under the same keys. Both use KeyName as the section
 * for every read and write, so it must be set before either is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SeltaTro.Utility;

namespace SeltaTro.Controls
{
	/// <summary>
	/// Summary description for IOControl.
	/// </summary>
	public class IOControl : UserControl
	{
		/// <summary>
		/// Section name given as the first argument to every LocalSettings call in this class.
		/// </summary>
		string _KeyName;
		public string KeyName{get{return _KeyName;}set{_KeyName=value;}}
		
		private Label3D label3D4;

		private Label3D label3D1;
		private Label3D label3D2;
		private System.Windows.Forms.ComboBox comboBoxEntry;
		private Label3D label3D3;
		private Label3D label3D6;
		private System.Windows.Forms.ComboBox comboBoxExit;
		private EditBox editBoxEntryMessage;
		private Label3D label3D7;
		private EditBox editBoxExitMessage;
		private Label3D label3D8;
		private IOComboBox ioComboBoxSinglePoint;
		private IOComboBox ioComboBoxeEntry;
		private IOComboBox ioComboBoxExit;
		private IOComboBox ioComboBoxGreenLight;
		private Label3D label3D5;
		private IOComboBox ioComboBoxRedLight;
		private Label3D label3D9;
		private EditBox editBoxWeightThreshold;
		private Label3D label3D10;
		private System.Windows.Forms.CheckBox cbInvert;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public IOControl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Keys not yet stored fall back to defaults: empty IO selections and messages, 500 for
		/// MinWeight, contact index 0 and invert off.
		/// </summary>
		public void LoadSettings()
		{
			this.ioComboBoxSinglePoint.Value=LocalSettings.ReadString(KeyName,"LightOutput",String.Empty);
			this.ioComboBoxGreenLight.Value=LocalSettings.ReadString(KeyName,"GreenOutput",String.Empty);
			this.ioComboBoxRedLight.Value=LocalSettings.ReadString(KeyName,"RedOutput",String.Empty);
			// The weight is stored as an integer but edited as text, and SaveSettings parses it
			// back.
			this.editBoxWeightThreshold.Text=LocalSettings.ReadInt(KeyName,"MinWeight",500).ToString();
				
			this.ioComboBoxeEntry.Value=LocalSettings.ReadString(KeyName,"EntryIO",String.Empty);
			this.editBoxEntryMessage.Text=LocalSettings.ReadString(KeyName,"EntryMessage",String.Empty);
			this.ioComboBoxExit.Value=LocalSettings.ReadString(KeyName,"ExitIO",String.Empty);
			this.editBoxExitMessage.Text=LocalSettings.ReadString(KeyName,"ExitMessage",String.Empty);
			
			// The stored number is used directly as SelectedIndex, where 0 is "NORMALLY OPEN" and
			// 1 is "NORMALLY CLOSED". A ComboBox throws for an index below -1 or at or past its
			// item count.
			this.comboBoxEntry.SelectedIndex=LocalSettings.ReadInt(KeyName,"EntryContact",0);
			this.comboBoxExit.SelectedIndex=LocalSettings.ReadInt(KeyName,"ExitContact",0);
			cbInvert.Checked = LocalSettings.ReadBool(KeyName,"InvertLights",false);
		}
		

		/// <summary>
		/// Writes the same keys LoadSettings reads, so saving and then loading returns the controls
		/// to the same state.
		/// </summary>
		public void SaveSettings()
		{
			LocalSettings.WriteString(KeyName,"LightOutput",ioComboBoxSinglePoint.Value);
			LocalSettings.WriteString(KeyName,"GreenOutput",ioComboBoxGreenLight.Value);
			LocalSettings.WriteString(KeyName,"RedOutput",ioComboBoxRedLight.Value);
			
			LocalSettings.WriteString(KeyName,"EntryIO",ioComboBoxeEntry.Value);
			LocalSettings.WriteString(KeyName,"EntryMessage",editBoxEntryMessage.Text);
			LocalSettings.WriteString(KeyName,"ExitIO",ioComboBoxExit.Value);			
			LocalSettings.WriteString(KeyName,"ExitMessage",editBoxExitMessage.Text);
			
			// SelectedIndex is -1 when no item is selected, and that -1 is stored as it stands.
			LocalSettings.WriteInt(KeyName,"EntryContact",comboBoxEntry.SelectedIndex);
			LocalSettings.WriteInt(KeyName,"ExitContact",comboBoxExit.SelectedIndex);

			// Empty or non-integer text keeps the stored MinWeight.
			int minWeight;
			if (int.TryParse(editBoxWeightThreshold.Text, out minWeight))
				LocalSettings.WriteInt(KeyName,"MinWeight",minWeight);
			
			LocalSettings.WriteBool(KeyName,"InvertLights",cbInvert.Checked);
		}

	

			

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.comboBoxEntry = new System.Windows.Forms.ComboBox();
			this.comboBoxExit = new System.Windows.Forms.ComboBox();
			this.label3D10 = new Label3D();
			this.editBoxWeightThreshold = new EditBox();
			this.label3D9 = new Label3D();
			this.label3D5 = new Label3D();
			this.editBoxExitMessage = new EditBox();
			this.label3D8 = new Label3D();
			this.editBoxEntryMessage = new EditBox();
			this.label3D7 = new Label3D();
			this.label3D6 = new Label3D();
			this.label3D3 = new Label3D();
			this.label3D1 = new Label3D();
			this.label3D2 = new Label3D();
			this.label3D4 = new Label3D();
			this.ioComboBoxRedLight = new SeltaTro.Controls.IOComboBox();
			this.ioComboBoxGreenLight = new SeltaTro.Controls.IOComboBox();
			this.ioComboBoxExit = new SeltaTro.Controls.IOComboBox();
			this.ioComboBoxeEntry = new SeltaTro.Controls.IOComboBox();
			this.ioComboBoxSinglePoint = new SeltaTro.Controls.IOComboBox();
			this.cbInvert = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// comboBoxEntry
			// 
			this.comboBoxEntry.Items.Add("NORMALLY OPEN");
			this.comboBoxEntry.Items.Add("NORMALLY CLOSED");
			this.comboBoxEntry.Location = new System.Drawing.Point(101, 149);
			this.comboBoxEntry.Name = "comboBoxEntry";
			this.comboBoxEntry.Size = new System.Drawing.Size(200, 27);
			this.comboBoxEntry.TabIndex = 22;
			
			// 
			// comboBoxExit
			// 
			this.comboBoxExit.Items.Add("NORMALLY OPEN");
			this.comboBoxExit.Items.Add("NORMALLY CLOSED");
			this.comboBoxExit.Location = new System.Drawing.Point(101, 225);
			this.comboBoxExit.Name = "comboBoxExit";
			this.comboBoxExit.Size = new System.Drawing.Size(200, 27);
			this.comboBoxExit.TabIndex = 24;
			// 
			// label3D10
			// 
			this.label3D10.BackColor = System.Drawing.Color.Transparent;
			this.label3D10.BorderColor = System.Drawing.Color.Black;
			this.label3D10.BorderWidth = 0;
			this.label3D10.ForeColor = System.Drawing.Color.Black;
			this.label3D10.HighlightColor = System.Drawing.Color.White;
			this.label3D10.Location = new System.Drawing.Point(438, 3);
			this.label3D10.Name = "label3D10";
			this.label3D10.Offset = 1;
			this.label3D10.Rotation = 0;
			this.label3D10.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D10.Size = new System.Drawing.Size(262, 30);
			this.label3D10.TabIndex = 38;
			this.label3D10.Text = "WEIGHT THRESHOLD";
			this.label3D10.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D10.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// editBoxWeightThreshold
			// 
			this.editBoxWeightThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxWeightThreshold.BorderColor = System.Drawing.Color.Black;
			this.editBoxWeightThreshold.BorderWidth = 2;
			this.editBoxWeightThreshold.Caption = null;
			this.editBoxWeightThreshold.CursorStyle = SeltaTro.CursorStyle.None;
			this.editBoxWeightThreshold.DataType = SeltaTro.EditValueType.Integer;
			this.editBoxWeightThreshold.Keyboard = SeltaTro.Controls.KeypoardType.Numeric;
			this.editBoxWeightThreshold.Location = new System.Drawing.Point(438, 39);
			this.editBoxWeightThreshold.Name = "editBoxWeightThreshold";
			this.editBoxWeightThreshold.PasswordChar = '\0';
			this.editBoxWeightThreshold.SelectionLength = 0;
			this.editBoxWeightThreshold.SelectionStart = 0;
			this.editBoxWeightThreshold.Size = new System.Drawing.Size(220, 34);
			this.editBoxWeightThreshold.TabIndex = 37;
			// 
			// label3D9
			// 
			this.label3D9.BackColor = System.Drawing.Color.Transparent;
			this.label3D9.BorderColor = System.Drawing.Color.Black;
			this.label3D9.BorderWidth = 0;
			this.label3D9.ForeColor = System.Drawing.Color.Black;
			this.label3D9.HighlightColor = System.Drawing.Color.White;
			this.label3D9.Location = new System.Drawing.Point(329, 3);
			this.label3D9.Name = "label3D9";
			this.label3D9.Offset = 1;
			this.label3D9.Rotation = 0;
			this.label3D9.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D9.Size = new System.Drawing.Size(103, 30);
			this.label3D9.TabIndex = 35;
			this.label3D9.Text = "RED LIGHT";
			this.label3D9.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D9.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D5
			// 
			this.label3D5.BackColor = System.Drawing.Color.Transparent;
			this.label3D5.BorderColor = System.Drawing.Color.Black;
			this.label3D5.BorderWidth = 0;
			this.label3D5.ForeColor = System.Drawing.Color.Black;
			this.label3D5.HighlightColor = System.Drawing.Color.White;
			this.label3D5.Location = new System.Drawing.Point(220, 3);
			this.label3D5.Name = "label3D5";
			this.label3D5.Offset = 1;
			this.label3D5.Rotation = 0;
			this.label3D5.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D5.Size = new System.Drawing.Size(103, 30);
			this.label3D5.TabIndex = 33;
			this.label3D5.Text = "GREEN LIGHT";
			this.label3D5.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D5.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// editBoxExitMessage
			// 
			this.editBoxExitMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxExitMessage.BorderColor = System.Drawing.Color.Black;
			this.editBoxExitMessage.BorderWidth = 2;
			this.editBoxExitMessage.Caption = null;
			this.editBoxExitMessage.CursorStyle = SeltaTro.CursorStyle.None;
			this.editBoxExitMessage.DataType = SeltaTro.EditValueType.String;
			this.editBoxExitMessage.Keyboard = SeltaTro.Controls.KeypoardType.Alpha;
			this.editBoxExitMessage.Location = new System.Drawing.Point(312, 224);
			this.editBoxExitMessage.Name = "editBoxExitMessage";
			this.editBoxExitMessage.PasswordChar = '\0';
			this.editBoxExitMessage.SelectionLength = 0;
			this.editBoxExitMessage.SelectionStart = 0;
			this.editBoxExitMessage.Size = new System.Drawing.Size(346, 34);
			this.editBoxExitMessage.TabIndex = 29;
			// 
			// label3D8
			// 
			this.label3D8.BackColor = System.Drawing.Color.Transparent;
			this.label3D8.BorderColor = System.Drawing.Color.Black;
			this.label3D8.BorderWidth = 0;
			this.label3D8.ForeColor = System.Drawing.Color.Black;
			this.label3D8.HighlightColor = System.Drawing.Color.White;
			this.label3D8.Location = new System.Drawing.Point(312, 189);
			this.label3D8.Name = "label3D8";
			this.label3D8.Offset = 1;
			this.label3D8.Rotation = 0;
			this.label3D8.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D8.Size = new System.Drawing.Size(92, 30);
			this.label3D8.TabIndex = 28;
			this.label3D8.Text = "MESSAGE";
			this.label3D8.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D8.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// editBoxEntryMessage
			// 
			this.editBoxEntryMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxEntryMessage.BorderColor = System.Drawing.Color.Black;
			this.editBoxEntryMessage.BorderWidth = 2;
			this.editBoxEntryMessage.Caption = null;
			this.editBoxEntryMessage.CursorStyle = SeltaTro.CursorStyle.None;
			this.editBoxEntryMessage.DataType = SeltaTro.EditValueType.String;
			this.editBoxEntryMessage.Keyboard = SeltaTro.Controls.KeypoardType.Alpha;
			this.editBoxEntryMessage.Location = new System.Drawing.Point(312, 149);
			this.editBoxEntryMessage.Name = "editBoxEntryMessage";
			this.editBoxEntryMessage.PasswordChar = '\0';
			this.editBoxEntryMessage.SelectionLength = 0;
			this.editBoxEntryMessage.SelectionStart = 0;
			this.editBoxEntryMessage.Size = new System.Drawing.Size(346, 34);
			this.editBoxEntryMessage.TabIndex = 27;
			// 
			// label3D7
			// 
			this.label3D7.BackColor = System.Drawing.Color.Transparent;
			this.label3D7.BorderColor = System.Drawing.Color.Black;
			this.label3D7.BorderWidth = 0;
			this.label3D7.ForeColor = System.Drawing.Color.Black;
			this.label3D7.HighlightColor = System.Drawing.Color.White;
			this.label3D7.Location = new System.Drawing.Point(312, 114);
			this.label3D7.Name = "label3D7";
			this.label3D7.Offset = 1;
			this.label3D7.Rotation = 0;
			this.label3D7.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D7.Size = new System.Drawing.Size(92, 30);
			this.label3D7.TabIndex = 26;
			this.label3D7.Text = "MESSAGE";
			this.label3D7.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D7.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D6
			// 
			this.label3D6.BackColor = System.Drawing.Color.Transparent;
			this.label3D6.BorderColor = System.Drawing.Color.Black;
			this.label3D6.BorderWidth = 0;
			this.label3D6.ForeColor = System.Drawing.Color.Black;
			this.label3D6.HighlightColor = System.Drawing.Color.White;
			this.label3D6.Location = new System.Drawing.Point(101, 189);
			this.label3D6.Name = "label3D6";
			this.label3D6.Offset = 1;
			this.label3D6.Rotation = 0;
			this.label3D6.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D6.Size = new System.Drawing.Size(144, 30);
			this.label3D6.TabIndex = 25;
			this.label3D6.Text = "CONTACT";
			this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D3
			// 
			this.label3D3.BackColor = System.Drawing.Color.Transparent;
			this.label3D3.BorderColor = System.Drawing.Color.Black;
			this.label3D3.BorderWidth = 0;
			this.label3D3.ForeColor = System.Drawing.Color.Black;
			this.label3D3.HighlightColor = System.Drawing.Color.White;
			this.label3D3.Location = new System.Drawing.Point(101, 113);
			this.label3D3.Name = "label3D3";
			this.label3D3.Offset = 1;
			this.label3D3.Rotation = 0;
			this.label3D3.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D3.Size = new System.Drawing.Size(144, 30);
			this.label3D3.TabIndex = 23;
			this.label3D3.Text = "CONTACT";
			this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.Transparent;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 0;
			this.label3D1.ForeColor = System.Drawing.Color.Black;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(3, 189);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 1;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D1.Size = new System.Drawing.Size(92, 30);
			this.label3D1.TabIndex = 20;
			this.label3D1.Text = "EXIT";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.Transparent;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.ForeColor = System.Drawing.Color.Black;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(3, 114);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 1;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D2.Size = new System.Drawing.Size(92, 30);
			this.label3D2.TabIndex = 18;
			this.label3D2.Text = "ENTRY";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D4
			// 
			this.label3D4.BackColor = System.Drawing.Color.Transparent;
			this.label3D4.BorderColor = System.Drawing.Color.Black;
			this.label3D4.BorderWidth = 0;
			this.label3D4.ForeColor = System.Drawing.Color.Black;
			this.label3D4.HighlightColor = System.Drawing.Color.White;
			this.label3D4.Location = new System.Drawing.Point(3, 3);
			this.label3D4.Name = "label3D4";
			this.label3D4.Offset = 1;
			this.label3D4.Rotation = 0;
			this.label3D4.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D4.Size = new System.Drawing.Size(211, 30);
			this.label3D4.TabIndex = 14;
			this.label3D4.Text = "SINGLE POINT TRAFFIC LIGHT";
			this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// ioComboBoxRedLight
			// 
			this.ioComboBoxRedLight.Items.Add("Disabled");
			this.ioComboBoxRedLight.Location = new System.Drawing.Point(329, 39);
			this.ioComboBoxRedLight.Mode = SeltaTro.Controls.IOComboBox.IOType.Output;
			this.ioComboBoxRedLight.Name = "ioComboBoxRedLight";
			this.ioComboBoxRedLight.Size = new System.Drawing.Size(103, 27);
			this.ioComboBoxRedLight.TabIndex = 36;
			this.ioComboBoxRedLight.Value = "";
			// 
			// ioComboBoxGreenLight
			// 
			this.ioComboBoxGreenLight.Items.Add("Disabled");
			this.ioComboBoxGreenLight.Location = new System.Drawing.Point(220, 39);
			this.ioComboBoxGreenLight.Mode = SeltaTro.Controls.IOComboBox.IOType.Output;
			this.ioComboBoxGreenLight.Name = "ioComboBoxGreenLight";
			this.ioComboBoxGreenLight.Size = new System.Drawing.Size(103, 27);
			this.ioComboBoxGreenLight.TabIndex = 34;
			this.ioComboBoxGreenLight.Value = "";
			// 
			// ioComboBoxExit
			// 
			this.ioComboBoxExit.Items.Add("Disabled");
			this.ioComboBoxExit.Location = new System.Drawing.Point(3, 225);
			this.ioComboBoxExit.Mode = SeltaTro.Controls.IOComboBox.IOType.Input;
			this.ioComboBoxExit.Name = "ioComboBoxExit";
			this.ioComboBoxExit.Size = new System.Drawing.Size(92, 27);
			this.ioComboBoxExit.TabIndex = 32;
			this.ioComboBoxExit.Value = "";
			// 
			// ioComboBoxeEntry
			// 
			this.ioComboBoxeEntry.Items.Add("Disabled");
			this.ioComboBoxeEntry.Location = new System.Drawing.Point(3, 149);
			this.ioComboBoxeEntry.Mode = SeltaTro.Controls.IOComboBox.IOType.Input;
			this.ioComboBoxeEntry.Name = "ioComboBoxeEntry";
			this.ioComboBoxeEntry.Size = new System.Drawing.Size(92, 27);
			this.ioComboBoxeEntry.TabIndex = 31;
			this.ioComboBoxeEntry.Value = "";
			// 
			// ioComboBoxSinglePoint
			// 
			this.ioComboBoxSinglePoint.Items.Add("Disabled");
			this.ioComboBoxSinglePoint.Location = new System.Drawing.Point(3, 39);
			this.ioComboBoxSinglePoint.Mode = SeltaTro.Controls.IOComboBox.IOType.Output;
			this.ioComboBoxSinglePoint.Name = "ioComboBoxSinglePoint";
			this.ioComboBoxSinglePoint.Size = new System.Drawing.Size(211, 27);
			this.ioComboBoxSinglePoint.TabIndex = 30;
			this.ioComboBoxSinglePoint.Value = "";
			// 
			// cbInvert
			// 
			this.cbInvert.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			this.cbInvert.Location = new System.Drawing.Point(3, 85);
			this.cbInvert.Name = "cbInvert";
			this.cbInvert.Size = new System.Drawing.Size(204, 20);
			this.cbInvert.TabIndex = 39;
			this.cbInvert.Text = "Invert Output";
			// 
			// IOControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.label3D10);
			this.Controls.Add(this.editBoxWeightThreshold);
			this.Controls.Add(this.ioComboBoxRedLight);
			this.Controls.Add(this.label3D9);
			this.Controls.Add(this.ioComboBoxGreenLight);
			this.Controls.Add(this.label3D5);
			this.Controls.Add(this.ioComboBoxExit);
			this.Controls.Add(this.ioComboBoxeEntry);
			this.Controls.Add(this.ioComboBoxSinglePoint);
			this.Controls.Add(this.editBoxExitMessage);
			this.Controls.Add(this.label3D8);
			this.Controls.Add(this.editBoxEntryMessage);
			this.Controls.Add(this.label3D7);
			this.Controls.Add(this.label3D6);
			this.Controls.Add(this.comboBoxExit);
			this.Controls.Add(this.label3D3);
			this.Controls.Add(this.comboBoxEntry);
			this.Controls.Add(this.label3D1);
			this.Controls.Add(this.label3D2);
			this.Controls.Add(this.label3D4);
			this.Controls.Add(this.cbInvert);
			this.Name = "IOControl";
			this.Size = new System.Drawing.Size(713, 481);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
