namespace Catalogue.Field
{
    partial class Editor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonSaveExit = new AccessLvl.AdvUIButton();
            this.uiUniformGridValues = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelDelete = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiTextBoxCode = new AdvUIControls.AdvUITextBox();
            this.uiLabelValue = new AdvUIControls.AdvUILabel();
            this.uiUniformGridEnabled = new Renvaren.UIElements.UIUniformGrid();
            this.uiRadioButtonPrintNever = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioButtonPrintAlways = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioButtonPrintFirstWeighing = new AdvUIControls.AdvUIRadioButton();
            this.uiRadioButtonPrintSecondWeighing = new AdvUIControls.AdvUIRadioButton();
            this.uiLabelPrint = new AdvUIControls.AdvUILabel();
            this.uiTextBoxValue = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelText = new AdvUIControls.AdvUILabel();
            this.uiTextBoxText = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiCheckBoxEnabled = new AdvUIControls.AdvUICheckBox();
            this.uiLabelPrintTextAlways = new AdvUIControls.AdvUILabel();
            this.uiCheckBoxPrintText = new AdvUIControls.AdvUICheckBox();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridCmd);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridValues);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "FIELD";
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
            this.uiButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonSaveExit
            // 
            this.uiButtonSaveExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiButtonSaveExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonSaveExit.Name = "uiButtonSaveExit";
            this.uiButtonSaveExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveExit.SmartImage")));
            this.uiButtonSaveExit.TabIndex = 4;
            this.uiButtonSaveExit.Text = "Save and exit";
            this.uiButtonSaveExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveExit_Click);
            // 
            // uiUniformGridValues
            // 
            this.uiUniformGridValues.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridValues.Children.Add(this.uiLabelDelete, 0, 4);
            this.uiUniformGridValues.Children.Add(this.uiLabelCode, 0, 0);
            this.uiUniformGridValues.Children.Add(this.uiTextBoxCode, 1, 0);
            this.uiUniformGridValues.Children.Add(this.uiLabelValue, 0, 2);
            this.uiUniformGridValues.Children.Add(this.uiUniformGridEnabled, 1, 3);
            this.uiUniformGridValues.Children.Add(this.uiLabelPrint, 0, 3);
            this.uiUniformGridValues.Children.Add(this.uiTextBoxValue, 1, 2);
            this.uiUniformGridValues.Children.Add(this.uiLabelText, 0, 1);
            this.uiUniformGridValues.Children.Add(this.uiTextBoxText, 1, 1);
            this.uiUniformGridValues.Children.Add(this.uiCheckBoxEnabled, 1, 4);
            this.uiUniformGridValues.Children.Add(this.uiLabelPrintTextAlways, 0, 5);
            this.uiUniformGridValues.Children.Add(this.uiCheckBoxPrintText, 1, 5);
            this.uiUniformGridValues.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            this.uiUniformGridValues.Name = "uiUniformGridValues";
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiUniformGridValues.TabIndex = 10;
            // 
            // uiLabelDelete
            // 
            this.uiLabelDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 46);
            this.uiLabelDelete.Name = "uiLabelDelete";
            this.uiLabelDelete.Text = "Delete";
            this.uiLabelDelete.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 46);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 2;
            this.uiLabelCode.Text = "Code";
            this.uiLabelCode.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiTextBoxCode
            // 
            this.uiTextBoxCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 410, 46);
            this.uiTextBoxCode.Name = "uiTextBoxCode";
            this.uiTextBoxCode.ReadOnly = true;
            this.uiTextBoxCode.ShowKeyboardOnFocus = true;
            this.uiTextBoxCode.TabIndex = 3;
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 46);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TabIndex = 4;
            this.uiLabelValue.Text = "Value";
            this.uiLabelValue.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiUniformGridEnabled
            // 
            this.uiUniformGridEnabled.Children.Add(this.uiRadioButtonPrintNever);
            this.uiUniformGridEnabled.Children.Add(this.uiRadioButtonPrintAlways);
            this.uiUniformGridEnabled.Children.Add(this.uiRadioButtonPrintFirstWeighing);
            this.uiUniformGridEnabled.Children.Add(this.uiRadioButtonPrintSecondWeighing);
            this.uiUniformGridEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 2, 2, 2, 2, 406, 79);
            this.uiUniformGridEnabled.Name = "uiUniformGridEnabled";
            this.uiUniformGridEnabled.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiUniformGridEnabled.RoundedCornerRadius = 3;
            this.uiUniformGridEnabled.TabIndex = 11;
            // 
            // uiRadioButtonPrintNever
            // 
            this.uiRadioButtonPrintNever.Checked = true;
            this.uiRadioButtonPrintNever.IsFocusable = false;
            this.uiRadioButtonPrintNever.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 206, 36);
            this.uiRadioButtonPrintNever.Name = "uiRadioButtonPrintNever";
            this.uiRadioButtonPrintNever.TabIndex = 4;
            this.uiRadioButtonPrintNever.Text = "Never";
            // 
            // uiRadioButtonPrintAlways
            // 
            this.uiRadioButtonPrintAlways.IsFocusable = false;
            this.uiRadioButtonPrintAlways.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 36);
            this.uiRadioButtonPrintAlways.Name = "uiRadioButtonPrintAlways";
            this.uiRadioButtonPrintAlways.TabIndex = 3;
            this.uiRadioButtonPrintAlways.Text = "Always";
            // 
            // uiRadioButtonPrintFirstWeighing
            // 
            this.uiRadioButtonPrintFirstWeighing.IsFocusable = false;
            this.uiRadioButtonPrintFirstWeighing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 36);
            this.uiRadioButtonPrintFirstWeighing.Name = "uiRadioButtonPrintFirstWeighing";
            this.uiRadioButtonPrintFirstWeighing.TabIndex = 3;
            this.uiRadioButtonPrintFirstWeighing.Text = "First weighing";
            // 
            // uiRadioButtonPrintSecondWeighing
            // 
            this.uiRadioButtonPrintSecondWeighing.IsFocusable = false;
            this.uiRadioButtonPrintSecondWeighing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 36);
            this.uiRadioButtonPrintSecondWeighing.Name = "uiRadioButtonPrintSecondWeighing";
            this.uiRadioButtonPrintSecondWeighing.TabIndex = 3;
            this.uiRadioButtonPrintSecondWeighing.Text = "Second weighing";
            // 
            // uiLabelPrint
            // 
            this.uiLabelPrint.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 83);
            this.uiLabelPrint.Name = "uiLabelPrint";
            this.uiLabelPrint.TabIndex = 12;
            this.uiLabelPrint.Text = "Print";
            this.uiLabelPrint.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiTextBoxValue
            // 
            this.uiTextBoxValue.Buttons.Add(this.uiTextBoxButton2);
            this.uiTextBoxValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Value", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 410, 46);
            this.uiTextBoxValue.Name = "uiTextBoxValue";
            this.uiTextBoxValue.ShowKeyboardOnFocus = true;
            this.uiTextBoxValue.TabIndex = 13;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Close;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.NotEmpty;
            // 
            // uiLabelText
            // 
            this.uiLabelText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 46);
            this.uiLabelText.Name = "uiLabelText";
            this.uiLabelText.TabIndex = 4;
            this.uiLabelText.Text = "Text";
            this.uiLabelText.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiTextBoxText
            // 
            this.uiTextBoxText.Buttons.Add(this.uiTextBoxButton4);
            this.uiTextBoxText.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Text", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 410, 46);
            this.uiTextBoxText.Name = "uiTextBoxText";
            this.uiTextBoxText.ShowKeyboardOnFocus = true;
            this.uiTextBoxText.TabIndex = 3;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(50, 50);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Close;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.NotEmpty;
            // 
            // uiCheckBoxEnabled
            // 
            this.uiCheckBoxEnabled.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Delete", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckBoxEnabled.IsFocusable = false;
            this.uiCheckBoxEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 410, 46);
            this.uiCheckBoxEnabled.Name = "uiCheckBoxEnabled";
            this.uiCheckBoxEnabled.TabIndex = 2;
            // 
            // uiLabelPrintTextAlways
            // 
            this.uiLabelPrintTextAlways.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 46);
            this.uiLabelPrintTextAlways.Name = "uiLabelPrintTextAlways";
            this.uiLabelPrintTextAlways.TabIndex = 14;
            this.uiLabelPrintTextAlways.Text = "Print text always";
            this.uiLabelPrintTextAlways.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiCheckBoxPrintText
            // 
            this.uiCheckBoxPrintText.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "PrintTextAlways", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckBoxPrintText.IsFocusable = false;
            this.uiCheckBoxPrintText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 410, 46);
            this.uiCheckBoxPrintText.Name = "uiCheckBoxPrintText";
            this.uiCheckBoxPrintText.TabIndex = 2;
            // 
            // Editor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.uiElementPanelControl);
            this.Name = "Editor";
            this.Text = "Editor";
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonSaveExit;
        private Renvaren.UIElements.UIGridPanel uiUniformGridValues;
        private AdvUIControls.AdvUILabel uiLabelDelete;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUITextBox uiTextBoxCode;
        private AdvUIControls.AdvUILabel uiLabelValue;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridEnabled;
        private AdvUIControls.AdvUIRadioButton uiRadioButtonPrintNever;
        private AdvUIControls.AdvUIRadioButton uiRadioButtonPrintAlways;
        private AdvUIControls.AdvUILabel uiLabelPrint;
        private AdvUIControls.AdvUITextBox uiTextBoxValue;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUILabel uiLabelText;
        private AdvUIControls.AdvUITextBox uiTextBoxText;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUICheckBox uiCheckBoxEnabled;
        private AdvUIControls.AdvUIRadioButton uiRadioButtonPrintFirstWeighing;
        private AdvUIControls.AdvUIRadioButton uiRadioButtonPrintSecondWeighing;
        private AdvUIControls.AdvUILabel uiLabelPrintTextAlways;
        private AdvUIControls.AdvUICheckBox uiCheckBoxPrintText;
    }
}
