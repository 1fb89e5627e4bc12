namespace ManagedFramework.Device.Range
{
    partial class RangeEditorForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeEditorForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonSaveExit = new AccessLvl.AdvUIButton();
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelOutputNumber = new AdvUIControls.AdvUILabel();
            this.uiLabelOutputNumberValue = new AdvUIControls.AdvUILabel();
            this.uiLabelLowerWeight = new AdvUIControls.AdvUILabel();
            this.uiTextBoxLowerWeight = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButtonClearDescription = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelUpperWeight = new AdvUIControls.AdvUILabel();
            this.uiTextBoxUpperWeight = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelScale = new AdvUIControls.AdvUILabel();
            this.uiLabelScaleValue = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridCmd);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "RANGE";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSaveExit);
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 10;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonSaveExit
            // 
            this.uiButtonSaveExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.uiButtonSaveExit.Name = "uiButtonSaveExit";
            this.uiButtonSaveExit.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonSaveExit.SmartImage")));
            this.uiButtonSaveExit.TabIndex = 4;
            this.uiButtonSaveExit.Text = "Save and exit";
            this.uiButtonSaveExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveExit_Click);
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel.Children.Add(this.uiLabelOutputNumber, ((uint)(0)), ((uint)(1)));
            this.uiGridPanel.Children.Add(this.uiLabelOutputNumberValue, ((uint)(1)), ((uint)(1)));
            this.uiGridPanel.Children.Add(this.uiLabelLowerWeight, ((uint)(0)), ((uint)(2)));
            this.uiGridPanel.Children.Add(this.uiTextBoxLowerWeight, ((uint)(1)), ((uint)(2)));
            this.uiGridPanel.Children.Add(this.uiLabelUpperWeight, ((uint)(0)), ((uint)(3)));
            this.uiGridPanel.Children.Add(this.uiTextBoxUpperWeight, ((uint)(1)), ((uint)(3)));
            this.uiGridPanel.Children.Add(this.uiLabelScale, ((uint)(0)), ((uint)(0)));
            this.uiGridPanel.Children.Add(this.uiLabelScaleValue, ((uint)(1)), ((uint)(0)));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 65, 630, 370);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel.TabIndex = 11;
            // 
            // uiLabelOutputNumber
            // 
            this.uiLabelOutputNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelOutputNumber.Name = "uiLabelOutputNumber";
            this.uiLabelOutputNumber.TabIndex = 8;
            this.uiLabelOutputNumber.Text = "Output";
            // 
            // uiLabelOutputNumberValue
            // 
            this.uiLabelOutputNumberValue.BorderThickness = 1;
            this.uiLabelOutputNumberValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelOutputNumberValue.Font = new System.Drawing.Font("Roboto Medium", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelOutputNumberValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelOutputNumberValue.Name = "uiLabelOutputNumberValue";
            this.uiLabelOutputNumberValue.TabIndex = 8;
            this.uiLabelOutputNumberValue.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelLowerWeight
            // 
            this.uiLabelLowerWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelLowerWeight.Name = "uiLabelLowerWeight";
            this.uiLabelLowerWeight.TabIndex = 8;
            this.uiLabelLowerWeight.Text = "Min";
            // 
            // uiTextBoxLowerWeight
            // 
            this.uiTextBoxLowerWeight.Buttons.Add(this.uiTextBoxButtonClearDescription);
            this.uiTextBoxLowerWeight.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "WeightMin", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxLowerWeight.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Number;
            this.uiTextBoxLowerWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiTextBoxLowerWeight.Name = "uiTextBoxLowerWeight";
            this.uiTextBoxLowerWeight.TabIndex = 1;
            // 
            // uiTextBoxButtonClearDescription
            // 
            this.uiTextBoxButtonClearDescription.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButtonClearDescription.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearDescription.BorderThickness = 0;
            this.uiTextBoxButtonClearDescription.HorizontalAlignment = Renvaren.UIElements.HAlignment.Near;
            this.uiTextBoxButtonClearDescription.Name = "uiTextBoxButtonClearDescription";
            this.uiTextBoxButtonClearDescription.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonClearDescription.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButtonClearDescription.StateIcon = Renvaren.UIElements.StateIcon.Error;
            this.uiTextBoxButtonClearDescription.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // uiLabelUpperWeight
            // 
            this.uiLabelUpperWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelUpperWeight.Name = "uiLabelUpperWeight";
            this.uiLabelUpperWeight.TabIndex = 8;
            this.uiLabelUpperWeight.Text = "Max";
            // 
            // uiTextBoxUpperWeight
            // 
            this.uiTextBoxUpperWeight.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBoxUpperWeight.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "WeightMax", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxUpperWeight.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Number;
            this.uiTextBoxUpperWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiTextBoxUpperWeight.Name = "uiTextBoxUpperWeight";
            this.uiTextBoxUpperWeight.TabIndex = 1;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Near;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Error;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // uiLabelScale
            // 
            this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelScale.Name = "uiLabelScale";
            this.uiLabelScale.TabIndex = 8;
            this.uiLabelScale.Text = "Scale";
            // 
            // uiLabelScaleValue
            // 
            this.uiLabelScaleValue.BorderThickness = 1;
            this.uiLabelScaleValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelScaleValue.Font = new System.Drawing.Font("Roboto Medium", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelScaleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.uiLabelScaleValue.Name = "uiLabelScaleValue";
            this.uiLabelScaleValue.TabIndex = 8;
            this.uiLabelScaleValue.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // RangeEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RangeEditorForm";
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
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelOutputNumber;
        private AdvUIControls.AdvUILabel uiLabelOutputNumberValue;
        private AdvUIControls.AdvUILabel uiLabelLowerWeight;
        private AdvUIControls.AdvUITextBox uiTextBoxLowerWeight;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonClearDescription;
        private AdvUIControls.AdvUITextBox uiTextBoxUpperWeight;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUILabel uiLabelUpperWeight;
        private AdvUIControls.AdvUILabel uiLabelScale;
        private AdvUIControls.AdvUILabel uiLabelScaleValue;


    }
}
