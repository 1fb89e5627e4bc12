namespace Shortcuts
{
    public partial class List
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(List));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonPrevCmd = new AccessLvl.AdvUIButton();
            this.uiButtonNextCmd = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiLabelShortcutDescription = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            this.uiElementPanelControl.Children.Add(this.uiPagePanel);
            this.uiElementPanelControl.Children.Add(this.uiCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridCmd);
            this.uiElementPanelControl.Children.Add(this.uiLabelShortcutDescription);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiUniformGrid);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 145, 630, 290);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Columns = 3;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 290);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 3;
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "SELECT SHORTCUT";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonPrevCmd);
            this.uiUniformGridCmd.Children.Add(this.uiButtonNextCmd);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 3;
            // 
            // uiButtonPrevCmd
            // 
            this.uiButtonPrevCmd.Enabled = false;
            this.uiButtonPrevCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonPrevCmd.Name = "uiButtonPrevCmd";
            this.uiButtonPrevCmd.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrevCmd.SmartImage")));
            this.uiButtonPrevCmd.TabIndex = 1;
            this.uiButtonPrevCmd.Text = "Prev";
            this.uiButtonPrevCmd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevCmd_Click);
            // 
            // uiButtonNextCmd
            // 
            this.uiButtonNextCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonNextCmd.Name = "uiButtonNextCmd";
            this.uiButtonNextCmd.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextCmd.SmartImage")));
            this.uiButtonNextCmd.TabIndex = 1;
            this.uiButtonNextCmd.Text = "Next";
            this.uiButtonNextCmd.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.uiButtonNextCmd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextCmd_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiLabelShortcutDescription
            // 
            this.uiLabelShortcutDescription.BorderThickness = 2;
            this.uiLabelShortcutDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 65, 630, 75);
            this.uiLabelShortcutDescription.Name = "uiLabelShortcutDescription";
            this.uiLabelShortcutDescription.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelShortcutDescription.TabIndex = 8;
            this.uiLabelShortcutDescription.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // List
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "List";
            this.Text = "List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonPrevCmd;
        private AccessLvl.AdvUIButton uiButtonNextCmd;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AdvUIControls.AdvUILabel uiLabelShortcutDescription;
    }
}
