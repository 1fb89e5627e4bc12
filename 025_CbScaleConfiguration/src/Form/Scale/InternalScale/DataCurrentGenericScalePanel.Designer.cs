namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class DataCurrentGenericScalePanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCurrentGenericScalePanel));
            this.uiGridPanelCurrentComplete = new Renvaren.UIElements.UIGridPanel();
            this.BtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanelCurrentDataValue = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCurrentWeight = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCurrentPoints = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiTextBoxCurrentWeight = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxCurrentPoints = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiButtonConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiGridPanelCurrentComplete
            // 
            this.uiGridPanelCurrentComplete.BorderColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.uiGridPanelCurrentComplete.BorderThickness = 1;
            this.uiGridPanelCurrentComplete.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanelCurrentComplete.Children.Add(this.BtnCancel, 0, 0);
            this.uiGridPanelCurrentComplete.Children.Add(this.uiGridPanelCurrentDataValue, 1, 0);
            this.uiGridPanelCurrentComplete.Children.Add(this.uiButtonConfirm, 2, 0);
            this.uiGridPanelCurrentComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentComplete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 100);
            this.uiGridPanelCurrentComplete.Name = "uiGridPanelCurrentComplete";
            this.uiGridPanelCurrentComplete.RoundedCornerRadius = 3;
            this.uiGridPanelCurrentComplete.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.DarkRed;
            this.BtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 112, 86);
            this.BtnCancel.MaterialBackColor = System.Drawing.Color.DarkRed;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Padding = new Renvaren.UIElements.Thickness(0);
            this.BtnCancel.PressedBackground.BackColor = System.Drawing.Color.FromArgb(162, 51, 51);
            this.BtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.SmartImage")));
            this.BtnCancel.TabIndex = 1;
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.BtnCancel.TextImageSpacing = 0;
            this.BtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiGridPanelCurrentDataValue
            // 
            this.uiGridPanelCurrentDataValue.CellPadding = new Renvaren.UIElements.Thickness(1);
            this.uiGridPanelCurrentDataValue.Children.Add(this.uiLabelCurrentWeight, 0, 0);
            this.uiGridPanelCurrentDataValue.Children.Add(this.uiLabelCurrentPoints, 1, 0);
            this.uiGridPanelCurrentDataValue.Children.Add(this.uiTextBoxCurrentWeight, 0, 1);
            this.uiGridPanelCurrentDataValue.Children.Add(this.uiTextBoxCurrentPoints, 1, 1);
            this.uiGridPanelCurrentDataValue.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentDataValue.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentDataValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 389, 86);
            this.uiGridPanelCurrentDataValue.Name = "uiGridPanelCurrentDataValue";
            this.uiGridPanelCurrentDataValue.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentDataValue.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCurrentDataValue.TabIndex = 2;
            // 
            // uiLabelCurrentWeight
            // 
            resources.ApplyResources(this.uiLabelCurrentWeight, "uiLabelCurrentWeight");
            this.uiLabelCurrentWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 192, 41);
            this.uiLabelCurrentWeight.Name = "uiLabelCurrentWeight";
            this.uiLabelCurrentWeight.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCurrentPoints
            // 
            resources.ApplyResources(this.uiLabelCurrentPoints, "uiLabelCurrentPoints");
            this.uiLabelCurrentPoints.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 192, 41);
            this.uiLabelCurrentPoints.Name = "uiLabelCurrentPoints";
            this.uiLabelCurrentPoints.TabIndex = 1;
            this.uiLabelCurrentPoints.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiTextBoxCurrentWeight
            // 
            resources.ApplyResources(this.uiTextBoxCurrentWeight, "uiTextBoxCurrentWeight");
            this.uiTextBoxCurrentWeight.IsFocusable = false;
            this.uiTextBoxCurrentWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 192, 41);
            this.uiTextBoxCurrentWeight.MaxLength = 16;
            this.uiTextBoxCurrentWeight.Name = "uiTextBoxCurrentWeight";
            this.uiTextBoxCurrentWeight.ReadOnly = true;
            this.uiTextBoxCurrentWeight.TabIndex = 2;
            this.uiTextBoxCurrentWeight.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            this.uiTextBoxCurrentWeight.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Default;
            // 
            // uiTextBoxCurrentPoints
            // 
            resources.ApplyResources(this.uiTextBoxCurrentPoints, "uiTextBoxCurrentPoints");
            this.uiTextBoxCurrentPoints.IsFocusable = false;
            this.uiTextBoxCurrentPoints.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 192, 41);
            this.uiTextBoxCurrentPoints.MaxLength = 16;
            this.uiTextBoxCurrentPoints.Name = "uiTextBoxCurrentPoints";
            this.uiTextBoxCurrentPoints.ReadOnly = true;
            this.uiTextBoxCurrentPoints.TabIndex = 3;
            this.uiTextBoxCurrentPoints.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            this.uiTextBoxCurrentPoints.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.Default;
            // 
            // uiButtonConfirm
            // 
            this.uiButtonConfirm.BackColor = System.Drawing.Color.DarkGreen;
            this.uiButtonConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 112, 86);
            this.uiButtonConfirm.MaterialBackColor = System.Drawing.Color.DarkGreen;
            this.uiButtonConfirm.Name = "uiButtonConfirm";
            this.uiButtonConfirm.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonConfirm.PressedBackground.BackColor = System.Drawing.Color.FromArgb(51, 131, 51);
            this.uiButtonConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonConfirm.SmartImage")));
            this.uiButtonConfirm.TabIndex = 1;
            resources.ApplyResources(this.uiButtonConfirm, "uiButtonConfirm");
            this.uiButtonConfirm.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonConfirm.TextImageSpacing = 0;
            this.uiButtonConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonConfirm_Click);
            // 
            // DataCurrentGenericScalePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.Children.Add(this.uiGridPanelCurrentComplete);
            this.Size = new System.Drawing.Size(640, 100);
            this.ResumeLayout();

        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanelCurrentComplete;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCurrentDataValue;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCurrentWeight;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCurrentPoints;
        internal DorteTor.AdvUIControls.AdvUIButton BtnCancel;
        internal DorteTor.AdvUIControls.AdvUIButton uiButtonConfirm;
        private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxCurrentWeight;
        private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxCurrentPoints;
    }
}
