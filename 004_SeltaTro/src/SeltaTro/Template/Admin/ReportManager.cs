/*
 * Shows a popup list of report names loaded from the Reports table and lets the user add, copy,
 * delete or edit reports, each through its own image button. Report rows are read and changed
 * through Application.ZendaliaApplication.Session, and their schedules through Repository.session.
 * Every change is followed by RefreshReports, which reloads the names sorted by Name and reselects
 * the name held in Selected. Selected follows the list's selection. ChooseReport sets it before
 * opening the panel and, on OK, uses it to fetch the chosen report's row by name. Reports are
 * found by Name, so each handler checks the listed names before saving.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using SeltaTro.Forms;
using SeltaTro.Controls;
namespace SeltaTro.Template.Admin
{
	public class ReportManager : PopupPanel
	{
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The click handlers are wired in InitializeComponent: imageBox4 edits, imageBox3 copies,
		/// imageBox2 deletes and imageBox1 adds.
		/// </summary>
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		private System.Windows.Forms.ListBox listBox1;

		/// <summary>
		/// Holds the chosen report's name, or an empty string when the list has no selection.
		/// </summary>
		private string sn;

		public string Selected
		{
			get{return sn;}
			set{sn=value;}
		}

		
		private System.ComponentModel.IContainer components = null;

		public ReportManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Edits the selected report. The handler finds its row by the listed name, fills a
		/// ReportEditor, and writes the report and its schedule back by Oid.
		/// </summary>
		private void pictureBox4_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(listBox1.SelectedIndex<0)
				{
					ErrorDialog.ShowError("Please select a report first");
					return;
				}
				// find the report
				DataRow row=Application.ZendaliaApplication.Session.FindRecord("Reports","Name",
					listBox1.Text);
				// If no row matches the listed name, the handler returns with no message and no
				// refresh.
				if(row==null)return;
				// show the editor for this report
				using(ReportEditor re=new ReportEditor())
				{
					re.Report=listBox1.Text;
					re.TableId=(Guid)row["Table"];
					// A database null in Filter or SQL reaches the editor as an empty string.
					if(row.IsNull("Filter"))re.Filter=string.Empty;else
						re.Filter=row["Filter"].ToString();

					if(row.IsNull("SQL"))re.SQL=string.Empty;else
						re.SQL=row["SQL"].ToString();

						// attempt to locate a schedule
					try
					{
						// The schedule is looked up in the repository session by the report's Oid
						// rather than by name.
						re.Schedule=Application.ZendaliaApplication.Repository.session.FindRecord
							("Schedule","Report",row["Oid"]);
					}
					catch(Exception ex)
					{
						// Schedule lookup failures are logged, and every schedule row for this
						// report is deleted. The save below then inserts one fresh schedule row.
						Trace.WriteLine(ex.ToString());
						re.Schedule=null;
						// Q/A step, remove any bad schedules
						Application.ZendaliaApplication.Repository.session.ExecSQL(
							"DELETE FROM [Schedule] WHERE [Report]=@Param1",
							row["Oid"]);
					}

					if(PopupDlg.ShowPanel(re)==DialogResult.Cancel)return;
					// A rename is refused only when another listed report already has the new
					// name. For example, renaming "Sales" to "Stock" fails if "Stock" is listed,
					// while keeping "Sales" passes because it equals row["Name"].
					foreach(string nm in listBox1.Items)
					{
						if(nm==re.Report && nm!=row["Name"].ToString())
						{
							ErrorDialog.ShowError(
								string.Format("A report named '{0}' already exists.",re.Report));
							return;
						}
					}
					// store the new report
					string cmd;
					// The update is keyed by Oid, so renaming changes Name in place.
					cmd="UPDATE [Reports] SET [Name]=@Param1, [SQL]=@Param2, "+
						"[Table]=@Param3, [Filter]=@Param4 WHERE [Oid]=@Param5";
					Application.ZendaliaApplication.Session.ExecSQL(cmd,
						re.Report,re.SQL,re.TableId,re.Filter,row["Oid"]);

					// With no schedule row, one is inserted under a new Guid even when scheduling
					// is disabled; otherwise the existing row is updated by its own Oid.
					if(re.Schedule==null)
					{
						cmd="INSERT INTO [Schedule] ([Oid], [Report], [Time], [SendTo], [Enabled]) "+
							"VALUES (@Param1, @Param2, @Param3, @Param4, @Param5)";
						Application.ZendaliaApplication.Repository.session.ExecSQL(cmd,
							Guid.NewGuid(),
							row["Oid"],re.ScheduleTime,re.SendTo,re.ScheduleReport);
					}
					else
					{
						cmd="UPDATE [Schedule] SET [Time]=@Param1, [SendTo]=@Param2, "+
							"[Enabled]=@Param3 "+
							"WHERE [Oid]=@Param4";
						Application.ZendaliaApplication.Repository.session.ExecSQL(cmd,
							re.ScheduleTime,re.SendTo,re.ScheduleReport,
							re.Schedule["Oid"]);
					}


				}

				// Reached only after saving; Cancel in the editor returns earlier, without a
				// refresh.
				RefreshReports();
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Copies the selected report under a new name. Only SQL is copied, so Table and Filter are
		/// left out of the new row.
		/// </summary>
		private void pictureBox3_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(listBox1.SelectedIndex<0)
				{
					ErrorDialog.ShowError("Please select a report first");
					return;
				}

				// prompt for the name
				string name=string.Empty;
				if(Forms.frmDialog.Instance.GetStringValue
					("Report Name",ref name)==DialogResult.Cancel)return;

				// The comparison is ordinal and case-sensitive, so "sales" is allowed beside
				// "Sales".
				foreach(string nm in listBox1.Items)
				{
					if(nm==name)
					{
						ErrorDialog.ShowError(
							string.Format("A report named '{0}' already exists.",name));
						return;
					}
				} 
		
				// copy the SQL for this report
				DataRow row=Application.ZendaliaApplication.Session.FindRecord("Reports","Name",
					listBox1.Text);
				if(row==null)return;
				// store the record
				string cmd=
					"INSERT INTO [Reports] ([Oid], [Name], [SQL]) "+
					"VALUES (@Param1, @Param2, @Param3)";
				Application.ZendaliaApplication.Session.ExecSQL(cmd,
					Guid.NewGuid(),name,row["SQL"]);

				// and refresh
				RefreshReports();
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(listBox1.SelectedIndex<0)
				{
					ErrorDialog.ShowError("Please select a report first");
					return;
				}

				// prompt to ensure it is really wanted
				string msg=string.Format("Permanently delete '{0}'",listBox1.Text);
				// ShowMessage returns the clicked button's text, and only "No" aborts the delete.
				if(Forms.frmDialog.Instance.ShowMessage("Please confirm",msg,
					"Yes","No")=="No")return;

				// Rows are deleted by Name, and only the Reports table is changed here.
				Application.ZendaliaApplication.Session.ExecSQL(
					"DELETE FROM [Reports] WHERE [Name]=@Param1",
				 listBox1.Text);

				// and refresh
				RefreshReports();
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Adds a report. The user enters a name, then an empty ReportEditor opens, and Cancel in
		/// either step leaves the table unchanged.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// prompt for the name
				string name=string.Empty;
				if(Forms.frmDialog.Instance.GetStringValue
					("Report Name",ref name)==DialogResult.Cancel)return;

				foreach(string nm in listBox1.Items)
				{
					if(nm==name)
					{
						ErrorDialog.ShowError(
							string.Format("A report named '{0}' already exists.",name));
						return;
					}
				} 
		
				// present the editor
				using(ReportEditor re=new ReportEditor())
				{
					re.Report=name;
					re.SQL=string.Empty;
					re.TableId=Guid.Empty;
					re.Filter=string.Empty;
					if(PopupDlg.ShowPanel(re)==DialogResult.Cancel)return;
					// store the record
					string cmd=
						"INSERT INTO [Reports] ([Oid], [Name], [SQL], [Table], Filter) "+
						"VALUES (@Param1, @Param2, @Param3, @Param4, @Param5)";
					// The row takes the name returned by the editor (re.Report) rather than the
					// name entered at the prompt.
					Application.ZendaliaApplication.Session.ExecSQL(cmd,
						Guid.NewGuid(),re.Report,re.SQL,re.TableId,re.Filter);
				}

				// and refresh
				RefreshReports();
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Keeps Selected equal to the highlighted name, or empty when nothing is highlighted.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(listBox1.SelectedIndex<0)Selected=string.Empty;else
					Selected=listBox1.Text;
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Returns the row whose Name equals the final selection on OK. It returns null on Cancel,
		/// and also on any exception, after showing that exception.
		/// </summary>
		public static DataRow ChooseReport(string Selected)
		{
			try
			{
				using(ReportManager rm=new ReportManager())
				{
					rm.Caption="Reports";rm.Selected=Selected;
					if(PopupDlg.ShowPanel(rm)==DialogResult.OK)
					{
						return Application.ZendaliaApplication.Session.FindRecord("Reports",
							"Name", rm.Selected);
					}
				}

				return null;
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
				return null;
			}
		}

		/// <summary>
		/// Reloads the list each time the panel is shown, so the initial Selected takes effect
		/// then.
		/// </summary>
		private void ReportManager_OnShown()
		{
			RefreshReports();
		}

		/// <summary>
		/// Rebuilds the list from the table on every call. A Selected name that is no longer
		/// present gives index -1, leaving nothing selected.
		/// </summary>
		private void RefreshReports()
		{
			listBox1.Items.Clear();
			// fill with the list of reports
			DataTable dt=Application.ZendaliaApplication.Session.GetRecords("SELECT * FROM [Reports] ORDER BY "+
				"[Name]");
			foreach(DataRow row in dt.Rows)
			{
				listBox1.Items.Add(row["Name"].ToString());
			}

			// select the one we're supposed to have
			// (The desktop ListBox throws on IndexOf(null) where the device's answered -1, so no
			// selection is tested for first: ChooseReport(null) opens with none.)
			listBox1.SelectedIndex=Selected==null?-1:listBox1.Items.IndexOf(Selected);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned, so only the base class disposal does any work.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportManager));
			this.panel1 = new System.Windows.Forms.Panel();
			this.imageBox4 = new SeltaTro.Controls.ImageBox();
			this.imageBox3 = new SeltaTro.Controls.ImageBox();
			this.imageBox2 = new SeltaTro.Controls.ImageBox();
			this.imageBox1 = new SeltaTro.Controls.ImageBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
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
			this.panel1.Location = new System.Drawing.Point(463, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 444);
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
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(463, 427);
			this.listBox1.TabIndex = 4;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// ReportManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.panel1);
			this.Name = "ReportManager";
			this.Size = new System.Drawing.Size(557, 444);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ReportManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
