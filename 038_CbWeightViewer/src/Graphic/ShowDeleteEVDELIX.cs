/*
 * Shows a list of EVDELIX records fetched from EVDELIXWeightManager with a 180 limit, and lets the
 * user delete them after a yes/no prompt. The form's Paint handler shows the wait image, rebuilds
 * the list through LoadList, then hides the image. Delete calls EvdelixDelete with the same limit
 * and empties the list. Disposal unhooks the three event handlers before it disposes the controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CbWeightViewer.LanguageResources;
using Log;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using DorteTor.AdvUIControls.Messagebox;

namespace CbWeightViewer.Graphic
{
    internal class ShowDeleteEVDELIX : Form
    {

        public ShowDeleteEVDELIX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the rows first, so a repeated call replaces the list instead of appending to it.
        /// Each record becomes six strings, in label/value pairs, which the row templates read
        /// through ColumnIndex 0 to 5. Any exception is logged, and the list keeps whatever rows
        /// were added before it.
        /// </summary>
        protected void LoadList()
        {
            try
            {
                pRecordsList.DataRows.Clear();
                EVDELIXWeightManager evdelixWMn = new EVDELIXWeightManager();
                // The 180-day limit must match the one passed to EvdelixDelete, so the list shows
                // exactly what Delete removes.
                Dictionary<int, EVDELIXFileInfo> evdelixFileInfoDict = evdelixWMn.EvdelixShowDele(180);
                int i = 0;
                foreach ( EVDELIXFileInfo evdelixFileInfoTmp in evdelixFileInfoDict.Values)
                {
                    string[] ListRow = {Resource.msg_EVDELIX_DateEVDELIX, evdelixFileInfoTmp.Date, Resource.msg_EVDELIX_FromEVDELIX, 
                                        evdelixFileInfoTmp.From.ToString(), Resource.msg_EVDELIX_ToEVDELIX, evdelixFileInfoTmp.To.ToString()};
                    // i % 2 + 1 alternates the row templates: i=0 gives 1 (RowTemplate, white),
                    // i=1 gives 2 (RowTemplate2, AliceBlue), and i=2 gives 1 again.
                    pRecordsList.DataRows.Add(new Renvaren.Controls.AdvancedList.Row(i % 2 + 1, 0, -1, -1, ListRow));
                    i++;
                }
                // Scrolls to the last row. With no rows the index passed is -1.
                pRecordsList.SetScrollPos((pRecordsList.DataRows.Count - 1), 0, 0);
            }
            catch (Exception e) { LogFile.ReportError(e); }
        }
		
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the controls are disposed, and this runs whether
            // disposing is true or false.
            this.pMainPanel.Paint -= new PaintEventHandler(this.pMainPanel_Paint);
			this.btnDelete.Click -= new EventHandler(this.btnDelete_Click);
			this.btnExit.Click -= new EventHandler(this.btnExit_Click);
            // Only pMainPanel is added to the form's Controls. The buttons and the list are
            // disposed as its children.
            foreach(Control ctrl in Controls)
            {
                ctrl.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing happens unless the user answers Yes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (YesNoMessage.ShowDialog(Resource.msg_EVDELIX_ConfDeleteEVDELIX) == DialogResult.Yes)
            {
                pWait.Visible = true;
                // Both buttons stay disabled while the deletion runs.
                this.btnDelete.Enabled = false;
                this.btnExit.Enabled = false;

                EVDELIXWeightManager evdelixWMn = new EVDELIXWeightManager();
                // Uses the same 180 limit that LoadList passes to EvdelixShowDele.
                evdelixWMn.EvdelixDelete(180);
                // The list is emptied here, not reloaded. The next Paint of the form refills it
                // through LoadList.
                pRecordsList.DataRows.Clear();

                pWait.Visible = false;
                // Only Exit is re-enabled, so Delete stays disabled until the form is closed.
                this.btnExit.Enabled = true;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pMainPanel_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the one-pixel border inside the panel, because
            // DrawRectangle covers x through x + width. The colour matches the buttons.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(64, 108, 143)), 0, 0, pMainPanel.Width - 1, pMainPanel.Height - 1);
        }

        /// <summary>
        /// Runs on every Paint of the form, not once, so each repaint fetches and rebuilds the
        /// whole list.
        /// </summary>
        private void ShowDeleteEVDELIX_Paint(object sender, PaintEventArgs e)
        {
            pWait.Visible = true;
            LoadList();
            pWait.Visible = false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graphic.ShowDeleteEVDELIX));
            this.pMainPanel = new System.Windows.Forms.Panel();
            this.btnExit = new Renvaren.Controls.OutlookControls.ImageButton();
            this.btnDelete = new Renvaren.Controls.OutlookControls.ImageButton();
            this.pWait = new Renvaren.Controls.OutlookControls.ImageButton();
            this.pRecordsList = new Renvaren.Controls.AdvancedList.AdvancedList();
            this.RowHeader = new Renvaren.Controls.AdvancedList.RowTemplate();
            this.pHeader = new Renvaren.Controls.AdvancedList.TextCell();
            this.RowTemplate = new Renvaren.Controls.AdvancedList.RowTemplate();
            this.pDateLabel = new Renvaren.Controls.AdvancedList.TextCell();
            this.pDate = new Renvaren.Controls.AdvancedList.TextCell();
            this.pFromLabel = new Renvaren.Controls.AdvancedList.TextCell();
            this.pFrom = new Renvaren.Controls.AdvancedList.TextCell();
            this.pToLabel = new Renvaren.Controls.AdvancedList.TextCell();
            this.pTo = new Renvaren.Controls.AdvancedList.TextCell();
            this.RowTemplate2 = new Renvaren.Controls.AdvancedList.RowTemplate();
            this.pDateLabel2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pDate2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pFromLabel2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pFrom2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pToLabel2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pTo2 = new Renvaren.Controls.AdvancedList.TextCell();
            this.RowTemplate3 = new Renvaren.Controls.AdvancedList.RowTemplate();
            this.textCell21 = new Renvaren.Controls.AdvancedList.TextCell();
            this.textCell22 = new Renvaren.Controls.AdvancedList.TextCell();
            this.textCell23 = new Renvaren.Controls.AdvancedList.TextCell();
            this.textCell24 = new Renvaren.Controls.AdvancedList.TextCell();
            this.textCell25 = new Renvaren.Controls.AdvancedList.TextCell();
            this.textCell26 = new Renvaren.Controls.AdvancedList.TextCell();
            this.pMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pWait)).BeginInit();
            this.SuspendLayout();
            // 
            // pMainPanel
            // 
            this.pMainPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pMainPanel.Controls.Add(this.btnExit);
            this.pMainPanel.Controls.Add(this.btnDelete);
            this.pMainPanel.Controls.Add(this.pWait);
            this.pMainPanel.Controls.Add(this.pRecordsList);
            this.pMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMainPanel.Location = new System.Drawing.Point(0, 0);
            this.pMainPanel.Name = "pMainPanel";
            this.pMainPanel.Size = new System.Drawing.Size(640, 480);
            this.pMainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.pMainPanel_Paint);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnExit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.Location = new System.Drawing.Point(339, 385);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 50);
            this.btnExit.TabIndex = 41;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelete.Location = new System.Drawing.Point(199, 385);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 50);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pWait
            // 
            this.pWait.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pWait.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Etched;
            this.pWait.ButtonStyle = Renvaren.Controls.OutlookControls.ImageButton.ButtonType.NoBorder;
            this.pWait.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pWait.ImageDefault = ((System.Drawing.Image)(resources.GetObject("pWait.ImageDefault")));
            this.pWait.Location = new System.Drawing.Point(282, 140);
            this.pWait.Name = "pWait";
            this.pWait.Size = new System.Drawing.Size(80, 80);
            this.pWait.TabIndex = 38;
            // 
            // pRecordsList
            // 
            this.pRecordsList.AutoSelectRow = false;
            this.pRecordsList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pRecordsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pRecordsList.DataRows.Clear();
            this.pRecordsList.HeaderRow = new Renvaren.Controls.AdvancedList.HeaderRow(0, new string[0]);
            this.pRecordsList.Location = new System.Drawing.Point(15, 15);
            this.pRecordsList.Name = "pRecordsList";
            this.pRecordsList.ScrollbarWidth = 20;
            this.pRecordsList.SelectedTemplateIndex = 2;
            this.pRecordsList.SelectionMode = Renvaren.Controls.AdvancedList.SelectionMode.MultiExtended;
            this.pRecordsList.ShowHeader = true;
            this.pRecordsList.Size = new System.Drawing.Size(606, 333);
            this.pRecordsList.TabIndex = 0;
            this.pRecordsList.TemplateIndex = 3;
            this.pRecordsList.Templates.Add(this.RowHeader);
            this.pRecordsList.Templates.Add(this.RowTemplate);
            this.pRecordsList.Templates.Add(this.RowTemplate2);
            this.pRecordsList.Templates.Add(this.RowTemplate3);
            this.pRecordsList.TouchScrolling = true;
            // 
            // RowHeader
            // 
            this.RowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.RowHeader.CellTemplates.Add(this.pHeader);
            this.RowHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.RowHeader.Height = 30;
            this.RowHeader.Name = "RowHeader";
            // 
            // pHeader
            // 
            this.pHeader.Alignment = Renvaren.Controls.AdvancedList.Alignment.Left;
            this.pHeader.CellSource.ConstantData = "Old EVDELIX";
            this.pHeader.DesignName = "pHeader";
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Name = "Header";
            this.pHeader.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pHeader.SelectedForeColor = System.Drawing.Color.Transparent;
            this.pHeader.Size = new System.Drawing.Size(-1, 30);
            this.pHeader.TextFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            // 
            // RowTemplate
            // 
            this.RowTemplate.BackColor = System.Drawing.Color.White;
            this.RowTemplate.CellTemplates.Add(this.pDateLabel);
            this.RowTemplate.CellTemplates.Add(this.pDate);
            this.RowTemplate.CellTemplates.Add(this.pFromLabel);
            this.RowTemplate.CellTemplates.Add(this.pFrom);
            this.RowTemplate.CellTemplates.Add(this.pToLabel);
            this.RowTemplate.CellTemplates.Add(this.pTo);
            this.RowTemplate.ForeColor = System.Drawing.Color.Black;
            this.RowTemplate.Height = 50;
            this.RowTemplate.Name = "RowTemplate";
            // 
            // pDateLabel
            // 
            this.pDateLabel.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pDateLabel.CellSource.ColumnIndex = 0;
            this.pDateLabel.DesignName = "pDateLabel";
            this.pDateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDateLabel.Location = new System.Drawing.Point(5, 5);
            this.pDateLabel.Name = "DateLabel";
            this.pDateLabel.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pDateLabel.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDateLabel.Size = new System.Drawing.Size(50, 20);
            this.pDateLabel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pDate
            // 
            this.pDate.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pDate.CellSource.ColumnIndex = 1;
            this.pDate.DesignName = "pDate";
            this.pDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDate.Location = new System.Drawing.Point(55, 5);
            this.pDate.Name = "Date";
            this.pDate.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pDate.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDate.Size = new System.Drawing.Size(235, 20);
            this.pDate.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // pFromLabel
            // 
            this.pFromLabel.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pFromLabel.CellSource.ColumnIndex = 2;
            this.pFromLabel.DesignName = "pFromLabel";
            this.pFromLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFromLabel.Location = new System.Drawing.Point(5, 25);
            this.pFromLabel.Name = "FromLabel";
            this.pFromLabel.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pFromLabel.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFromLabel.Size = new System.Drawing.Size(50, 20);
            this.pFromLabel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pFrom
            // 
            this.pFrom.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pFrom.CellSource.ColumnIndex = 3;
            this.pFrom.DesignName = "pFrom";
            this.pFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFrom.Location = new System.Drawing.Point(55, 25);
            this.pFrom.Name = "From";
            this.pFrom.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pFrom.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFrom.Size = new System.Drawing.Size(95, 20);
            this.pFrom.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // pToLabel
            // 
            this.pToLabel.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pToLabel.CellSource.ColumnIndex = 4;
            this.pToLabel.DesignName = "pToLabel";
            this.pToLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pToLabel.Location = new System.Drawing.Point(150, 25);
            this.pToLabel.Name = "ToLabel";
            this.pToLabel.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pToLabel.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pToLabel.Size = new System.Drawing.Size(45, 20);
            this.pToLabel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pTo
            // 
            this.pTo.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pTo.CellSource.ColumnIndex = 5;
            this.pTo.DesignName = "pTo";
            this.pTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pTo.Location = new System.Drawing.Point(195, 25);
            this.pTo.Name = "To";
            this.pTo.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pTo.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pTo.Size = new System.Drawing.Size(95, 20);
            this.pTo.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // RowTemplate2
            // 
            this.RowTemplate2.BackColor = System.Drawing.Color.AliceBlue;
            this.RowTemplate2.CellTemplates.Add(this.pDateLabel2);
            this.RowTemplate2.CellTemplates.Add(this.pDate2);
            this.RowTemplate2.CellTemplates.Add(this.pFromLabel2);
            this.RowTemplate2.CellTemplates.Add(this.pFrom2);
            this.RowTemplate2.CellTemplates.Add(this.pToLabel2);
            this.RowTemplate2.CellTemplates.Add(this.pTo2);
            this.RowTemplate2.ForeColor = System.Drawing.Color.Black;
            this.RowTemplate2.Height = 50;
            this.RowTemplate2.Name = "RowTemplate2";
            // 
            // pDateLabel2
            // 
            this.pDateLabel2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pDateLabel2.CellSource.ColumnIndex = 0;
            this.pDateLabel2.DesignName = "pDateLabel2";
            this.pDateLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDateLabel2.Location = new System.Drawing.Point(5, 5);
            this.pDateLabel2.Name = "DateLabel2";
            this.pDateLabel2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pDateLabel2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDateLabel2.Size = new System.Drawing.Size(50, 20);
            this.pDateLabel2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pDate2
            // 
            this.pDate2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pDate2.CellSource.ColumnIndex = 1;
            this.pDate2.DesignName = "pDate2";
            this.pDate2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDate2.Location = new System.Drawing.Point(55, 5);
            this.pDate2.Name = "Date2";
            this.pDate2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pDate2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pDate2.Size = new System.Drawing.Size(235, 20);
            this.pDate2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // pFromLabel2
            // 
            this.pFromLabel2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pFromLabel2.CellSource.ColumnIndex = 2;
            this.pFromLabel2.DesignName = "pFromLabel2";
            this.pFromLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFromLabel2.Location = new System.Drawing.Point(5, 25);
            this.pFromLabel2.Name = "FromLabel2";
            this.pFromLabel2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pFromLabel2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFromLabel2.Size = new System.Drawing.Size(50, 20);
            this.pFromLabel2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pFrom2
            // 
            this.pFrom2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pFrom2.CellSource.ColumnIndex = 3;
            this.pFrom2.DesignName = "pFrom2";
            this.pFrom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFrom2.Location = new System.Drawing.Point(55, 25);
            this.pFrom2.Name = "From2";
            this.pFrom2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pFrom2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pFrom2.Size = new System.Drawing.Size(95, 20);
            this.pFrom2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // pToLabel2
            // 
            this.pToLabel2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pToLabel2.CellSource.ColumnIndex = 4;
            this.pToLabel2.DesignName = "pToLabel2";
            this.pToLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pToLabel2.Location = new System.Drawing.Point(150, 25);
            this.pToLabel2.Name = "ToLabel2";
            this.pToLabel2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pToLabel2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pToLabel2.Size = new System.Drawing.Size(45, 20);
            this.pToLabel2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // pTo2
            // 
            this.pTo2.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.pTo2.CellSource.ColumnIndex = 5;
            this.pTo2.DesignName = "pTo2";
            this.pTo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pTo2.Location = new System.Drawing.Point(195, 25);
            this.pTo2.Name = "To2";
            this.pTo2.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pTo2.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(108)))), ((int)(((byte)(143)))));
            this.pTo2.Size = new System.Drawing.Size(95, 20);
            this.pTo2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // RowTemplate3
            // 
            this.RowTemplate3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RowTemplate3.CellTemplates.Add(this.textCell21);
            this.RowTemplate3.CellTemplates.Add(this.textCell22);
            this.RowTemplate3.CellTemplates.Add(this.textCell23);
            this.RowTemplate3.CellTemplates.Add(this.textCell24);
            this.RowTemplate3.CellTemplates.Add(this.textCell25);
            this.RowTemplate3.CellTemplates.Add(this.textCell26);
            this.RowTemplate3.ForeColor = System.Drawing.Color.Black;
            this.RowTemplate3.Height = 50;
            this.RowTemplate3.Name = "RowTemplate3";
            // 
            // textCell21
            // 
            this.textCell21.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell21.CellSource.ColumnIndex = 0;
            this.textCell21.DesignName = "textCell21";
            this.textCell21.ForeColor = System.Drawing.Color.Gray;
            this.textCell21.Location = new System.Drawing.Point(5, 5);
            this.textCell21.Name = "DateLabel";
            this.textCell21.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell21.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell21.Size = new System.Drawing.Size(50, 20);
            this.textCell21.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // textCell22
            // 
            this.textCell22.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell22.CellSource.ColumnIndex = 1;
            this.textCell22.DesignName = "textCell22";
            this.textCell22.ForeColor = System.Drawing.Color.Gray;
            this.textCell22.Location = new System.Drawing.Point(55, 5);
            this.textCell22.Name = "Date";
            this.textCell22.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell22.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell22.Size = new System.Drawing.Size(235, 20);
            this.textCell22.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // textCell23
            // 
            this.textCell23.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell23.CellSource.ColumnIndex = 2;
            this.textCell23.DesignName = "textCell23";
            this.textCell23.ForeColor = System.Drawing.Color.Gray;
            this.textCell23.Location = new System.Drawing.Point(5, 25);
            this.textCell23.Name = "FromLabel";
            this.textCell23.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell23.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell23.Size = new System.Drawing.Size(50, 20);
            this.textCell23.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // textCell24
            // 
            this.textCell24.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell24.CellSource.ColumnIndex = 3;
            this.textCell24.DesignName = "textCell24";
            this.textCell24.ForeColor = System.Drawing.Color.Gray;
            this.textCell24.Location = new System.Drawing.Point(55, 25);
            this.textCell24.Name = "From";
            this.textCell24.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell24.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell24.Size = new System.Drawing.Size(95, 20);
            this.textCell24.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // textCell25
            // 
            this.textCell25.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell25.CellSource.ColumnIndex = 4;
            this.textCell25.DesignName = "textCell25";
            this.textCell25.ForeColor = System.Drawing.Color.Gray;
            this.textCell25.Location = new System.Drawing.Point(150, 25);
            this.textCell25.Name = "ToLabel";
            this.textCell25.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell25.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell25.Size = new System.Drawing.Size(45, 20);
            this.textCell25.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // textCell26
            // 
            this.textCell26.Alignment = Renvaren.Controls.AdvancedList.Alignment.Center;
            this.textCell26.CellSource.ColumnIndex = 5;
            this.textCell26.DesignName = "textCell26";
            this.textCell26.ForeColor = System.Drawing.Color.Gray;
            this.textCell26.Location = new System.Drawing.Point(195, 25);
            this.textCell26.Name = "To";
            this.textCell26.SelectedBackColor = System.Drawing.Color.Transparent;
            this.textCell26.SelectedForeColor = System.Drawing.Color.Gray;
            this.textCell26.Size = new System.Drawing.Size(95, 20);
            this.textCell26.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular);
            // 
            // ShowDeleteEVDELIX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.pMainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowDeleteEVDELIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowDeleteEVDELIX_Paint);
            this.pMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pWait)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null unless something assigns it, and Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pMainPanel;
        /// <summary>
        /// Used as a busy indicator, not as a clickable button. No Click handler is attached.
        /// </summary>
        private Renvaren.Controls.OutlookControls.ImageButton pWait;
        private Renvaren.Controls.AdvancedList.AdvancedList pRecordsList;
        private Renvaren.Controls.OutlookControls.ImageButton btnExit;
        private Renvaren.Controls.OutlookControls.ImageButton btnDelete;
        private Renvaren.Controls.AdvancedList.RowTemplate RowHeader;
        private Renvaren.Controls.AdvancedList.TextCell pHeader;
        private Renvaren.Controls.AdvancedList.RowTemplate RowTemplate;
        private Renvaren.Controls.AdvancedList.TextCell pDateLabel;
        private Renvaren.Controls.AdvancedList.TextCell pDate;
        private Renvaren.Controls.AdvancedList.TextCell pFromLabel;
        private Renvaren.Controls.AdvancedList.TextCell pFrom;
        private Renvaren.Controls.AdvancedList.TextCell pToLabel;
        private Renvaren.Controls.AdvancedList.TextCell pTo;
        private Renvaren.Controls.AdvancedList.RowTemplate RowTemplate2;
        private Renvaren.Controls.AdvancedList.TextCell pDateLabel2;
        private Renvaren.Controls.AdvancedList.TextCell pDate2;
        private Renvaren.Controls.AdvancedList.TextCell pFromLabel2;
        private Renvaren.Controls.AdvancedList.TextCell pFrom2;
        private Renvaren.Controls.AdvancedList.TextCell pToLabel2;
        private Renvaren.Controls.AdvancedList.TextCell pTo2;
        /// <summary>
        /// LoadList never picks this template for its rows. InitializeComponent makes it the list's
        /// TemplateIndex, and its cells use gray text.
        /// </summary>
        private Renvaren.Controls.AdvancedList.RowTemplate RowTemplate3;
        private Renvaren.Controls.AdvancedList.TextCell textCell21;
        private Renvaren.Controls.AdvancedList.TextCell textCell22;
        private Renvaren.Controls.AdvancedList.TextCell textCell23;
        private Renvaren.Controls.AdvancedList.TextCell textCell24;
        private Renvaren.Controls.AdvancedList.TextCell textCell25;
        private Renvaren.Controls.AdvancedList.TextCell textCell26;
    }
}
