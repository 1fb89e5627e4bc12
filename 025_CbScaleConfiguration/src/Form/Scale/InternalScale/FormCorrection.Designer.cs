namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class FormCorrection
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
            // components is never assigned in this class, so the null check is what keeps disposal
            // from throwing.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCorrection));
            this.uiElementPanelControlCorrection = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCorrectionForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanelCorrection = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCorrectionValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiButtonOk = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pTxtCorrection = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControlCorrection.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlCorrection
            // 
            this.uiElementPanelControlCorrection.Children.Add(this.uiLabelCorrectionForm);
            this.uiElementPanelControlCorrection.Children.Add(this.uiGridPanelCorrection);
            resources.ApplyResources(this.uiElementPanelControlCorrection, "uiElementPanelControlCorrection");
            this.uiElementPanelControlCorrection.Name = "uiElementPanelControlCorrection";
            // 
            // uiLabelCorrectionForm
            // 
            this.uiLabelCorrectionForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCorrectionForm.Name = "uiLabelCorrectionForm";
            resources.ApplyResources(this.uiLabelCorrectionForm, "uiLabelCorrectionForm");
            // 
            // uiGridPanelCorrection
            // 
            this.uiGridPanelCorrection.Children.Add(this.uiLabelCorrectionValue, 0, 0);
            this.uiGridPanelCorrection.Children.Add(this.uiButtonOk, 0, 4);
            this.uiGridPanelCorrection.Children.Add(this.uiButtonCancel, 0, 4);
            this.uiGridPanelCorrection.Children.Add(this.pTxtCorrection, 0, 2);
            this.uiGridPanelCorrection.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCorrection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 60, 0, 0, 410, 180);
            this.uiGridPanelCorrection.Name = "uiGridPanelCorrection";
            this.uiGridPanelCorrection.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCorrection.Rows.Add(new Renvaren.UIElements.GridLinePosition(5D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCorrection.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCorrection.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCorrection.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCorrection.TabIndex = 1;
            // 
            // uiLabelCorrectionValue
            // 
            this.uiLabelCorrectionValue.BorderThickness = 1;
            this.uiLabelCorrectionValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 410, 34);
            this.uiLabelCorrectionValue.Name = "uiLabelCorrectionValue";
            resources.ApplyResources(this.uiLabelCorrectionValue, "uiLabelCorrectionValue");
            this.uiLabelCorrectionValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiButtonOk
            // 
            this.uiButtonOk.ClickAction = null;
            this.uiButtonOk.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 50);
            this.uiButtonOk.Name = "uiButtonOk";
            this.uiButtonOk.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonOk.SmartImage")));
            this.uiButtonOk.TabIndex = 1;
            resources.ApplyResources(this.uiButtonOk, "uiButtonOk");
            this.uiButtonOk.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonOk_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.ClickAction = null;
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 2;
            resources.ApplyResources(this.uiButtonCancel, "uiButtonCancel");
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // pTxtCorrection
            // 
            this.pTxtCorrection.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtCorrection.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            resources.ApplyResources(this.pTxtCorrection, "pTxtCorrection");
            this.pTxtCorrection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 410, 69);
            this.pTxtCorrection.MaxLength = 15;
            this.pTxtCorrection.Name = "pTxtCorrection";
            this.pTxtCorrection.TabIndex = 11;
            this.pTxtCorrection.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.XPicture_Small;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Visible;
            // 
            // FormCorrection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlCorrection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormCorrection";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlCorrection.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlCorrection;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCorrectionForm;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCorrection;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelCorrectionValue;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonOk;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCancel;
        /// <summary>
        /// Holds the correction with the culture's decimal separator; uiButtonOk_Click rewrites it
        /// to "." before saving, so "0,25" is stored as "0.25" under a comma culture.
        /// </summary>
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCorrection;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
    }
}
