namespace CbWeightViewer.Graphic
{
    partial class ShowAllEVDELIX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.pEVDELIXGrid.CellClick -= new Renvaren.Controls.SmartGrid.CellClickHandler(pEVDELIXGrid_CellClick);
            this.pSelect.Click -= new System.EventHandler(pSelect_Click);
            this.pClose.Click -= new System.EventHandler(pClose_Click);

            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAllEVDELIX));
            this.pDateSelector = new Renvaren.Controls.OutlookControls.TouchDateTimePicker();
            this.pEVDELIXGrid = new Renvaren.Controls.SmartGrid.SmartGrid();
            this.ID = new Renvaren.Controls.SmartGrid.Column();
            this.pSelect = new Renvaren.Controls.OutlookControls.ImageButton();
            this.pClose = new Renvaren.Controls.OutlookControls.ImageButton();
            this.pWait = new Renvaren.Controls.OutlookControls.ImageButton();
            this.pPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pWait)).BeginInit();
            this.pPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDateSelector
            // 
            this.pDateSelector.ActualItemForeColor = System.Drawing.Color.LightBlue;
            this.pDateSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pDateSelector.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pDateSelector.BackColorOfCalendar = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pDateSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDateSelector.CalendarColorWindowFrame = System.Drawing.Color.FromArgb(31, 37, 44);
            this.pDateSelector.DefaultTextColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pDateSelector.DropDownAlign = Renvaren.Controls.OutlookControls.LeftRightAligment.Right;
            this.pDateSelector.DropDownButtonWidth = 40;
            this.pDateSelector.DropDownColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pDateSelector.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.pDateSelector.ForeColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pDateSelector.Format = Renvaren.Controls.OutlookControls.DateTimePickerFormat.Short;
            this.pDateSelector.InvertedTextColor = System.Drawing.Color.WhiteSmoke;
            this.pDateSelector.Location = new System.Drawing.Point(3, 4);
            this.pDateSelector.Name = "pDateSelector";
            this.pDateSelector.ShowFocus = false;
            this.pDateSelector.ShowNone = false;
            this.pDateSelector.Size = new System.Drawing.Size(580, 48);
            this.pDateSelector.TabIndex = 32;
            // 
            // pEVDELIXGrid
            // 
            this.pEVDELIXGrid.AllowResize = false;
            this.pEVDELIXGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pEVDELIXGrid.AutoSizeColumnsMode = Renvaren.Controls.SmartGrid.AutoSizeColumnsMode.AllCells;
            this.pEVDELIXGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pEVDELIXGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.pEVDELIXGrid.ColumnHeaderHeight = 35;
            this.pEVDELIXGrid.Columns.Add(this.ID);
            this.pEVDELIXGrid.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.pEVDELIXGrid.ForeColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pEVDELIXGrid.FullRowSelect = true;
            this.pEVDELIXGrid.GridLineColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pEVDELIXGrid.HeaderBackColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pEVDELIXGrid.HeaderFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.pEVDELIXGrid.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
            this.pEVDELIXGrid.Location = new System.Drawing.Point(3, 58);
            this.pEVDELIXGrid.Name = "pEVDELIXGrid";
            this.pEVDELIXGrid.RowHeaderWidth = 35;
            this.pEVDELIXGrid.RowHeight = 35;
            this.pEVDELIXGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pEVDELIXGrid.ScrollHeight = 30;
            this.pEVDELIXGrid.ScrollWidth = 30;
            this.pEVDELIXGrid.SelectionBackColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pEVDELIXGrid.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.pEVDELIXGrid.Size = new System.Drawing.Size(634, 359);
            this.pEVDELIXGrid.TabIndex = 35;
            this.pEVDELIXGrid.CellClick += new Renvaren.Controls.SmartGrid.CellClickHandler(pEVDELIXGrid_CellClick);
            // 
            // ID
            // 
            this.ID.Alignment = Renvaren.Controls.SmartGrid.Alignment.MiddleLeft;
            this.ID.AutoSizeColumnMode = Renvaren.Controls.SmartGrid.AutoSizeColumnMode.AllRows;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Width = 632;
            // 
            // pSelect
            // 
            this.pSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pSelect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pSelect.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.pSelect.FocusedBackColor = System.Drawing.SystemColors.Control;
            this.pSelect.FocusedBorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.pSelect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pSelect.ImageDefault = ((System.Drawing.Image)(resources.GetObject("pSelect.ImageDefault")));
            this.pSelect.Location = new System.Drawing.Point(589, 4);
            this.pSelect.Name = "pSelect";
            this.pSelect.PressedBackColor = System.Drawing.SystemColors.Menu;
            this.pSelect.PressedBorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.pSelect.PressedForeColor = System.Drawing.SystemColors.MenuText;
            this.pSelect.Size = new System.Drawing.Size(48, 48);
            this.pSelect.TabIndex = 34;
            this.pSelect.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.pSelect.Click += new System.EventHandler(pSelect_Click);
            // 
            // pClose
            // 
            this.pClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pClose.BorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.pClose.FocusedBackColor = System.Drawing.SystemColors.Control;
            this.pClose.FocusedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.pClose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pClose.ImageDefault = ((System.Drawing.Image)(resources.GetObject("pClose.ImageDefault")));
            this.pClose.Location = new System.Drawing.Point(589, 429);
            this.pClose.Name = "pClose";
            this.pClose.PressedBackColor = System.Drawing.SystemColors.Menu;
            this.pClose.PressedBorderColor = System.Drawing.SystemColors.InactiveBorder;
            this.pClose.PressedForeColor = System.Drawing.SystemColors.MenuText;
            this.pClose.Size = new System.Drawing.Size(48, 48);
            this.pClose.TabIndex = 29;
            this.pClose.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.pClose.Click += new System.EventHandler(pClose_Click);
            // 
            // pWait
            // 
            this.pWait.BorderColor = System.Drawing.Color.FromArgb(64, 108, 143);
            this.pWait.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.FixedSingle;
            this.pWait.ButtonStyle = Renvaren.Controls.OutlookControls.ImageButton.ButtonType.Image;
            this.pWait.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.pWait.ImageDefault = ((System.Drawing.Image)(resources.GetObject("pWait.ImageDefault")));
            this.pWait.Location = new System.Drawing.Point(285, 181);
            this.pWait.Name = "pWait";
            this.pWait.Size = new System.Drawing.Size(80, 80);
            this.pWait.TabIndex = 36;
            this.pWait.Visible = false;
            // 
            // pPanel
            // 
            this.pPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pPanel.Controls.Add(this.pWait);
            this.pPanel.Controls.Add(this.pSelect);
            this.pPanel.Controls.Add(this.pDateSelector);
            this.pPanel.Controls.Add(this.pEVDELIXGrid);
            this.pPanel.Controls.Add(this.pClose);
            this.pPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPanel.Location = new System.Drawing.Point(0, 0);
            this.pPanel.Name = "pPanel";
            this.pPanel.Size = new System.Drawing.Size(640, 480);
            // 
            // ShowAllEVDELIX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.pPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowAllEVDELIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.pSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pWait)).EndInit();
            this.pPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Renvaren.Controls.OutlookControls.ImageButton pClose;
        private Renvaren.Controls.OutlookControls.TouchDateTimePicker pDateSelector;
        private Renvaren.Controls.OutlookControls.ImageButton pSelect;
        private Renvaren.Controls.SmartGrid.SmartGrid pEVDELIXGrid;
        private Renvaren.Controls.SmartGrid.Column ID;
        private Renvaren.Controls.OutlookControls.ImageButton pWait;
        private System.Windows.Forms.Panel pPanel;
    }
}
