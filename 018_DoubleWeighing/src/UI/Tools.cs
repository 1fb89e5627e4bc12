/*
 * A full-screen, borderless form that shows one of five panels at a time, in a page panel above a
 * command bar. A press on the bar arrives through the Clicked event and is mapped to a page index,
 * or it closes the form for BACK. Every time the form is activated, each panel's CheckItem is
 * called.
 */
using Renvaren.UIElements;
using AdvUIControls;
using System.Windows.Forms;

namespace DoubleWeighing.UI
{
    class Tools : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private ToolsCmd toolsCmd;
        private ToolsPanel toolsPanel;
        private DataPanel dataPanel;
        private TotalsPanel totalsPanel;
        private CSVPanel csvPanel;
        private InfoPanel infoPanel;

        //===========================================================================================
        public Tools()
        //-------------------------------------------------------------------------------------------
        {
            // This must come first, because it creates toolsCmd and the panels that the following
            // lines use.
            InitializeComponent();
            this.Activated += new System.EventHandler(Tools_Activated);
            // The handler is subscribed before Init runs, so any Clicked that Init raises is
            // already handled.
            toolsCmd.Clicked += new UI.ToolsCmd.ClickDelegate(toolsCmd_Clicked);
            toolsCmd.Init(UI.ToolsCmd.Buttons.DATA);
        }

        #region Events Middleware
        //===========================================================================================
        private void Tools_Activated(object sender, System.EventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            // This runs on every activation, not only the first, so each panel is asked again
            // whenever the form becomes active.
            toolsPanel.CheckItem();
            dataPanel.CheckItem();
            totalsPanel.CheckItem();
            csvPanel.CheckItem();            
            infoPanel.CheckItem();
        }
        #endregion Events Middleware

        #region Command Button Events
        //===========================================================================================
        private void toolsCmd_Clicked(UI.ToolsCmd.Buttons buttonClicked)
        //-------------------------------------------------------------------------------------------
        {
            // Indices follow the order in which the panels are added to uiPagePanel, not the order
            // they are created. For example, toolsPanel is created first but added fourth, so
            // TOOLS maps to 3. Reordering the Children.Add calls means changing these numbers. Any
            // other Buttons value is ignored.
            switch (buttonClicked)
            {
                case UI.ToolsCmd.Buttons.DATA:
                    uiPagePanel.SelectedPageIndex = 0;
                    break;
                case UI.ToolsCmd.Buttons.TOTALS:
                    uiPagePanel.SelectedPageIndex = 1;
                    break;
                case UI.ToolsCmd.Buttons.CSV:
                    uiPagePanel.SelectedPageIndex = 2;
                    break;
                case UI.ToolsCmd.Buttons.TOOLS:
                    uiPagePanel.SelectedPageIndex = 3;
                    break;
                case UI.ToolsCmd.Buttons.INFO:
                    uiPagePanel.SelectedPageIndex = 4;
                    break;
                case UI.ToolsCmd.Buttons.BACK:
                    this.Close();
                    break;
            }
        }
        #endregion Command Button Events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The page panel's height of 398 plus its bottom figure of 82 equals the 480 client
        /// height. The 80-high command bar is placed at the bottom with a figure of 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.toolsPanel = new ToolsPanel();
            this.dataPanel = new DataPanel();
            this.totalsPanel = new TotalsPanel();
            this.csvPanel = new CSVPanel();
            this.infoPanel = new InfoPanel();
            this.toolsCmd = new ToolsCmd();
            this.uiElementPanelControl.SuspendElementLayout();
            this.toolsPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.totalsPanel.SuspendLayout();
            this.csvPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.toolsCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiPagePanel);
            this.uiElementPanelControl.Children.Add(this.toolsCmd);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.dataPanel);
            this.uiPagePanel.Children.Add(this.totalsPanel);
            this.uiPagePanel.Children.Add(this.csvPanel);
            this.uiPagePanel.Children.Add(this.toolsPanel);
            this.uiPagePanel.Children.Add(this.infoPanel);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 82, 640, 398);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 5;
            // 
            // toolsPanel
            // 
            this.toolsPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 398);
            this.toolsPanel.Name = "toolsPanel";
            // 
            // dataPanel
            // 
            this.dataPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 398);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.TabIndex = 1;
            // 
            // totalsPanel
            // 
            this.totalsPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 398);
            this.totalsPanel.Name = "totalsPanel";
            this.totalsPanel.TabIndex = 2;
            // 
            // csvPanel
            // 
            this.csvPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 398);
            this.csvPanel.Name = "csvPanel";
            this.csvPanel.TabIndex = 3;
            // 
            // infoPanel
            // 
            this.infoPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 398);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.TabIndex = 4;
            // 
            // toolsCmd
            // 
            this.toolsCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 2, 640, 80);
            this.toolsCmd.Name = "toolsCmd";
            this.toolsCmd.TabIndex = 6;
            // 
            // Tools
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Tools";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.toolsPanel.ResumeLayout();
            this.dataPanel.ResumeLayout();
            this.totalsPanel.ResumeLayout();
            this.csvPanel.ResumeLayout();
            this.infoPanel.ResumeLayout();
            this.toolsCmd.ResumeLayout();
            this.ResumeLayout(false);
        }
    }
}
