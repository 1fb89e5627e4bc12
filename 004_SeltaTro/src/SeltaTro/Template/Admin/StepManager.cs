/*
 * A popup panel that lists the steps of one sequence in a grid and lets the user add, edit and
 * delete them. RefreshSteps loads the rows for SequenceId into a DataTable, works out the next
 * free StepId and rebinds the grid. Each button handler changes that table, passes it to the
 * session's ApplyUpdates and then reloads it. SequenceId has to be set before the panel is shown,
 * because the OnShown handler loads rows filtered by it.
 */
using System;

using SeltaTro.Forms;

using System.Data;

namespace SeltaTro.Template.Admin
{
	/// <summary>
	/// Summary description for StepManager.
	/// </summary>
	public class StepManager : SeltaTro.Controls.PopupPanel
	{
		private System.Windows.Forms.Panel panel1;
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Data.DataTable steps;
		/// <summary>
		/// StepId that the next new step will get; recomputed on every refresh from the loaded
		/// rows.
		/// </summary>
		private int nextId;

		private System.Guid sequenceId;
		public System.Guid SequenceId
		{
			get { return sequenceId; }
			set { sequenceId = value; }
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public StepManager()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Events

			/// <summary>
			/// Opens StepEditor on the selected row; the index check returns quietly when no row is
			/// selected or the index lies past the view.
			/// </summary>
			private void pictureBox4_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= steps.DefaultView.Count) return;
					DataRow step = steps.DefaultView[dataGrid1.CurrentRowIndex].Row;

					using (StepEditor se = new StepEditor())
					{
						se.Step = step;
						if (SeltaTro.Forms.PopupDlg.ShowPanel(se) == System.Windows.Forms.DialogResult.OK)
						{
							SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(steps);
							RefreshSteps();
						}
					}
					SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(steps);
					RefreshSteps();
				}
				catch (Exception ex)
				{
					ErrorDialog.ShowException(ex);
				}
			}

			private void pictureBox3_Click(object sender, System.EventArgs e)
			{
				try
				{
				}
				catch (Exception ex)
				{
					ErrorDialog.ShowException(ex);
				}
			}

			/// <summary>
			/// Asks before deleting; any answer other than the text "No" goes ahead.
			/// </summary>
			private void pictureBox2_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= steps.DefaultView.Count) return;
					DataRow step = steps.DefaultView[dataGrid1.CurrentRowIndex].Row;

					int stepId = Convert.ToInt32(step["StepId"]);
					string msg = string.Format("Permanently delete step {0}?", stepId);

					if (Forms.frmDialog.Instance.ShowMessage("Delete Step", msg, "Yes", "No") == "No")
						return;

					// delete it
					step.Delete();

					// done
					SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(steps);
					RefreshSteps();
				}
				catch (Exception ex)
				{
					ErrorDialog.ShowException(ex);
				}
			}

			/// <summary>
			/// The new row is filled with defaults, including Action set to Abort, but is added to
			/// the table only when the editor returns OK, so cancelling leaves the table untouched.
			/// </summary>
			private void pictureBox1_Click(object sender, System.EventArgs e)
			{
				try
				{
					// create a new step
					DataRow step = steps.NewRow();

					step["Oid"] = System.Guid.NewGuid();
					step["StepId"] = nextId;
					step["Sequence"] = SequenceId;
					step["Action"] = Code.Actions.Abort;

					// show the step editor for it
					using(StepEditor se = new StepEditor())
					{
						se.Step = step;
						if (PopupDlg.ShowPanel(se) == System.Windows.Forms.DialogResult.OK)
						{
							// add the row and update
							steps.Rows.Add(step);
							SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(steps);
							RefreshSteps();
						}
					}
				}
				catch (Exception ex)
				{
					ErrorDialog.ShowException(ex);
				}
			}

			/// <summary>
			/// Wired to OnShown in InitializeComponent, so the grid is loaded each time the panel
			/// is shown.
			/// </summary>
			private void StepManager_OnShown()
			{
				RefreshSteps();
			}

		#endregion


		// Other members
		private void RefreshSteps()
		{
			// Rows come back ordered by StepId and limited to the current SequenceId.
			steps = SeltaTro.Template.Application.ZendaliaApplication.Session.GetRecords("SELECT * FROM [Steps] WHERE [Sequence]=@Param1 ORDER BY [StepId]",
				SequenceId);

			// get the next step id
			nextId = 90;
			// nextId starts at 90, takes the largest non-null StepId and adds 10: no rows gives
			// 100, ids 10, 20 and 150 give 160, and ids 30 and 50 give 100.
			foreach(DataRow r in steps.Rows)
			{
				if (r.IsNull("StepId")) continue;
				int stepId = Convert.ToInt32(r["StepId"]);
				if (stepId > nextId) nextId = stepId;
			}
			nextId += 10;

			// bind the grid
			dataGrid1.DataSource = steps;
			// Old styles are cleared so each refresh leaves exactly one table style on the grid.
			dataGrid1.TableStyles.Clear();

			System.Windows.Forms.DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
			// The style takes effect only if the returned table is named "Steps".
			ts.MappingName = "Steps";

			System.Windows.Forms.DataGridTextBoxColumn col = new System.Windows.Forms.DataGridTextBoxColumn();
			col.HeaderText = "Step";
			col.MappingName = "StepId";
			col.Width = 100;
			ts.GridColumnStyles.Add(col);

			col = new System.Windows.Forms.DataGridTextBoxColumn();
			col.HeaderText = "Variable";
			col.MappingName = "Variable";
			// Width is taken from the grid once per refresh, so it does not follow later resizing.
			col.Width = dataGrid1.Width - 150;
			ts.GridColumnStyles.Add(col);

			dataGrid1.TableStyles.Add(ts);
		}


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepManager));
			this.panel1 = new System.Windows.Forms.Panel();
			this.imageBox4 = new SeltaTro.Controls.ImageBox();
			this.imageBox3 = new SeltaTro.Controls.ImageBox();
			this.imageBox2 = new SeltaTro.Controls.ImageBox();
			this.imageBox1 = new SeltaTro.Controls.ImageBox();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.panel1.Controls.Add(this.imageBox4);
			this.panel1.Controls.Add(this.imageBox3);
			this.panel1.Controls.Add(this.imageBox2);
			this.panel1.Controls.Add(this.imageBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(315, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 353);
			// 
			// imageBox4
			// 
			this.imageBox4.BackColor = System.Drawing.Color.Transparent;
			this.imageBox4.BorderColor = System.Drawing.Color.Black;
			this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
			this.imageBox4.ImageName = null;
			this.imageBox4.Location = new System.Drawing.Point(15, 267);
			this.imageBox4.Name = "imageBox4";
			this.imageBox4.Size = new System.Drawing.Size(64, 64);
			this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
			this.imageBox4.TabIndex = 10;
			this.imageBox4.Text = "imageBox4";
			this.imageBox4.Click += new System.EventHandler(this.pictureBox4_Click);
			// 
			// imageBox3
			// 
			this.imageBox3.BackColor = System.Drawing.Color.Transparent;
			this.imageBox3.BorderColor = System.Drawing.Color.Black;
			this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
			this.imageBox3.ImageName = null;
			this.imageBox3.Location = new System.Drawing.Point(15, 186);
			this.imageBox3.Name = "imageBox3";
			this.imageBox3.Size = new System.Drawing.Size(64, 64);
			this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
			this.imageBox3.TabIndex = 9;
			this.imageBox3.Text = "imageBox3";
			this.imageBox3.Visible = false;
			this.imageBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			// 
			// imageBox2
			// 
			this.imageBox2.BackColor = System.Drawing.Color.Transparent;
			this.imageBox2.BorderColor = System.Drawing.Color.Black;
			this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
			this.imageBox2.ImageName = null;
			this.imageBox2.Location = new System.Drawing.Point(15, 105);
			this.imageBox2.Name = "imageBox2";
			this.imageBox2.Size = new System.Drawing.Size(64, 64);
			this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
			this.imageBox2.TabIndex = 8;
			this.imageBox2.Text = "imageBox2";
			this.imageBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// imageBox1
			// 
			this.imageBox1.BackColor = System.Drawing.Color.Transparent;
			this.imageBox1.BorderColor = System.Drawing.Color.Black;
			this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
			this.imageBox1.ImageName = null;
			this.imageBox1.Location = new System.Drawing.Point(15, 24);
			this.imageBox1.Name = "imageBox1";
			this.imageBox1.Size = new System.Drawing.Size(64, 64);
			this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
			this.imageBox1.TabIndex = 4;
			this.imageBox1.Text = "imageBox1";
			this.imageBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(315, 353);
			this.dataGrid1.TabIndex = 3;
			// 
			// StepManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.panel1);
			this.Name = "StepManager";
			this.Size = new System.Drawing.Size(409, 353);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.StepManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
