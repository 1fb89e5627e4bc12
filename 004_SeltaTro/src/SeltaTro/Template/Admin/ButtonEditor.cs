/*
 * A popup panel for editing the Index, Caption and Value fields of the DataRow in Item. When the
 * panel is shown, the three buttons take their text from the row. Clicking a button opens a
 * frmDialog prompt; a Cancel result leaves the row unchanged, and any other result writes to the
 * row and the button. Item must be set before the panel is shown, because the OnShown handler
 * reads it straight away. Option1 opens a StepManager for the row's Sequence.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
	public class ButtonEditor : PopupPanel
	{
		private SeltaTro.Controls.Label3D label3D1;
		private System.Windows.Forms.Button button1;
		private SeltaTro.Controls.Label3D label3D3;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button Option1;
		private SeltaTro.Controls.Label3D lblOption1;
		private SeltaTro.Controls.Label3D label3D2;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// The row being edited. Edits write straight into it, so the caller sees each change at
		/// once with no separate save step.
		/// </summary>
		private DataRow _item;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.button1 = new System.Windows.Forms.Button();
			this.label3D3 = new SeltaTro.Controls.Label3D();
			this.button3 = new System.Windows.Forms.Button();
			this.Option1 = new System.Windows.Forms.Button();
			this.lblOption1 = new SeltaTro.Controls.Label3D();
			this.label3D2 = new SeltaTro.Controls.Label3D();
			this.button2 = new System.Windows.Forms.Button();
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
			this.label3D1.Size = new System.Drawing.Size(101, 30);
			this.label3D1.TabIndex = 18;
			this.label3D1.Text = "Step";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Silver;
			this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.button1.Location = new System.Drawing.Point(3, 39);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(67, 42);
			this.button1.TabIndex = 17;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label3D3
			// 
			this.label3D3.BackColor = System.Drawing.Color.Transparent;
			this.label3D3.BorderColor = System.Drawing.Color.Black;
			this.label3D3.BorderWidth = 0;
			this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D3.ForeColor = System.Drawing.Color.Black;
			this.label3D3.HighlightColor = System.Drawing.Color.White;
			this.label3D3.Location = new System.Drawing.Point(74, 3);
			this.label3D3.Name = "label3D3";
			this.label3D3.Offset = 2;
			this.label3D3.Rotation = 0;
			this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D3.Size = new System.Drawing.Size(101, 30);
			this.label3D3.TabIndex = 20;
			this.label3D3.Text = "Caption";
			this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.button3.BackColor = System.Drawing.Color.Silver;
			this.button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.button3.Location = new System.Drawing.Point(74, 39);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(241, 42);
			this.button3.TabIndex = 19;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// Option1
			// 
			this.Option1.BackColor = System.Drawing.Color.Silver;
			this.Option1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.Option1.Location = new System.Drawing.Point(3, 123);
			this.Option1.Name = "Option1";
			this.Option1.Size = new System.Drawing.Size(67, 42);
			this.Option1.TabIndex = 36;
			this.Option1.Text = "Steps";
			this.Option1.Click += new System.EventHandler(this.Option1_Click);
			// 
			// lblOption1
			// 
			this.lblOption1.BackColor = System.Drawing.Color.Transparent;
			this.lblOption1.BorderColor = System.Drawing.Color.Black;
			this.lblOption1.BorderWidth = 0;
			this.lblOption1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblOption1.ForeColor = System.Drawing.Color.Black;
			this.lblOption1.HighlightColor = System.Drawing.Color.White;
			this.lblOption1.Location = new System.Drawing.Point(3, 87);
			this.lblOption1.Name = "lblOption1";
			this.lblOption1.Offset = 1;
			this.lblOption1.Rotation = 0;
			this.lblOption1.ShadowColor = System.Drawing.Color.DimGray;
			this.lblOption1.Size = new System.Drawing.Size(294, 30);
			this.lblOption1.TabIndex = 35;
			this.lblOption1.Text = "Steps";
			this.lblOption1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.lblOption1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.Transparent;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.label3D2.ForeColor = System.Drawing.Color.Black;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(74, 87);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 2;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
			this.label3D2.Size = new System.Drawing.Size(101, 30);
			this.label3D2.TabIndex = 38;
			this.label3D2.Text = "Value";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.button2.BackColor = System.Drawing.Color.Silver;
			this.button2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.button2.Location = new System.Drawing.Point(74, 123);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(241, 42);
			this.button2.TabIndex = 37;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// ButtonEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label3D2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.Option1);
			this.Controls.Add(this.lblOption1);
			this.Controls.Add(this.label3D3);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.label3D1);
			this.Controls.Add(this.button1);
			this.Name = "ButtonEditor";
			this.Size = new System.Drawing.Size(322, 353);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ButtonEditor_OnShown);
			this.ResumeLayout(false);
		}
		#endregion
		#region Properties

		//-----------------------------------------------------------------------------
		public DataRow Item
		{
			get { return _item; }
			set { _item = value; }
		}
		#endregion

		public ButtonEditor() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void button1_Click(object sender, System.EventArgs e) {
			// The numeric prompt works on a double. The cast below truncates toward zero, so an
			// entry of 3.7 is stored as 3.
			double _val = Convert.ToDouble(Item["Index"]);
			if (frmDialog.Instance.GetNumericValue("Index", ref _val) == DialogResult.Cancel) return;
			Item["Index"] = (int)_val;
			this.button1.Text = _val.ToString();
		}

		private void button3_Click(object sender, System.EventArgs e) {
			// The prompt starts from the button's current text. OnShown set that text from the
			// row, using an empty string when Caption is null.
			string strVal = this.button3.Text;
			if (frmDialog.Instance.GetStringValue("Caption", ref strVal) == DialogResult.Cancel) return;
			Item["Caption"] = strVal;
			this.button3.Text = strVal;
		}

		private void Option1_Click(object sender, System.EventArgs e) {
			using (StepManager _item = new StepManager()) {
				// The Sequence column must hold a Guid; a DBNull value makes this cast throw.
				_item.SequenceId = (Guid)Item["Sequence"];
				_item.Caption = "Steps";
				System.Diagnostics.Trace.WriteLine(_item.SequenceId.ToString());
				PopupDlg.ShowPanel(_item);
			}
		}

		private void ButtonEditor_OnShown() {
			this.button1.Text = Item["Index"].ToString();
			// A null Caption is shown as empty. Saving from the prompt then writes a string, so a
			// null never comes back from this panel.
			if (Item.IsNull("Caption")) this.button3.Text = string.Empty; else this.button3.Text = Item["Caption"].ToString();
			if (Item.IsNull("Value")) this.button2.Text = string.Empty; else this.button2.Text = Item["Value"].ToString();
		}

		private void button2_Click(object sender, System.EventArgs e) {
			string strVal = this.button2.Text;
			if (frmDialog.Instance.GetStringValue("Value", ref strVal) == DialogResult.Cancel) return;
			Item["Value"] = strVal;
			this.button2.Text = strVal;
		}
	}
}
