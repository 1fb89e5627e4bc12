namespace CbHardwareConfiguration
{
    internal partial class COMConfigurationListForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COMConfigurationListForm));
            this.uiElementPanelControl = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new DorteTor.AdvUIControls.AdvUICaption();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.lblMsgAlert = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLstComponent = new DorteTor.AdvUIControls.AdvUIListView();
            this.defaultTemplate1 = new ComboCOMTemplate();
            this.selectedTemplate1 = new ComboCOMTemplate();
            this.uiElementPanelControl.SuspendElementLayout();
            this.defaultTemplate1.SuspendLayout();
            this.selectedTemplate1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.AutoColors = true;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLstComponent, 0, 2);
            this.uiGridPanel1.Children.Add(this.lblMsgAlert, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 6;
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.AutoColors = true;
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 5;
            resources.ApplyResources(this.uiLabelCaption, "uiLabelCaption");
            // 
            // pBtnClose
            // 
            this.pBtnClose.AutoColors = true;
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 7;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // lblMsgAlert
            // 
            this.lblMsgAlert.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.lblMsgAlert.Name = "lblMsgAlert";
            this.lblMsgAlert.Padding = new Renvaren.UIElements.Thickness(9, 3, 9, 3);
            this.lblMsgAlert.TabIndex = 8;
            resources.ApplyResources(this.lblMsgAlert, "lblMsgAlert");
            this.lblMsgAlert.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // pLstComponent
            // 
            this.pLstComponent.AutoColors = true;
            this.pLstComponent.BounceMode = Renvaren.UIElements.BounceMode.None;
            this.pLstComponent.DataTemplate = this.defaultTemplate1;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 330);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedDataTemplate = this.selectedTemplate1;
            this.pLstComponent.TabIndex = 4;
            this.pLstComponent.SelectedIndexChanged += new Renvaren.UIElements.SelectedIndexChangedEventHandler(this.pLstComponent_SelectedIndexChanged);
            // 
            // defaultTemplate1
            // 
            this.defaultTemplate1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 70);
            this.defaultTemplate1.Name = "defaultTemplate1";
            // 
            // selectedTemplate1
            // 
            this.selectedTemplate1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 70);
            this.selectedTemplate1.Name = "selectedTemplate1";
            // 
            // COMConfigurationListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "COMConfigurationListForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.defaultTemplate1.ResumeLayout();
            this.selectedTemplate1.ResumeLayout();
            this.ResumeLayout(false);
        }

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCaption;
        private DorteTor.AdvUIControls.AdvUIListView pLstComponent;
        private ComboCOMTemplate selectedTemplate1;
        private ComboCOMTemplate defaultTemplate1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private DorteTor.AdvUIControls.AdvUILabel lblMsgAlert;
    }
}
