/*
 * Shows a caption in a header, a table of data in a grid, and OK and Cancel buttons, and reports
 * the chosen button through OnButtonClick. Setting DataSource rebuilds the grid's columns on the
 * UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace zendalia.Panels
{
	/// <summary>
	/// A reusable confirmation dialog that displays a caption (usually a question),
	/// some formatted data (such as weight, part info, operator id, et cetera) , and two buttons:
	/// OK and Cancel.
	/// </summary>
	public class ucConfirmation : UserControl
	{
		private HeaderControl headerControl1;
		private ButtonBar buttonBar1;
		private DataGrid dataGrid1;

		private System.ComponentModel.IContainer components = null;

		public delegate void ButtonClickDelegate(DialogResult Button);
		public event ButtonClickDelegate OnButtonClick;
		private DataTable _DataSource = null;
		public ucConfirmation()
		{
			InitializeComponent();
			// buttonBar1_ButtonClick compares against these captions, so renaming "Cancel" changes
			// which result is raised.
			buttonBar1.AddItem("OK");
			buttonBar1.AddItem("Cancel");
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				if(components != null)components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			headerControl1 = new SeltaTro.Controls.HeaderControl();
			buttonBar1 = new SeltaTro.Controls.ButtonBar();
			dataGrid1 = new System.Windows.Forms.DataGrid();
			this.SuspendLayout();
			// 
			// headerControl1
			// 
			headerControl1.ArrowColor = System.Drawing.Color.Green;
			headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
			headerControl1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			headerControl1.BorderColor = System.Drawing.Color.Black;
			headerControl1.BorderWidth = 0;
			headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
			headerControl1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
			headerControl1.ForeColor = System.Drawing.Color.White;
			headerControl1.HighlightColor = System.Drawing.Color.White;
			headerControl1.Icon = null;
			headerControl1.Location = new System.Drawing.Point(0, 0);
			headerControl1.Name = "headerControl1";
			headerControl1.Offset = 1;
			headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
			headerControl1.SelectedItemIndex = 0;
			headerControl1.ShadowColor = System.Drawing.Color.DimGray;
			headerControl1.ShowCloseButton = false;
			headerControl1.Size = new System.Drawing.Size(648, 67);
			headerControl1.TabIndex = 2;
			headerControl1.Text = "Please Confirm";
			headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			// 
			// buttonBar1
			// 
			buttonBar1.ArrowColor = System.Drawing.Color.Green;
			buttonBar1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
			buttonBar1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
			buttonBar1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			buttonBar1.BorderColor = System.Drawing.Color.Black;
			buttonBar1.BorderWidth = 0;
			buttonBar1.ButtonColorPressed = System.Drawing.Color.Empty;
			buttonBar1.ButtonsPerPage = 2;
			buttonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			buttonBar1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			buttonBar1.ForeColor = System.Drawing.Color.White;
			buttonBar1.HighlightColor = System.Drawing.Color.White;
			buttonBar1.Location = new System.Drawing.Point(0, 305);
			buttonBar1.Name = "buttonBar1";
			buttonBar1.Offset = 1;
			buttonBar1.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
			buttonBar1.ShadowColor = System.Drawing.Color.DimGray;
			buttonBar1.Size = new System.Drawing.Size(648, 96);
			buttonBar1.TabIndex = 3;
			buttonBar1.Text = "buttonBar1";
			buttonBar1.TextColorPressed = System.Drawing.Color.Black;
			buttonBar1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
			buttonBar1.ButtonClick += new SeltaTro.Controls.ButtonBar.ButtonClickEventHandler(this.buttonBar1_ButtonClick);
			// 
			// dataGrid1
			// 
			dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGrid1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
			dataGrid1.Location = new System.Drawing.Point(0, 67);
			dataGrid1.Name = "dataGrid1";
			dataGrid1.Size = new System.Drawing.Size(648, 238);
			dataGrid1.TabIndex = 4;
			// 
			// ucConfirmation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(dataGrid1);
			this.Controls.Add(buttonBar1);
			this.Controls.Add(headerControl1);
			this.Name = "ucConfirmation";
			this.Size = new System.Drawing.Size(648, 401);
			this.ResumeLayout(false);

		}

		public string Caption
		{
			get{return headerControl1.Text;}
			set{headerControl1.Text = value;}
		}

		public DataTable DataSource
		{
			get {return _DataSource;}
			set
			{
				_DataSource = value;
				// Assigning null also triggers a redisplay, which leaves the grid empty.
				UpdateDisplay();
			}
		}

		private delegate void MethodInvoker();
		private void UpdateDisplay()
		{
			// When called off the UI thread, it queues itself on the control's thread without
			// waiting, and returns.
			if(this.InvokeRequired)
				BeginInvoke(new MethodInvoker(UpdateDisplay));
			else
			{
				dataGrid1.DataSource = null;
				if(DataSource != null)
				{
					dataGrid1.DataSource = DataSource;
					dataGrid1.TableStyles.Clear();
					DataGridTableStyle tableStyle = new DataGridTableStyle();
					tableStyle.MappingName = DataSource.TableName;
					foreach (DataColumn dc in DataSource.Columns)
					{
						DataGridTextBoxColumn columnTextStyle = new DataGridTextBoxColumn();
						// Each column is half the grid width less 20; at 648 wide that is
						// (648-20)/2 = 314.
						columnTextStyle.Width = (dataGrid1.Width-20)/2;
						columnTextStyle.MappingName = dc.ColumnName;
						columnTextStyle.HeaderText = dc.ColumnName;
						tableStyle.GridColumnStyles.Add(columnTextStyle);
					}
					dataGrid1.TableStyles.Add(tableStyle);
				}

			}			
		}

		private void buttonBar1_ButtonClick(ButtonBarItem item)
		{
			if(OnButtonClick !=null)
			{
				// Any caption other than "Cancel" reports OK.
				if(item.Caption == "Cancel")
					OnButtonClick(DialogResult.Cancel);
				else
					OnButtonClick(DialogResult.OK);
			}

		}
	}
}
