namespace DoubleWeighingCatalogue.ADR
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
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonSaveExit = new AccessLvl.AdvUIButton();
            this.uiButtonLink = new AccessLvl.AdvUIButton();
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiTextBoxCode = new AdvUIControls.AdvUITextBox();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiLabelDescriptionValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeight = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightValue = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingStatus = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingStatusValue = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDateTime = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDateTimeValue = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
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
            this.uiGridPanelBack.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiUniformGridCmd, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelData, 0, 1);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "SET RECALL CODE";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSaveExit);
            this.uiUniformGridCmd.Children.Add(this.uiButtonLink);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 9;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonSaveExit
            // 
            this.uiButtonSaveExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonSaveExit.Name = "uiButtonSaveExit";
            this.uiButtonSaveExit.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonSaveExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveExit.SmartImage")));
            this.uiButtonSaveExit.TabIndex = 4;
            this.uiButtonSaveExit.Text = "Save and exit";
            this.uiButtonSaveExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveExit_Click);
            // 
            // uiButtonLink
            // 
            this.uiButtonLink.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonLink.Name = "uiButtonLink";
            this.uiButtonLink.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonLink.SmartImage")));
            this.uiButtonLink.TabIndex = 4;
            this.uiButtonLink.Text = "Plate";
            this.uiButtonLink.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLink_Click);
            // 
            // uiGridPanelData
            // 
            this.uiGridPanelData.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelData.Children.Add(this.uiLabelCode, 0, 0);
            this.uiGridPanelData.Children.Add(this.uiLabelDescription, 0, 1);
            this.uiGridPanelData.Children.Add(this.uiLabelWeighingStatus, 0, 2);
            this.uiGridPanelData.Children.Add(this.uiLabelFirstWeight, 0, 3);
            this.uiGridPanelData.Children.Add(this.uiLabelWeighingDateTime, 0, 4);
            this.uiGridPanelData.Children.Add(this.uiTextBoxCode, 1, 0);
            this.uiGridPanelData.Children.Add(this.uiLabelDescriptionValue, 1, 1);
            this.uiGridPanelData.Children.Add(this.uiLabelWeighingStatusValue, 1, 2);
            this.uiGridPanelData.Children.Add(this.uiLabelFirstWeightValue, 1, 3);
            this.uiGridPanelData.Children.Add(this.uiLabelWeighingDateTimeValue, 1, 4);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelData.TabIndex = 10;
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCode.IsHitTestVisible = true;
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 66);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 8;
            this.uiLabelCode.Text = "Code";
            this.uiLabelCode.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelFirstWeight
            // 
            this.uiLabelFirstWeight.Enabled = false;
            this.uiLabelFirstWeight.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelFirstWeight.IsHitTestVisible = true;
            this.uiLabelFirstWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 66);
            this.uiLabelFirstWeight.Name = "uiLabelFirstWeight";
            this.uiLabelFirstWeight.TabIndex = 8;
            this.uiLabelFirstWeight.Text = global::DoubleWeighingCatalogue.Localization.Resource.txt_FirstWeight;
            this.uiLabelFirstWeight.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Enabled = false;
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelDescription.IsHitTestVisible = true;
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 66);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 8;
            this.uiLabelDescription.Text = global::DoubleWeighingCatalogue.Localization.Resource.txt_PlateDescription;
            this.uiLabelDescription.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelWeighingStatus
            // 
            this.uiLabelWeighingStatus.Enabled = false;
            this.uiLabelWeighingStatus.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeighingStatus.IsHitTestVisible = true;
            this.uiLabelWeighingStatus.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 66);
            this.uiLabelWeighingStatus.Name = "uiLabelWeighingStatus";
            this.uiLabelWeighingStatus.TabIndex = 8;
            this.uiLabelWeighingStatus.Text = global::DoubleWeighingCatalogue.Localization.Resource.txt_Status;
            this.uiLabelWeighingStatus.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelWeighingDateTime
            // 
            this.uiLabelWeighingDateTime.Enabled = false;
            this.uiLabelWeighingDateTime.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeighingDateTime.IsHitTestVisible = true;
            this.uiLabelWeighingDateTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 66);
            this.uiLabelWeighingDateTime.Name = "uiLabelWeighingDateTime";
            this.uiLabelWeighingDateTime.TabIndex = 8;
            this.uiLabelWeighingDateTime.Text = global::DoubleWeighingCatalogue.Localization.Resource.txt_DateTime;
            this.uiLabelWeighingDateTime.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiTextBoxCode
            // 
            this.uiTextBoxCode.DefaultTextFont = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiTextBoxCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiTextBoxCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 416, 66);
            this.uiTextBoxCode.Name = "uiTextBoxCode";
            this.uiTextBoxCode.ShowKeyboardOnFocus = true;
            this.uiTextBoxCode.TabIndex = 9;
			this.uiTextBoxCode.EscPressed += new System.EventHandler(this.uiTextBoxCode_EscPressed);
			this.uiTextBoxCode.EnterPressed += new System.EventHandler(this.uiTextBoxCode_EnterPressed);
            // 
            // uiLabelDescriptionValue
            // 
            this.uiLabelDescriptionValue.BorderThickness = 1;
            this.uiLabelDescriptionValue.Enabled = false;
            this.uiLabelDescriptionValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelDescriptionValue.IsHitTestVisible = true;
            this.uiLabelDescriptionValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 416, 66);
            this.uiLabelDescriptionValue.Name = "uiLabelDescriptionValue";
            this.uiLabelDescriptionValue.TabIndex = 8;
            // 
            // uiLabelFirstWeightValue
            // 
            this.uiLabelFirstWeightValue.BorderThickness = 1;
            this.uiLabelFirstWeightValue.Enabled = false;
            this.uiLabelFirstWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelFirstWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 619, 66);
            this.uiLabelFirstWeightValue.Name = "uiLabelFirstWeightValue";
            this.uiLabelFirstWeightValue.TabIndex = 8;
            // 
            // uiLabelWeighingStatusValue
            // 
            this.uiLabelWeighingStatusValue.BorderThickness = 1;
            this.uiLabelWeighingStatusValue.Enabled = false;
            this.uiLabelWeighingStatusValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeighingStatusValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 832, 66);
            this.uiLabelWeighingStatusValue.Name = "uiLabelWeighingStatusValue";
            this.uiLabelWeighingStatusValue.TabIndex = 8;
            // 
            // uiLabelWeighingDateTimeValue
            // 
            this.uiLabelWeighingDateTimeValue.BorderThickness = 1;
            this.uiLabelWeighingDateTimeValue.Enabled = false;
            this.uiLabelWeighingDateTimeValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeighingDateTimeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 1045, 66);
            this.uiLabelWeighingDateTimeValue.Name = "uiLabelWeighingDateTimeValue";
            this.uiLabelWeighingDateTimeValue.TabIndex = 8;
            // 
            // Editor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
		private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUICaption uiLabelCaption;
		private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
		private AccessLvl.AdvUIButton uiButtonClose;
		private AccessLvl.AdvUIButton uiButtonSaveExit;
        private AccessLvl.AdvUIButton uiButtonLink;
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUITextBox uiTextBoxCode;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUILabel uiLabelDescriptionValue;
        private AdvUIControls.AdvUILabel uiLabelFirstWeight;
        private AdvUIControls.AdvUILabel uiLabelFirstWeightValue;
        private AdvUIControls.AdvUILabel uiLabelWeighingStatus;
        private AdvUIControls.AdvUILabel uiLabelWeighingStatusValue;
        private AdvUIControls.AdvUILabel uiLabelWeighingDateTime;
        private AdvUIControls.AdvUILabel uiLabelWeighingDateTimeValue;
    }
}
