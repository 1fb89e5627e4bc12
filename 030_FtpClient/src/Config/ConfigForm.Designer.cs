namespace FtpClient.Config {
  partial class ConfigForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
      this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
      this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
      this.configPanel = new ConfigPanel();
      this.uiLabelCaption = new AdvUIControls.AdvUICaption();
      this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
      this.uiButtonClose = new AdvUIControls.AdvUIButton();
      this.uiButtonSaveAndExit = new AdvUIControls.AdvUIButton();
      this.uiElementPanelControl.SuspendElementLayout();
      this.configPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControl
      // 
      this.uiElementPanelControl.Children.Add(this.uiGridPanelBack);
      this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiElementPanelControl.Name = "uiElementPanelControl";
      this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
      // 
      // uiGridPanelBack
      // 
      this.uiGridPanelBack.Children.Add(this.configPanel, 0, 1);
      this.uiGridPanelBack.Children.Add(this.uiLabelCaption, 0, 0);
      this.uiGridPanelBack.Children.Add(this.uiUniformGrid, 0, 2);
      this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
      this.uiGridPanelBack.Name = "uiGridPanelBack";
      this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
      this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
      this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
      // 
      // configPanel
      // 
      this.configPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
      this.configPanel.Name = "configPanel";
      // 
      // uiLabelCaption
      // 
      this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
      this.uiLabelCaption.Name = "uiLabelCaption";
      this.uiLabelCaption.TabIndex = 1;
      this.uiLabelCaption.Text = "FTP/SFTP CLIENT CONFIGURATION";
      // 
      // uiUniformGrid
      // 
      this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
      this.uiUniformGrid.Children.Add(this.uiButtonClose);
      this.uiUniformGrid.Children.Add(this.uiButtonSaveAndExit);
      this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
      this.uiUniformGrid.Name = "uiUniformGrid";
      this.uiUniformGrid.Rows = 1;
      this.uiUniformGrid.TabIndex = 2;
      // 
      // uiButtonClose
      // 
      this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
      this.uiButtonClose.Name = "uiButtonClose";
      this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
      this.uiButtonClose.Text = "Close";
      this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
      // 
      // uiButtonSaveAndExit
      // 
      this.uiButtonSaveAndExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
      this.uiButtonSaveAndExit.Name = "uiButtonSaveAndExit";
      this.uiButtonSaveAndExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveAndExit.SmartImage")));
      this.uiButtonSaveAndExit.TabIndex = 1;
      this.uiButtonSaveAndExit.Text = "Save and exit";
      this.uiButtonSaveAndExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveAndExit_Click);
      // 
      // ConfigForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ConfigForm";
      this.Text = "ConfigForm";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.form_Load);
      this.uiElementPanelControl.ResumeElementLayout(false);
      this.configPanel.ResumeLayout();
      this.ResumeLayout(false);
    }

    private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
    private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
    private ConfigPanel configPanel;
    private AdvUIControls.AdvUICaption uiLabelCaption;
    private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
    private AdvUIControls.AdvUIButton uiButtonClose;
    private AdvUIControls.AdvUIButton uiButtonSaveAndExit;
  }
}
