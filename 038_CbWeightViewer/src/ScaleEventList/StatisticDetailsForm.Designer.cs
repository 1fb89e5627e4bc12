namespace CbWeightViewer.ScaleEventList
{
    partial class StatisticDetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticDetailsForm));
            this.touchPanel = new Renvaren.Controls.CommonControls.TouchPanel();
            this.imageButtonExit = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonLast = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonNext = new Renvaren.Controls.OutlookControls.ImageButton();
            this.imageButtonHome = new Renvaren.Controls.OutlookControls.ImageButton();
            this.labelCaption = new System.Windows.Forms.Label();
            this.imageButtonPrev = new Renvaren.Controls.OutlookControls.ImageButton();
            this.smartGrid = new Renvaren.Controls.SmartGrid.SmartGrid();
            this.touchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // touchPanel
            // 
            this.touchPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.touchPanel.Controls.Add(this.imageButtonExit);
            this.touchPanel.Controls.Add(this.imageButtonLast);
            this.touchPanel.Controls.Add(this.imageButtonNext);
            this.touchPanel.Controls.Add(this.imageButtonHome);
            this.touchPanel.Controls.Add(this.labelCaption);
            this.touchPanel.Controls.Add(this.imageButtonPrev);
            this.touchPanel.Controls.Add(this.smartGrid);
            resources.ApplyResources(this.touchPanel, "touchPanel");
            this.touchPanel.GradientBackColor = new Renvaren.Controls.CommonControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, Renvaren.Controls.CommonControls.FillDirection.LeftToRight);
            this.touchPanel.HScrollBarProperties.Bounds = new System.Drawing.Rectangle(0, 464, 640, 16);
            this.touchPanel.HScrollBarProperties.LargeChange = 1;
            this.touchPanel.HScrollBarProperties.Maximum = 0;
            this.touchPanel.HScrollBarProperties.Minimum = 0;
            this.touchPanel.HScrollBarProperties.Value = 0;
            this.touchPanel.Name = "touchPanel";
            this.touchPanel.VScrollBarProperties.Bounds = new System.Drawing.Rectangle(624, 0, 16, 464);
            this.touchPanel.VScrollBarProperties.LargeChange = 1;
            this.touchPanel.VScrollBarProperties.Maximum = 0;
            this.touchPanel.VScrollBarProperties.Minimum = 0;
            this.touchPanel.VScrollBarProperties.Value = 0;
            // 
            // imageButtonExit
            // 
            resources.ApplyResources(this.imageButtonExit, "imageButtonExit");
            this.imageButtonExit.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.BorderCornerSize = 10;
            this.imageButtonExit.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Box;
            this.imageButtonExit.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.ForeColor = System.Drawing.Color.Black;
            this.imageButtonExit.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(50)), ((ushort)(50)), Renvaren.Controls.OutlookControls.FillDirection.LeftToRight);
            this.imageButtonExit.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonExit.ImageDefault")));
            this.imageButtonExit.Name = "imageButtonExit";
            this.imageButtonExit.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonExit.Click += new System.EventHandler(this.imageButtonExit_Click);
            // 
            // imageButtonLast
            // 
            resources.ApplyResources(this.imageButtonLast, "imageButtonLast");
            this.imageButtonLast.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.BorderCornerSize = 10;
            this.imageButtonLast.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Box;
            this.imageButtonLast.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.ForeColor = System.Drawing.Color.Black;
            this.imageButtonLast.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(50)), ((ushort)(50)), Renvaren.Controls.OutlookControls.FillDirection.LeftToRight);
            this.imageButtonLast.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonLast.ImageDefault")));
            this.imageButtonLast.Name = "imageButtonLast";
            this.imageButtonLast.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonLast.Click += new System.EventHandler(this.imageButtonLast_Click);
            // 
            // imageButtonNext
            // 
            resources.ApplyResources(this.imageButtonNext, "imageButtonNext");
            this.imageButtonNext.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.BorderCornerSize = 10;
            this.imageButtonNext.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Box;
            this.imageButtonNext.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.ForeColor = System.Drawing.Color.Black;
            this.imageButtonNext.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(50)), ((ushort)(50)), Renvaren.Controls.OutlookControls.FillDirection.LeftToRight);
            this.imageButtonNext.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonNext.ImageDefault")));
            this.imageButtonNext.Name = "imageButtonNext";
            this.imageButtonNext.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonNext.Click += new System.EventHandler(this.imageButtonNext_Click);
            // 
            // imageButtonHome
            // 
            resources.ApplyResources(this.imageButtonHome, "imageButtonHome");
            this.imageButtonHome.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.BorderCornerSize = 10;
            this.imageButtonHome.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Box;
            this.imageButtonHome.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.ForeColor = System.Drawing.Color.Black;
            this.imageButtonHome.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(50)), ((ushort)(50)), Renvaren.Controls.OutlookControls.FillDirection.LeftToRight);
            this.imageButtonHome.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonHome.ImageDefault")));
            this.imageButtonHome.Name = "imageButtonHome";
            this.imageButtonHome.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonHome.Click += new System.EventHandler(this.imageButtonHome_Click);
            // 
            // labelCaption
            // 
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.BackColor = System.Drawing.Color.DarkBlue;
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Name = "labelCaption";
            // 
            // imageButtonPrev
            // 
            resources.ApplyResources(this.imageButtonPrev, "imageButtonPrev");
            this.imageButtonPrev.BorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.BorderCornerSize = 10;
            this.imageButtonPrev.BorderStyle = Renvaren.Controls.RenvarenBorderStyle.Box;
            this.imageButtonPrev.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.ForeColor = System.Drawing.Color.Black;
            this.imageButtonPrev.GradientColors = new Renvaren.Controls.OutlookControls.GradientColor(System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ((ushort)(50)), ((ushort)(50)), Renvaren.Controls.OutlookControls.FillDirection.LeftToRight);
            this.imageButtonPrev.ImageDefault = ((System.Drawing.Image)(resources.GetObject("imageButtonPrev.ImageDefault")));
            this.imageButtonPrev.Name = "imageButtonPrev";
            this.imageButtonPrev.PressedBorderColor = System.Drawing.Color.Transparent;
            this.imageButtonPrev.Click += new System.EventHandler(this.imageButtonPrev_Click);
            // 
            // smartGrid
            // 
            this.smartGrid.AlternatingBackColor = System.Drawing.Color.WhiteSmoke;
            this.smartGrid.AlternatingForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.smartGrid, "smartGrid");
            this.smartGrid.AutoSizeColumnsMode = Renvaren.Controls.SmartGrid.AutoSizeColumnsMode.ColumnHeader;
            this.smartGrid.AutoSizeRowsMode = Renvaren.Controls.SmartGrid.AutoSizeRowsMode.RowHeight;
            this.smartGrid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.smartGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.smartGrid.ColumnHeaderHeight = 70;
            this.smartGrid.ForeColor = System.Drawing.Color.Black;
            this.smartGrid.FullRowSelect = true;
            this.smartGrid.HeaderBackColor = System.Drawing.Color.LightYellow;
            this.smartGrid.HeaderFont = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.smartGrid.HeaderForeColor = System.Drawing.Color.Black;
            this.smartGrid.Name = "smartGrid";
            this.smartGrid.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.smartGrid.SelectionForeColor = System.Drawing.Color.Black;
            this.smartGrid.HeaderClick += new Renvaren.Controls.SmartGrid.CellClickHandler(this.smartGrid_HeaderClick);
            // 
            // StatisticDetailsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.touchPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StatisticDetailsForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.touchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonPrev)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Renvaren.Controls.CommonControls.TouchPanel touchPanel;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonExit;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonLast;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonNext;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonPrev;
        private Renvaren.Controls.OutlookControls.ImageButton imageButtonHome;
        private System.Windows.Forms.Label labelCaption;
        private Renvaren.Controls.SmartGrid.SmartGrid smartGrid;
    }
}
