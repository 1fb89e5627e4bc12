using CbHardwareConfiguration;
using DorteTor.AdvUIControls;
namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class FormEstimatedCalibration
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControlEstimatedCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelEstimatedCalibrationForm;
        private Renvaren.UIElements.UIGridPanel uiGridPanelEstimatedCalibration;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCells;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelScaleMaxLoad;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCellMaxLoad;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelInitialTare;
        private DorteTor.AdvUIControls.AdvUILabel pLblSensitivity;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCellNr;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton9;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCapacity;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCellMaxLoad;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtInitialTare;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtSensitivity;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCancel;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonConfirm;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEstimatedCalibration));
            this.uiElementPanelControlEstimatedCalibration = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelEstimatedCalibrationForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanelEstimatedCalibration = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCells = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelScaleMaxLoad = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCellMaxLoad = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelInitialTare = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblSensitivity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtCellNr = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton9 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtCapacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtCellMaxLoad = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtInitialTare = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtSensitivity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControlEstimatedCalibration)).SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlEstimatedCalibration
            // 
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControlEstimatedCalibration)).Children.Add(this.uiGridPanel1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControlEstimatedCalibration)).Children.Add(this.uiGridPanel2);
            resources.ApplyResources(this.uiElementPanelControlEstimatedCalibration, "uiElementPanelControlEstimatedCalibration");
            this.uiElementPanelControlEstimatedCalibration.Name = "uiElementPanelControlEstimatedCalibration";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelEstimatedCalibrationForm, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanelEstimatedCalibration, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelEstimatedCalibrationForm
            // 
            this.uiLabelEstimatedCalibrationForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelEstimatedCalibrationForm.Name = "uiLabelEstimatedCalibrationForm";
            resources.ApplyResources(this.uiLabelEstimatedCalibrationForm, "uiLabelEstimatedCalibrationForm");
            // 
            // uiGridPanelEstimatedCalibration
            // 
            this.uiGridPanelEstimatedCalibration.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.uiLabelCells, 0, 0);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.uiLabelScaleMaxLoad, 0, 1);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.uiLabelCellMaxLoad, 0, 2);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.uiLabelInitialTare, 0, 3);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pLblSensitivity, 0, 4);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pTxtCellNr, 1, 0);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pTxtCapacity, 1, 1);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pTxtCellMaxLoad, 1, 2);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pTxtInitialTare, 1, 3);
            this.uiGridPanelEstimatedCalibration.Children.Add(this.pTxtSensitivity, 1, 4);
            this.uiGridPanelEstimatedCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.uiGridPanelEstimatedCalibration.Name = "uiGridPanelEstimatedCalibration";
            this.uiGridPanelEstimatedCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelEstimatedCalibration.TabIndex = 1;
            // 
            // uiLabelCells
            // 
            this.uiLabelCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.uiLabelCells.Name = "uiLabelCells";
            resources.ApplyResources(this.uiLabelCells, "uiLabelCells");
            this.uiLabelCells.TextAlignment = DorteTor.AdvUIControls.AdvUIConstants.AdvAlignment.MiddleLeft;
            // 
            // uiLabelScaleMaxLoad
            // 
            this.uiLabelScaleMaxLoad.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.uiLabelScaleMaxLoad.Name = "uiLabelScaleMaxLoad";
            this.uiLabelScaleMaxLoad.TabIndex = 1;
            resources.ApplyResources(this.uiLabelScaleMaxLoad, "uiLabelScaleMaxLoad");
            this.uiLabelScaleMaxLoad.TextAlignment = DorteTor.AdvUIControls.AdvUIConstants.AdvAlignment.MiddleLeft;
            // 
            // uiLabelCellMaxLoad
            // 
            this.uiLabelCellMaxLoad.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.uiLabelCellMaxLoad.Name = "uiLabelCellMaxLoad";
            this.uiLabelCellMaxLoad.TabIndex = 2;
            resources.ApplyResources(this.uiLabelCellMaxLoad, "uiLabelCellMaxLoad");
            this.uiLabelCellMaxLoad.TextAlignment = DorteTor.AdvUIControls.AdvUIConstants.AdvAlignment.MiddleLeft;
            // 
            // uiLabelInitialTare
            // 
            this.uiLabelInitialTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.uiLabelInitialTare.Name = "uiLabelInitialTare";
            this.uiLabelInitialTare.TabIndex = 3;
            resources.ApplyResources(this.uiLabelInitialTare, "uiLabelInitialTare");
            this.uiLabelInitialTare.TextAlignment = DorteTor.AdvUIControls.AdvUIConstants.AdvAlignment.MiddleLeft;
            //
            //pLblSensitivity
            //
            this.pLblSensitivity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pLblSensitivity.Name = "pLblSensitivity";
            this.pLblSensitivity.TabIndex = 3;
            resources.ApplyResources(this.pLblSensitivity, "pLblSensitivity");
            this.pLblSensitivity.TextAlignment = DorteTor.AdvUIControls.AdvUIConstants.AdvAlignment.MiddleLeft;
            // 
            // pTxtCellNr
            // 
            this.pTxtCellNr.Buttons.Add(this.uiTextBoxButton9);
            this.pTxtCellNr.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtCellNr.DefaultText = "1";
            this.pTxtCellNr.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pTxtCellNr.MaxLength = 2;
            this.pTxtCellNr.MaxValue = 12;
            this.pTxtCellNr.MinValue = 1;
            this.pTxtCellNr.Name = "pTxtCellNr";
            this.pTxtCellNr.TabIndex = 11;
            this.uiTextBoxButton9.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton9.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.BorderThickness = 0;
            this.uiTextBoxButton9.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton9.Name = "uiTextBoxButton9";
            this.uiTextBoxButton9.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton9.StateIcon = Renvaren.UIElements.StateIcon.Extra;
            this.uiTextBoxButton9.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // pTxtCapacity
            // 
            this.pTxtCapacity.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtCapacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Capacity", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCapacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtCapacity.Enabled = false;
            this.pTxtCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pTxtCapacity.MaxLength = 15;
            this.pTxtCapacity.MinValue = 0;
            this.pTxtCapacity.Name = "pTxtCapacity";
            this.pTxtCapacity.TabIndex = 11;
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Extra;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // pTxtCellMaxLoad
            // 
            this.pTxtCellMaxLoad.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtCellMaxLoad.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtCellMaxLoad.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pTxtCellMaxLoad.MaxLength = 15;
            this.pTxtCellMaxLoad.MinValue = 0;
            this.pTxtCellMaxLoad.Name = "pTxtCellMaxLoad";
            this.pTxtCellMaxLoad.TabIndex = 11;
            resources.ApplyResources(this.pTxtCellMaxLoad, "pTxtCellMaxLoad");
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Extra;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // pTxtInitialTare
            // 
            this.pTxtInitialTare.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtInitialTare.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtInitialTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pTxtInitialTare.MaxLength = 15;
            this.pTxtInitialTare.MinValue = 0;
            this.pTxtInitialTare.Name = "pTxtInitialTare";
            this.pTxtInitialTare.TabIndex = 11;
            resources.ApplyResources(this.pTxtInitialTare, "pTxtInitialTare");
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Extra;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // pTxtSensitivity
            // 
            this.pTxtSensitivity.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtSensitivity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtSensitivity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 64);
            this.pTxtSensitivity.MaxLength = 15;
            this.pTxtSensitivity.MinValue = 0;
            this.pTxtSensitivity.Name = "pTxtSensitivity";
            this.pTxtSensitivity.Padding = new Renvaren.UIElements.Thickness(1);
            this.pTxtSensitivity.TabIndex = 11;
            resources.ApplyResources(this.pTxtSensitivity, "pTxtSensitivity");
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Extra;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiButtonCancel, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonConfirm, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 1;
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 9;
            resources.ApplyResources(this.uiButtonCancel, "uiButtonCancel");
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonConfirm
            // 
            this.uiButtonConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonConfirm.Name = "uiButtonConfirm";
            this.uiButtonConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonConfirm.SmartImage")));
            this.uiButtonConfirm.TabIndex = 8;
            resources.ApplyResources(this.uiButtonConfirm, "uiButtonConfirm");
            this.uiButtonConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonConfirm_Click);
            // 
            // FormEstimatedCalibration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlEstimatedCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEstimatedCalibration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControlEstimatedCalibration)).ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
