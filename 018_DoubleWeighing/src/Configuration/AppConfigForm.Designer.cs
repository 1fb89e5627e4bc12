namespace DoubleWeighing.Configuration
{
    partial class AppConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private CfgDataPanel cfgDataPanel1;
        private CfgOtherPanel cfgOtherPanel1;
        private CfgInputPanel cfgInputPanel1;
        private CfgOutputPanel cfgOutputPanel1;
        private ConfigCmd configCmd;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.cfgDataPanel1 = new CfgDataPanel();
            this.cfgOtherPanel1 = new CfgOtherPanel();
            this.cfgInputPanel1 = new CfgInputPanel();
            this.cfgOutputPanel1 = new CfgOutputPanel();
            this.configCmd = new ConfigCmd();
            this.uiElementPanelControl.SuspendElementLayout();
            this.cfgDataPanel1.SuspendLayout();
            this.cfgOtherPanel1.SuspendLayout();
            this.cfgInputPanel1.SuspendLayout();
            this.cfgOutputPanel1.SuspendLayout();
            this.configCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiPagePanel);
            this.uiElementPanelControl.Children.Add(this.configCmd);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.cfgDataPanel1);
            this.uiPagePanel.Children.Add(this.cfgOtherPanel1);
            this.uiPagePanel.Children.Add(this.cfgInputPanel1);
            this.uiPagePanel.Children.Add(this.cfgOutputPanel1);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 80, 640, 400);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 3;
            // 
            // cfgDataPanel1
            // 
            this.cfgDataPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 400);
            this.cfgDataPanel1.Name = "cfgDataPanel1";
            // 
            // cfgOtherPanel1
            // 
            this.cfgOtherPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 400);
            this.cfgOtherPanel1.Name = "cfgOtherPanel1";
            this.cfgOtherPanel1.TabIndex = 1;
            // 
            // cfgInputPanel1
            // 
            this.cfgInputPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 400);
            this.cfgInputPanel1.Name = "cfgInputPanel1";
            this.cfgInputPanel1.TabIndex = 2;
            // 
            // cfgOutputPanel1
            // 
            this.cfgOutputPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 400);
            this.cfgOutputPanel1.Name = "cfgOutputPanel1";
            this.cfgOutputPanel1.TabIndex = 3;
            // 
            // configCmd
            // 
            this.configCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 80);
            this.configCmd.Name = "configCmd";
            this.configCmd.TabIndex = 4;
            // 
            // AppConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AppConfigForm";
            this.Text = "ConfigForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.cfgDataPanel1.ResumeLayout();
            this.cfgOtherPanel1.ResumeLayout();
            this.cfgInputPanel1.ResumeLayout();
            this.cfgOutputPanel1.ResumeLayout();
            this.configCmd.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
