/*
 * Lists the records of the "Setpoints" table in a grid and lets the user add, edit or delete them.
 * Each time the panel is shown it calls RefreshSetpoints, which reloads the whole table from the
 * session and rebuilds the grid's columns. Each handler that changes data writes it back with
 * ApplyUpdates and then refreshes again. The setpoints field is the state shared by the grid and
 * the handlers, so the edit and delete handlers depend on it having been loaded when the panel was
 * shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using Microsoft.Win32;

namespace SeltaTro.Template.Admin
{
    public class SetpointManager : SeltaTro.Controls.AdminPanel
    {
        #region Private data
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox1;
        /// <summary>
        /// Table bound to the grid. RefreshSetpoints replaces it with a new table, so a DataRow
        /// taken before a refresh belongs to the old table.
        /// </summary>
        private DataTable setpoints;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the grid fills the panel and a 94-pixel strip docked on the right holds the
        /// image buttons. imageBox1 adds a setpoint, imageBox2 deletes one and imageBox4 edits one,
        /// while imageBox3 is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetpointManager));
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageBox4 = new SeltaTro.Controls.ImageBox();
            this.imageBox3 = new SeltaTro.Controls.ImageBox();
            this.imageBox2 = new SeltaTro.Controls.ImageBox();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(429, 383);
            this.dataGrid1.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel1.Controls.Add(this.imageBox4);
            this.panel1.Controls.Add(this.imageBox3);
            this.panel1.Controls.Add(this.imageBox2);
            this.panel1.Controls.Add(this.imageBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(429, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 383);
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
            // SetpointManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Caption = "Setpoints";
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.panel1);
            this.GroupName = "I/O";
            this.Name = "SetpointManager";
            this.Size = new System.Drawing.Size(523, 383);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.SetpointManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public methods
        public SetpointManager()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void SetpointManager_OnShown()
        {
            RefreshSetpoints();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRowIndex is -1 when no row is selected. It is a position in the grid's
                // view, so it is checked against DefaultView.Count rather than Rows.Count.
                if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= setpoints.DefaultView.Count)
                    return;
                // Going through DefaultView maps a sorted grid position back to the right
                // underlying row.
                DataRow setpointRow = setpoints.DefaultView[dataGrid1.CurrentRowIndex].Row;
                using (SetpointEditor dlg = new SetpointEditor())
                {
                    dlg.Setpoint = setpointRow;
                    if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
                    {
                        ZendaliaApplication.Session.ApplyUpdates(setpoints);
                        RefreshSetpoints();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= setpoints.DefaultView.Count)
                    return;
                DataRow setpointRow = setpoints.DefaultView[dataGrid1.CurrentRowIndex].Row;
                // A DBNull Number makes Convert throw InvalidCastException, and the catch below
                // reports it.
                int setpointId = Convert.ToInt32(setpointRow["Number"]);
                string msg = string.Format("Permanently delete setpoint {0}?", setpointId);
                // Only an exact "No" cancels; any other reply goes on to delete.
                if (frmDialog.Instance.ShowMessage("Delete Setpoint", msg, "Yes", "No") == "No")
                    return;
                // Delete only marks the row as deleted in the DataTable, and ApplyUpdates then
                // sends that change through the session.
                setpointRow.Delete();
                ZendaliaApplication.Session.ApplyUpdates(setpoints);
                RefreshSetpoints();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // NewRow gives a detached row with the table's schema. Each column named below
                // must exist, or the indexer throws and the error dialog shows it. Number always
                // starts at 1, whatever numbers are already in use.
                DataRow row = setpoints.NewRow();
                row["Oid"] = Guid.NewGuid();
                row["Mode"] = 0;
                row["ActiveDelay"] = 0;
                row["InactiveDelay"] = 0;
                row["ActiveMacro"] = Guid.Empty;
                row["InactiveMacro"] = Guid.Empty;
                row["ActiveOn"] = 0;
                row["InactiveOn"] = 0;
                row["RemoteCommand"] = 0;
                row["Number"] = 1;
                row["Scale"] = string.Empty;
                row["Weight1"] = 0;
                row["Weight2"] = 0;
                row["Weight3"] = 0;
                row["Weight4"] = 0;
                row["IsActive"] = false;
                using (SetpointEditor dlg = new SetpointEditor())
                {
                    dlg.Caption = "Setpoint";
                    dlg.Setpoint = row;
                    if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
                    {
                        // The row joins the table only after OK, so cancelling leaves the table
                        // unchanged.
                        setpoints.Rows.Add(row);
                        ZendaliaApplication.Session.ApplyUpdates(setpoints);
                        RefreshSetpoints();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }
        #endregion

        private void RefreshSetpoints()
        {
            setpoints = ZendaliaApplication.Session.GetAllRecords("Setpoints");
            dataGrid1.DataSource = setpoints;
            // Clearing first matters because adding a second style with the same MappingName
            // throws.
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle ts = new DataGridTableStyle();
            // The style applies only if the loaded table's TableName is "Setpoints"; otherwise the
            // grid shows its default columns.
            ts.MappingName = "Setpoints";
            DataGridTextBoxColumn tbcNum = new DataGridTextBoxColumn();
            tbcNum.HeaderText = "Number";
            tbcNum.MappingName = "Number";
            tbcNum.Width = 100;
            ts.GridColumnStyles.Add(tbcNum);
            DataGridTextBoxColumn tbcMode = new DataGridTextBoxColumn();
            tbcMode.HeaderText = "Mode";
            tbcMode.MappingName = "Mode";
            // Mode takes the grid width minus 150; for example, a grid 429 pixels wide gives Mode
            // 279 pixels next to Number's 100.
            tbcMode.Width = dataGrid1.Width - 150;
            ts.GridColumnStyles.Add(tbcMode);
            dataGrid1.TableStyles.Add(ts);
        }
    }
}
