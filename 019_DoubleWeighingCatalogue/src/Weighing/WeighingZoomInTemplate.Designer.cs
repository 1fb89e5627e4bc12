namespace DoubleWeighingCatalogue.Weighing {
    partial class WeighingZoomInTemplate {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelIdText;
        private AdvUIControls.AdvUILabel uiLabelIdValue;
        private AdvUIControls.AdvUILabel uiLabelSerialNumberTextIN;
        private AdvUIControls.AdvUILabel uiLabelSerialNumberValueIN;
        private AdvUIControls.AdvUILabel uiLabelSerialNumberTextOUT;
        private AdvUIControls.AdvUILabel uiLabelSerialNumberOUTValue;
        private AdvUIControls.AdvUILabel uiLabelOperationTypeText;
        private AdvUIControls.AdvUILabel uiLabelOperationTypeValue;
        private AdvUIControls.AdvUILabel uiLabelRecallCodeText;
        private AdvUIControls.AdvUILabel uiLabelRecallCodeValue;
        private AdvUIControls.AdvUILabel uiLabelFirstDateText;
        private AdvUIControls.AdvUILabel uiLabelFirstDateValue;
        private AdvUIControls.AdvUILabel uiLabelFirstTimeText;
        private AdvUIControls.AdvUILabel uiLabelFirstTimeValue;
        private AdvUIControls.AdvUILabel uiLabelSecondDateText;
        private AdvUIControls.AdvUILabel uiLabelSecondDateValue;
        private AdvUIControls.AdvUILabel uiLabelSecondTimeText;
        private AdvUIControls.AdvUILabel uiLabelSecondTimeValue;
        private AdvUIControls.AdvUILabel uiLabelFirstProgrText;
        private AdvUIControls.AdvUILabel uiLabelFirstProgrValue;
        private AdvUIControls.AdvUILabel uiLabelSecondProgrText;
        private AdvUIControls.AdvUILabel uiLabelSecondProgressive;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelIdText = new AdvUIControls.AdvUILabel();
            this.uiLabelIdValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSerialNumberTextIN = new AdvUIControls.AdvUILabel();
            this.uiLabelSerialNumberValueIN = new AdvUIControls.AdvUILabel();
            this.uiLabelSerialNumberTextOUT = new AdvUIControls.AdvUILabel();
            this.uiLabelSerialNumberOUTValue = new AdvUIControls.AdvUILabel();
            this.uiLabelOperationTypeText = new AdvUIControls.AdvUILabel();
            this.uiLabelOperationTypeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelRecallCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelRecallCodeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstDateText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstDateValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstTimeText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstTimeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondDateText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondDateValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondTimeText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondTimeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstProgrText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstProgrValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondProgrText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondProgressive = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelIdText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelIdValue, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelSerialNumberTextIN, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelSerialNumberValueIN, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelSerialNumberTextOUT, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelSerialNumberOUTValue, 1, 2);
            this.uiGridPanel.Children.Add(this.uiLabelOperationTypeText, 0, 3);
            this.uiGridPanel.Children.Add(this.uiLabelOperationTypeValue, 1, 3);
            this.uiGridPanel.Children.Add(this.uiLabelRecallCodeText, 0, 4);
            this.uiGridPanel.Children.Add(this.uiLabelRecallCodeValue, 1, 4);
            this.uiGridPanel.Children.Add(this.uiLabelFirstDateText, 0, 5);
            this.uiGridPanel.Children.Add(this.uiLabelFirstDateValue, 1, 5);
            this.uiGridPanel.Children.Add(this.uiLabelFirstTimeText, 0, 6);
            this.uiGridPanel.Children.Add(this.uiLabelFirstTimeValue, 1, 6);
            this.uiGridPanel.Children.Add(this.uiLabelSecondDateText, 0, 7);
            this.uiGridPanel.Children.Add(this.uiLabelSecondDateValue, 1, 7);
            this.uiGridPanel.Children.Add(this.uiLabelSecondTimeText, 0, 8);
            this.uiGridPanel.Children.Add(this.uiLabelSecondTimeValue, 1, 8);
            this.uiGridPanel.Children.Add(this.uiLabelFirstProgrText, 0, 9);
            this.uiGridPanel.Children.Add(this.uiLabelFirstProgrValue, 1, 9);
            this.uiGridPanel.Children.Add(this.uiLabelSecondProgrText, 0, 10);
            this.uiGridPanel.Children.Add(this.uiLabelSecondProgressive, 1, 10);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 528, 338);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            // 
            // uiLabelIdText
            // 
            this.uiLabelIdText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelIdText.Name = "uiLabelIdText";
            this.uiLabelIdText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelIdText.TabIndex = 26;
            this.uiLabelIdText.Text = "Id";
            // 
            // uiLabelIdValue
            // 
            this.uiLabelIdValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelIdValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelIdValue.Name = "uiLabelIdValue";
            this.uiLabelIdValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelIdValue.TabIndex = 1;
            // 
            // uiLabelSerialNumberTextIN
            // 
            this.uiLabelSerialNumberTextIN.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelSerialNumberTextIN.Name = "uiLabelSerialNumberTextIN";
            this.uiLabelSerialNumberTextIN.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSerialNumberTextIN.TabIndex = 2;
            this.uiLabelSerialNumberTextIN.Text = "Ip address";
            // 
            // uiLabelSerialNumberValueIN
            // 
            this.uiLabelSerialNumberValueIN.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelSerialNumberValueIN.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelSerialNumberValueIN.Name = "uiLabelSerialNumberValueIN";
            this.uiLabelSerialNumberValueIN.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSerialNumberValueIN.TabIndex = 3;
            // 
            // uiLabelSerialNumberTextOUT
            // 
            this.uiLabelSerialNumberTextOUT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelSerialNumberTextOUT.Name = "uiLabelSerialNumberTextOUT";
            this.uiLabelSerialNumberTextOUT.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSerialNumberTextOUT.TabIndex = 6;
            this.uiLabelSerialNumberTextOUT.Text = "Serial number";
            // 
            // uiLabelSerialNumberOUTValue
            // 
            this.uiLabelSerialNumberOUTValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelSerialNumberOUTValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelSerialNumberOUTValue.Name = "uiLabelSerialNumberOUTValue";
            this.uiLabelSerialNumberOUTValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSerialNumberOUTValue.TabIndex = 7;
            // 
            // uiLabelOperationTypeText
            // 
            this.uiLabelOperationTypeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelOperationTypeText.Name = "uiLabelOperationTypeText";
            this.uiLabelOperationTypeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelOperationTypeText.TabIndex = 8;
            this.uiLabelOperationTypeText.Text = "Operation type";
            // 
            // uiLabelOperationTypeValue
            // 
            this.uiLabelOperationTypeValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelOperationTypeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelOperationTypeValue.Name = "uiLabelOperationTypeValue";
            this.uiLabelOperationTypeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelOperationTypeValue.TabIndex = 9;
            // 
            // uiLabelRecallCodeText
            // 
            this.uiLabelRecallCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelRecallCodeText.Name = "uiLabelRecallCodeText";
            this.uiLabelRecallCodeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRecallCodeText.TabIndex = 10;
            this.uiLabelRecallCodeText.Text = "Recall code";
            // 
            // uiLabelRecallCodeValue
            // 
            this.uiLabelRecallCodeValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelRecallCodeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelRecallCodeValue.Name = "uiLabelRecallCodeValue";
            this.uiLabelRecallCodeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRecallCodeValue.TabIndex = 11;
            // 
            // uiLabelFirstDateText
            // 
            this.uiLabelFirstDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelFirstDateText.Name = "uiLabelFirstDateText";
            this.uiLabelFirstDateText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstDateText.TabIndex = 14;
            this.uiLabelFirstDateText.Text = "First date";
            // 
            // uiLabelFirstDateValue
            // 
            this.uiLabelFirstDateValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelFirstDateValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelFirstDateValue.Name = "uiLabelFirstDateValue";
            this.uiLabelFirstDateValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstDateValue.TabIndex = 15;
            // 
            // uiLabelFirstTimeText
            // 
            this.uiLabelFirstTimeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelFirstTimeText.Name = "uiLabelFirstTimeText";
            this.uiLabelFirstTimeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstTimeText.TabIndex = 18;
            this.uiLabelFirstTimeText.Text = "First time";
            // 
            // uiLabelFirstTimeValue
            // 
            this.uiLabelFirstTimeValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelFirstTimeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelFirstTimeValue.Name = "uiLabelFirstTimeValue";
            this.uiLabelFirstTimeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstTimeValue.TabIndex = 19;
            // 
            // uiLabelSecondDateText
            // 
            this.uiLabelSecondDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelSecondDateText.Name = "uiLabelSecondDateText";
            this.uiLabelSecondDateText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondDateText.TabIndex = 22;
            this.uiLabelSecondDateText.Text = "Second date";
            // 
            // uiLabelSecondDateValue
            // 
            this.uiLabelSecondDateValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelSecondDateValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelSecondDateValue.Name = "uiLabelSecondDateValue";
            this.uiLabelSecondDateValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondDateValue.TabIndex = 23;
            // 
            // uiLabelSecondTimeText
            // 
            this.uiLabelSecondTimeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelSecondTimeText.Name = "uiLabelSecondTimeText";
            this.uiLabelSecondTimeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondTimeText.TabIndex = 24;
            this.uiLabelSecondTimeText.Text = "Second time";
            // 
            // uiLabelSecondTimeValue
            // 
            this.uiLabelSecondTimeValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelSecondTimeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelSecondTimeValue.Name = "uiLabelSecondTimeValue";
            this.uiLabelSecondTimeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondTimeValue.TabIndex = 25;
            // 
            // uiLabelFirstProgrText
            // 
            this.uiLabelFirstProgrText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelFirstProgrText.Name = "uiLabelFirstProgrText";
            this.uiLabelFirstProgrText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstProgrText.TabIndex = 24;
            this.uiLabelFirstProgrText.Text = "First progressive";
            // 
            // uiLabelFirstProgrValue
            // 
            this.uiLabelFirstProgrValue.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelFirstProgrValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelFirstProgrValue.Name = "uiLabelFirstProgrValue";
            this.uiLabelFirstProgrValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstProgrValue.TabIndex = 25;
            // 
            // uiLabelSecondProgrText
            // 
            this.uiLabelSecondProgrText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            this.uiLabelSecondProgrText.Name = "uiLabelSecondProgrText";
            this.uiLabelSecondProgrText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondProgrText.TabIndex = 24;
            this.uiLabelSecondProgrText.Text = "Second progressive";
            // 
            // uiLabelSecondProgressive
            // 
            this.uiLabelSecondProgressive.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelSecondProgressive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 30);
            this.uiLabelSecondProgressive.Name = "uiLabelSecondProgressive";
            this.uiLabelSecondProgressive.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondProgressive.TabIndex = 25;
            // 
            // WeighingZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(1);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();

        }

        #endregion
    }
}
