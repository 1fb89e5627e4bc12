namespace ManagedFramework.ConfigurationSystem.Graphics
{
    partial class ConfigurationFormNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationFormNew));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiBtnClose = new AccessLvl.AdvUIButton();
            this.uiBtnAdd = new AccessLvl.AdvUIButton();
            this.uiBtnSave = new AccessLvl.AdvUIButton();
            this.uiBtnDelete = new AccessLvl.AdvUIButton();
            this.uiTabPanel = new AdvUIControls.AdvUITabPanel();
            this.uiTabIO = new Renvaren.UIElements.UITabPage();
            this.uiTabPrinters = new Renvaren.UIElements.UITabPage();
            this.uiTabBadge = new Renvaren.UIElements.UITabPage();
            this.uiTabSystem = new Renvaren.UIElements.UITabPage();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiTabPanel, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 2;
            this.pLblTitle.Text = "PRINTERS / READERS / IO";
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiBtnClose, 3, 0);
            this.uiGridPanel2.Children.Add(this.uiBtnAdd, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiBtnSave, 2, 0);
            this.uiGridPanel2.Children.Add(this.uiBtnDelete, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // uiBtnClose
            // 
            this.uiBtnClose.ClickAction = null;
            this.uiBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 50);
            this.uiBtnClose.Name = "uiBtnClose";
            this.uiBtnClose.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiBtnClose.SmartImage")));
            this.uiBtnClose.TabIndex = 1;
            this.uiBtnClose.Text = "Close";
            this.uiBtnClose.TextImageSpacing = 5;
            this.uiBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiBtnClose_Click);
            // 
            // uiBtnAdd
            // 
            this.uiBtnAdd.ClickAction = null;
            this.uiBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 50);
            this.uiBtnAdd.Name = "uiBtnAdd";
            this.uiBtnAdd.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiBtnAdd.SmartImage")));
            this.uiBtnAdd.TabIndex = 1;
            this.uiBtnAdd.Text = "Add";
            this.uiBtnAdd.TextImageSpacing = 5;
            this.uiBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiBtnAdd_Click);
            // 
            // uiBtnSave
            // 
            this.uiBtnSave.ClickAction = null;
            this.uiBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 50);
            this.uiBtnSave.Name = "uiBtnSave";
            this.uiBtnSave.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiBtnSave.SmartImage")));
            this.uiBtnSave.TabIndex = 1;
            this.uiBtnSave.Text = "Save";
            this.uiBtnSave.TextImageSpacing = 5;
            this.uiBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiBtnSave_Click);
            // 
            // uiBtnDelete
            // 
            this.uiBtnDelete.ClickAction = null;
            this.uiBtnDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 50);
            this.uiBtnDelete.Name = "uiBtnDelete";
            this.uiBtnDelete.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiBtnDelete.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiBtnDelete.SmartImage")));
            this.uiBtnDelete.TabIndex = 1;
            this.uiBtnDelete.Text = "Delete";
            this.uiBtnDelete.TextImageSpacing = 5;
            this.uiBtnDelete.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiBtnDelete_Click);
            // 
            // uiTabPanel
            // 
            this.uiTabPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiTabPanel.Name = "uiTabPanel";
            this.uiTabPanel.TabIndex = 4;
            this.uiTabPanel.TabPages.Add(this.uiTabIO);
            this.uiTabPanel.TabPages.Add(this.uiTabPrinters);
            this.uiTabPanel.TabPages.Add(this.uiTabBadge);
            this.uiTabPanel.TabPages.Add(this.uiTabSystem);
            this.uiTabPanel.TabPagesAnimationDuration = 200;
            this.uiTabPanel.SelectedIndexChanged += new System.EventHandler(this.uiTabPanel_SelectedIndexChanged);
            // 
            // uiTabIO
            // 
            this.uiTabIO.EnableScroll = false;
            this.uiTabIO.Name = "uiTabIO";
            this.uiTabIO.Text = "I/O";
            // 
            // uiTabPrinters
            // 
            this.uiTabPrinters.EnableScroll = false;
            this.uiTabPrinters.Name = "uiTabPrinters";
            this.uiTabPrinters.Text = "Printers";
            // 
            // uiTabBadge
            // 
            this.uiTabBadge.EnableScroll = false;
            this.uiTabBadge.Name = "uiTabBadge";
            this.uiTabBadge.Text = "Readers";
            // 
            // uiTabSystem
            // 
            this.uiTabSystem.EnableScroll = false;
            this.uiTabSystem.Name = "uiTabSystem";
            this.uiTabSystem.Text = "System";
            // 
            // ConfigurationFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigurationFormNew";
            this.Text = "System configuration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AccessLvl.AdvUIButton uiBtnClose;
        private AccessLvl.AdvUIButton uiBtnAdd;
        private AccessLvl.AdvUIButton uiBtnSave;
        private AccessLvl.AdvUIButton uiBtnDelete;
        private AdvUIControls.AdvUITabPanel uiTabPanel;
        private Renvaren.UIElements.UITabPage uiTabIO;
        private Renvaren.UIElements.UITabPage uiTabPrinters;
        private Renvaren.UIElements.UITabPage uiTabBadge;
        private Renvaren.UIElements.UITabPage uiTabSystem;
    }
}
