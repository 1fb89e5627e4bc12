namespace DoubleWeighing.ProgressiveNumber
{
    partial class Editor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonSaveExit = new AccessLvl.AdvUIButton();
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelProgressive = new AdvUIControls.AdvUILabel();
            this.uiTextBoxProgressive = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButtonClearCode = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridCmd);
            this.uiElementPanelControl.Children.Add(this.uiGridPanelData);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "PROGRESSIVE NUMBER";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSaveExit);
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 9;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonSaveExit
            // 
            this.uiButtonSaveExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonSaveExit.Name = "uiButtonSaveExit";
            this.uiButtonSaveExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveExit.SmartImage")));
            this.uiButtonSaveExit.TabIndex = 4;
            this.uiButtonSaveExit.Text = "Save and exit";
            this.uiButtonSaveExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveExit_Click);
            // 
            // uiGridPanelData
            // 
            this.uiGridPanelData.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanelData.Children.Add(this.uiLabelProgressive, 0, 0);
            this.uiGridPanelData.Children.Add(this.uiTextBoxProgressive, 1, 0);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 5, 45, 5, 0, 630, 80);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.TabIndex = 10;
            // 
            // uiLabelProgressive
            // 
            this.uiLabelProgressive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 74);
            this.uiLabelProgressive.Name = "uiLabelProgressive";
            this.uiLabelProgressive.TabIndex = 8;
            this.uiLabelProgressive.Text = "Progressive number";
            // 
            // uiTextBoxProgressive
            // 
            this.uiTextBoxProgressive.Buttons.Add(this.uiTextBoxButtonClearCode);
            this.uiTextBoxProgressive.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Progressive", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxProgressive.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.uiTextBoxProgressive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 74);
            this.uiTextBoxProgressive.MaxLength = 6;
            this.uiTextBoxProgressive.MaxValue = 999999;
            this.uiTextBoxProgressive.MinValue = 0;
            this.uiTextBoxProgressive.Name = "uiTextBoxProgressive";
            this.uiTextBoxProgressive.ShowKeyboardOnFocus = true;
            this.uiTextBoxProgressive.TabIndex = 9;
            // 
            // uiTextBoxButtonClearCode
            // 
            this.uiTextBoxButtonClearCode.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButtonClearCode.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearCode.BorderThickness = 0;
            this.uiTextBoxButtonClearCode.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButtonClearCode.Name = "uiTextBoxButtonClearCode";
            this.uiTextBoxButtonClearCode.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearCode.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButtonClearCode.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButtonClearCode.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // Editor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Editor";
            this.Text = "Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonSaveExit;
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;
        private AdvUIControls.AdvUILabel uiLabelProgressive;
        private AdvUIControls.AdvUITextBox uiTextBoxProgressive;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonClearCode;
    }
}
