namespace Catalogue.ErrorManager.Configuration
{
    partial class ErrorForm
    {
        private System.ComponentModel.IContainer components = null;

        private Renvaren.Controls.CommonControls.TouchPanel touchPanel;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonExit;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonSave;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonLast;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonNext;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonPrev;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonHome;
        private Renvaren.Controls.SmartGrid.SmartGrid smartGrid;
        private Renvaren.Controls.SmartGrid.Column column1;
        private Renvaren.Controls.SmartGrid.Column column2;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.ComboBox comboBox;
        private Renvaren.Controls.SmartGrid.Column column3;
        private System.Windows.Forms.ComboBox comboBoxOutput;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            this.touchPanel = new Renvaren.Controls.CommonControls.TouchPanel();
            this.imageButtonExit = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonSave = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonLast = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonNext = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonPrev = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonHome = new Renvaren.Controls.OutlookControls.ImageButton();
            this.labelCaption = new System.Windows.Forms.Label();
            this.smartGrid = new Renvaren.Controls.SmartGrid.SmartGrid();
            this.column1 = new Renvaren.Controls.SmartGrid.Column();
            this.column2 = new Renvaren.Controls.SmartGrid.Column();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.column3 = new Renvaren.Controls.SmartGrid.Column();
            this.comboBoxOutput = new System.Windows.Forms.ComboBox();
            this.touchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonHome)).BeginInit();
            this.smartGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // touchPanel
            // 
            this.touchPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.touchPanel.Controls.Add(this.imageButtonExit);
            this.touchPanel.Controls.Add(this.imageButtonSave);
            this.touchPanel.Controls.Add(this.imageButtonLast);
            this.touchPanel.Controls.Add(this.imageButtonNext);
            this.touchPanel.Controls.Add(this.imageButtonPrev);
            this.touchPanel.Controls.Add(this.imageButtonHome);
            this.touchPanel.Controls.Add(this.labelCaption);
            this.touchPanel.Controls.Add(this.smartGrid);
            this.touchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.touchPanel.Location = new System.Drawing.Point(0, 0);
            this.touchPanel.Name = "touchPanel";
            this.touchPanel.Size = new System.Drawing.Size(640, 480);
            // 
            // imageButtonExit
            // 
            this.imageButtonExit.BackColor = System.Drawing.Color.DarkRed;
            this.imageButtonExit.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.BorderCornerSize = 3;
            this.imageButtonExit.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonExit.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonExit.ForeColor = System.Drawing.Color.White;
            this.imageButtonExit.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonExit.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.MiddleLeft;
            this.imageButtonExit.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonExit.ImageDefault")));
            this.imageButtonExit.Location = new System.Drawing.Point(6, 424);
            this.imageButtonExit.Name = "imageButtonExit";
            this.imageButtonExit.PressedBackColor = System.Drawing.Color.IndianRed;
            this.imageButtonExit.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.Size = new System.Drawing.Size(256, 50);
            this.imageButtonExit.TabIndex = 12;
            this.imageButtonExit.Text = "Exit";
            this.imageButtonExit.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.MiddleLeft;
            this.imageButtonExit.TextLocation = new System.Drawing.Point(60, -1);
            this.imageButtonExit.Click += new System.EventHandler(this.imageButtonExit_Click);
            // 
            // imageButtonSave
            // 
            this.imageButtonSave.BackColor = System.Drawing.Color.DarkRed;
            this.imageButtonSave.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonSave.BorderCornerSize = 3;
            this.imageButtonSave.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonSave.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonSave.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonSave.ForeColor = System.Drawing.Color.White;
            this.imageButtonSave.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonSave.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.MiddleLeft;
            this.imageButtonSave.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonSave.ImageDefault")));
            this.imageButtonSave.Location = new System.Drawing.Point(268, 424);
            this.imageButtonSave.Name = "imageButtonSave";
            this.imageButtonSave.PressedBackColor = System.Drawing.Color.IndianRed;
            this.imageButtonSave.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonSave.Size = new System.Drawing.Size(259, 50);
            this.imageButtonSave.TabIndex = 11;
            this.imageButtonSave.Text = "Save and exit";
            this.imageButtonSave.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.MiddleLeft;
            this.imageButtonSave.TextLocation = new System.Drawing.Point(60, -1);
            this.imageButtonSave.Click += new System.EventHandler(this.imageButtonSave_Click);
            // 
            // imageButtonLast
            // 
            this.imageButtonLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButtonLast.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.BorderCornerSize = 3;
            this.imageButtonLast.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonLast.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonLast.ForeColor = System.Drawing.Color.Black;
            this.imageButtonLast.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonLast.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.TopCenter;
            this.imageButtonLast.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonLast.ImageDefault")));
            this.imageButtonLast.Location = new System.Drawing.Point(533, 336);
            this.imageButtonLast.Name = "imageButtonLast";
            this.imageButtonLast.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.Size = new System.Drawing.Size(104, 80);
            this.imageButtonLast.TabIndex = 10;
            this.imageButtonLast.Text = "Last";
            this.imageButtonLast.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.BottomCenter;
            this.imageButtonLast.Click += new System.EventHandler(this.imageButtonLast_Click);
            // 
            // imageButtonNext
            // 
            this.imageButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButtonNext.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.BorderCornerSize = 3;
            this.imageButtonNext.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonNext.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonNext.ForeColor = System.Drawing.Color.Black;
            this.imageButtonNext.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonNext.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.TopCenter;
            this.imageButtonNext.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonNext.ImageDefault")));
            this.imageButtonNext.Location = new System.Drawing.Point(533, 250);
            this.imageButtonNext.Name = "imageButtonNext";
            this.imageButtonNext.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.Size = new System.Drawing.Size(104, 80);
            this.imageButtonNext.TabIndex = 9;
            this.imageButtonNext.Text = "Next";
            this.imageButtonNext.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.BottomCenter;
            this.imageButtonNext.Click += new System.EventHandler(this.imageButtonNext_Click);
            // 
            // imageButtonPrev
            // 
            this.imageButtonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButtonPrev.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.BorderCornerSize = 3;
            this.imageButtonPrev.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonPrev.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonPrev.ForeColor = System.Drawing.Color.Black;
            this.imageButtonPrev.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonPrev.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.TopCenter;
            this.imageButtonPrev.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonPrev.ImageDefault")));
            this.imageButtonPrev.Location = new System.Drawing.Point(533, 132);
            this.imageButtonPrev.Name = "imageButtonPrev";
            this.imageButtonPrev.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.Size = new System.Drawing.Size(104, 80);
            this.imageButtonPrev.TabIndex = 8;
            this.imageButtonPrev.Text = "Prev";
            this.imageButtonPrev.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.BottomCenter;
            this.imageButtonPrev.Click += new System.EventHandler(this.imageButtonPrev_Click);
            // 
            // imageButtonHome
            // 
            this.imageButtonHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButtonHome.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.BorderCornerSize = 3;
            this.imageButtonHome.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.RoundRect;
            this.imageButtonHome.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.imageButtonHome.ForeColor = System.Drawing.Color.Black;
            this.imageButtonHome.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 50, 50, Renvaren.Controls.OutlookControls.FillDirection.ToTop);
            this.imageButtonHome.ImageAlignment = Renvaren.Controls.OutlookControls.Alignment.TopCenter;
            this.imageButtonHome.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonHome.ImageDefault")));
            this.imageButtonHome.Location = new System.Drawing.Point(533, 46);
            this.imageButtonHome.Name = "imageButtonHome";
            this.imageButtonHome.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.Size = new System.Drawing.Size(104, 80);
            this.imageButtonHome.TabIndex = 7;
            this.imageButtonHome.Text = "First";
            this.imageButtonHome.TextAlignment = Renvaren.Controls.OutlookControls.Alignment.BottomCenter;
            this.imageButtonHome.Click += new System.EventHandler(this.imageButtonHome_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCaption.BackColor = System.Drawing.Color.DarkRed;
            this.labelCaption.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(640, 32);
            this.labelCaption.Text = "ERROR MANAGER";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // smartGrid
            // 
            this.smartGrid.AllowResize = false;
            this.smartGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smartGrid.AutoSizeColumnsMode = Renvaren.Controls.SmartGrid.AutoSizeColumnsMode.Fill;
            this.smartGrid.ColumnHeaderHeight = 30;
            this.smartGrid.Columns.Add(this.column1);
            this.smartGrid.Columns.Add(this.column2);
            this.smartGrid.Columns.Add(this.column3);
            this.smartGrid.Controls.Add(this.comboBoxOutput);
            this.smartGrid.Controls.Add(this.comboBox);
            this.smartGrid.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.smartGrid.FullRowSelect = true;
            this.smartGrid.HeaderFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.smartGrid.Location = new System.Drawing.Point(6, 46);
            this.smartGrid.Name = "smartGrid";
            this.smartGrid.RowHeight = 80;
            this.smartGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.smartGrid.Size = new System.Drawing.Size(521, 370);
            this.smartGrid.TabIndex = 6;
            this.smartGrid.AfterCustomEdit += new Renvaren.Controls.SmartGrid.CustomEditHandler(this.smartGrid1_AfterCustomEdit);
            this.smartGrid.BeforeCustomEdit += new Renvaren.Controls.SmartGrid.CustomEditHandler(this.smartGrid1_BeforeCustomEdit);
            // 
            // column1
            // 
            this.column1.DataMember = "LocalizedResource";
            this.column1.HeaderText = "Text";
            this.column1.Name = "column1";
            this.column1.Width = 184;
            // 
            // column2
            // 
            this.column2.AutoSizeColumnMode = Renvaren.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.column2.CellEdit = Renvaren.Controls.SmartGrid.CellEditType.CustomControl;
            this.column2.CellEditCustomControl = this.comboBox;
            this.column2.DataMember = "CategoryNumber";
            this.column2.EditMode = Renvaren.Controls.SmartGrid.EditMode.OnEnter;
            this.column2.HeaderText = "Category";
            this.column2.Name = "column2";
            this.column2.Width = 150;
            // 
            // comboBox
            // 
            this.comboBox.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Regular);
            this.comboBox.Items.Add("1");
            this.comboBox.Items.Add("2");
            this.comboBox.Items.Add("3");
            this.comboBox.Location = new System.Drawing.Point(209, 376);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(100, 39);
            this.comboBox.TabIndex = 4;
            // 
            // column3
            // 
            this.column3.CellEdit = Renvaren.Controls.SmartGrid.CellEditType.CustomControl;
            this.column3.CellEditCustomControl = this.comboBoxOutput;
            this.column3.DataMember = "OutputNumber";
            this.column3.EditMode = Renvaren.Controls.SmartGrid.EditMode.OnEnter;
            this.column3.HeaderText = "Output";
            this.column3.Name = "column3";
            this.column3.Width = 185;
            // 
            // comboBoxOutput
            // 
            this.comboBoxOutput.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Regular);
            this.comboBoxOutput.Location = new System.Drawing.Point(514, 408);
            this.comboBoxOutput.Name = "comboBoxOutput";
            this.comboBoxOutput.Size = new System.Drawing.Size(100, 39);
            this.comboBoxOutput.TabIndex = 14;
            // 
            // ErrorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.touchPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ErrorForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.touchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonHome)).EndInit();
            this.smartGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
