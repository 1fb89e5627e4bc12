using AdvUIControls;
using AdvUIControls.Drawing;
using Catalogue;
using Catalogue.Field;
using Renvaren.UIElements;
using DoubleWeighingCatalogue.Localization;
using Resource = DoubleWeighingCatalogue.Localization.Resource;

namespace DoubleWeighingCatalogue.Weighing
{
    partial class WeighingZoomInTemplate3:UIUserPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelField1Text = new AdvUILabel();
            this.uiLabelField1Value = new AdvUILabel();
            this.uiLabelField2Text = new AdvUILabel();
            this.uiLabelField2Value = new AdvUILabel();
            this.uiLabelField3Text = new AdvUILabel();
            this.uiLabelField3Value = new AdvUILabel();
            this.uiLabelField4Text = new AdvUILabel();
            this.uiLabelField4Value = new AdvUILabel();
            this.uiLabelField5Text = new AdvUILabel();
            this.uiLabelField5Value = new AdvUILabel();
            this.uiLabelField6Text = new AdvUILabel();
            this.uiLabelField6Value = new AdvUILabel();
            this.uiLabelField7Text = new AdvUILabel();
            this.uiLabelField7Value = new AdvUILabel();
            this.uiLabelResultText = new AdvUILabel();
            this.uiLabelResultValue = new AdvUILabel();
            this.uiLabelFirstEvdelixText = new AdvUILabel();
            this.uiLabelFirstEvdelixValue = new AdvUILabel();
            this.uiLabelSecondEVDELIXText = new AdvUILabel();
            this.uiLabelSecondEvdelixValue = new AdvUILabel();
            this.lblFirstAxlesId = new AdvUILabel();
            this.txtFirstAxlesId = new AdvUILabel();
            this.lblSecondAxlesId = new AdvUILabel();
            this.txtSecondAxlesId = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelField1Text, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelField1Value, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelField2Text, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelField2Value, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelField3Text, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelField3Value, 1, 2);
            this.uiGridPanel.Children.Add(this.uiLabelField4Text, 0, 3);
            this.uiGridPanel.Children.Add(this.uiLabelField4Value, 1, 3);
            this.uiGridPanel.Children.Add(this.uiLabelField5Text, 0, 4);
            this.uiGridPanel.Children.Add(this.uiLabelField5Value, 1, 4);
            this.uiGridPanel.Children.Add(this.uiLabelField6Text, 0, 5);
            this.uiGridPanel.Children.Add(this.uiLabelField6Value, 1, 5);
            this.uiGridPanel.Children.Add(this.uiLabelField7Text, 0, 6);
            this.uiGridPanel.Children.Add(this.uiLabelField7Value, 1, 6);
            this.uiGridPanel.Children.Add(this.uiLabelResultText, 0, 7);
            this.uiGridPanel.Children.Add(this.uiLabelResultValue, 1, 7);
            this.uiGridPanel.Children.Add(this.uiLabelFirstEvdelixText, 0, 8);
            this.uiGridPanel.Children.Add(this.uiLabelFirstEvdelixValue, 1, 8);                       
            this.uiGridPanel.Children.Add(this.uiLabelSecondEVDELIXText, 0, 9);
            this.uiGridPanel.Children.Add(this.uiLabelSecondEvdelixValue, 1,9);
            this.uiGridPanel.Children.Add(this.lblFirstAxlesId, 0, 10);
            this.uiGridPanel.Children.Add(this.txtFirstAxlesId, 1, 10);
            this.uiGridPanel.Children.Add(this.lblSecondAxlesId, 0, 11);
            this.uiGridPanel.Children.Add(this.txtSecondAxlesId, 1, 11);
           
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 530, 340);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelField1Text
            // 
            this.uiLabelField1Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField1Text.Name = "uiLabelField1Text";
            this.uiLabelField1Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField1Text.Text = "Field 1";
            // 
            // uiLabelField1Value
            // 
            this.uiLabelField1Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField1Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField1Value.Name = "uiLabelField1Value";
            this.uiLabelField1Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField1Value.TabIndex = 1;
            // 
            // uiLabelField2Text
            // 
            this.uiLabelField2Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField2Text.Name = "uiLabelField2Text";
            this.uiLabelField2Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField2Text.TabIndex = 2;
            this.uiLabelField2Text.Text = "Field 2";
            // 
            // uiLabelField2Value
            // 
            this.uiLabelField2Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField2Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField2Value.Name = "uiLabelField2Value";
            this.uiLabelField2Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField2Value.TabIndex = 3;
            // 
            // uiLabelField3Text
            // 
            this.uiLabelField3Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField3Text.Name = "uiLabelField3Text";
            this.uiLabelField3Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField3Text.TabIndex = 6;
            this.uiLabelField3Text.Text = "Field 3";
            // 
            // uiLabelField3Value
            // 
            this.uiLabelField3Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField3Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField3Value.Name = "uiLabelField3Value";
            this.uiLabelField3Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField3Value.TabIndex = 7;
            // 
            // uiLabelField4Text
            // 
            this.uiLabelField4Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField4Text.Name = "uiLabelField4Text";
            this.uiLabelField4Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField4Text.TabIndex = 8;
            this.uiLabelField4Text.Text = "Field 4";
            // 
            // uiLabelField4Value
            // 
            this.uiLabelField4Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField4Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField4Value.Name = "uiLabelField4Value";
            this.uiLabelField4Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField4Value.TabIndex = 9;
            // 
            // uiLabelField5Text
            // 
            this.uiLabelField5Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField5Text.Name = "uiLabelField5Text";
            this.uiLabelField5Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField5Text.TabIndex = 10;
            this.uiLabelField5Text.Text = "Field 5";
            // 
            // uiLabelField5Value
            // 
            this.uiLabelField5Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField5Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField5Value.Name = "uiLabelField5Value";
            this.uiLabelField5Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField5Value.TabIndex = 11;
            // 
            // uiLabelField6Text
            // 
            this.uiLabelField6Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField6Text.Name = "uiLabelField6Text";
            this.uiLabelField6Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField6Text.TabIndex = 14;
            this.uiLabelField6Text.Text = "Field 6";
            // 
            // uiLabelField6Value
            // 
            this.uiLabelField6Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField6Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField6Value.Name = "uiLabelField6Value";
            this.uiLabelField6Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField6Value.TabIndex = 15;
            // 
            // uiLabelField7Text
            // 
            this.uiLabelField7Text.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField7Text.Name = "uiLabelField7Text";
            this.uiLabelField7Text.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField7Text.TabIndex = 18;
            this.uiLabelField7Text.Text = "Field 7";
            // 
            // uiLabelField7Value
            // 
            this.uiLabelField7Value.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelField7Value.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelField7Value.Name = "uiLabelField7Value";
            this.uiLabelField7Value.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelField7Value.TabIndex = 19;
            // 
            // uiLabelResultText
            // 
            this.uiLabelResultText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelResultText.Name = "uiLabelResultText";
            this.uiLabelResultText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelResultText.TabIndex = 22;
            this.uiLabelResultText.Text = "Result";
            // 
            // uiLabelResultValue
            // 
            this.uiLabelResultValue.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelResultValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelResultValue.Name = "uiLabelResultValue";
            this.uiLabelResultValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelResultValue.TabIndex = 23;
            // 
            // uiLabelFirstEvdelixText
            // 
            this.uiLabelFirstEvdelixText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelFirstEvdelixText.Name = "uiLabelFirstEvdelixText";
            this.uiLabelFirstEvdelixText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstEvdelixText.TabIndex = 24;
            this.uiLabelFirstEvdelixText.Text = "First EVDELIX";
            // 
            // uiLabelFirstEvdelixValue
            // 
            this.uiLabelFirstEvdelixValue.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelFirstEvdelixValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelFirstEvdelixValue.Name = "uiLabelFirstEvdelixValue";
            this.uiLabelFirstEvdelixValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstEvdelixValue.TabIndex = 1;
            // 
            // uiLabelSecondEVDELIXText
            // 
            this.uiLabelSecondEVDELIXText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelSecondEVDELIXText.Name = "uiLabelSecondEVDELIXText";
            this.uiLabelSecondEVDELIXText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondEVDELIXText.TabIndex = 2;
            this.uiLabelSecondEVDELIXText.Text = "Second EVDELIX";
            // 
            // uiLabelSecondEvdelixValue
            // 
            this.uiLabelSecondEvdelixValue.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.uiLabelSecondEvdelixValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.uiLabelSecondEvdelixValue.Name = "uiLabelSecondEvdelixValue";
            this.uiLabelSecondEvdelixValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondEvdelixValue.TabIndex = 3;

            // 
            // lblFirstAxlesId
            // 
            this.lblFirstAxlesId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.lblFirstAxlesId.Name = "lblFirstAxlesId";
            this.lblFirstAxlesId.Padding = new Renvaren.UIElements.Thickness(3);
            this.lblFirstAxlesId.TabIndex = 24;
            this.lblFirstAxlesId.Text = "First Axles Id";
            // 
            // txtFirstAxlesId
            // 
            this.txtFirstAxlesId.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.txtFirstAxlesId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.txtFirstAxlesId.Name = "txtFirstAxlesId";
            this.txtFirstAxlesId.Padding = new Renvaren.UIElements.Thickness(3);
            this.txtFirstAxlesId.TabIndex = 1;
           
            // 
            // lblSecondAxlesId
            // 
            this.lblSecondAxlesId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.lblSecondAxlesId.Name = "lblSecondAxlesId";
            this.lblSecondAxlesId.Padding = new Renvaren.UIElements.Thickness(3);
            this.lblSecondAxlesId.TabIndex = 2;
            this.lblSecondAxlesId.Text = "Second Axles Id";
            // 
            // txtSecondAxlesId
            // 
            this.txtSecondAxlesId.Font = new System.Drawing.Font("Roboto Medium", 16F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)));
            this.txtSecondAxlesId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 265, 28);
            this.txtSecondAxlesId.Name = "txtSecondAxlesId";
            this.txtSecondAxlesId.Padding = new Renvaren.UIElements.Thickness(3);
            this.txtSecondAxlesId.TabIndex = 3;
      
            // 
            // WeighingZoomInTemplate3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();
        }

        #endregion
        
        private UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelField1Text;
        private AdvUILabel uiLabelField1Value;
        private AdvUILabel uiLabelField2Text;
        private AdvUILabel uiLabelField2Value;
        private AdvUILabel uiLabelField3Text;
        private AdvUILabel uiLabelField3Value;
        private AdvUILabel uiLabelField4Text;
        private AdvUILabel uiLabelField4Value;
        private AdvUILabel uiLabelField5Text;
        private AdvUILabel uiLabelField5Value;
        private AdvUILabel uiLabelField6Text;
        private AdvUILabel uiLabelField6Value;
        private AdvUILabel uiLabelField7Text;
        private AdvUILabel uiLabelField7Value;
        private AdvUILabel uiLabelResultText;
        private AdvUILabel uiLabelResultValue;
        private AdvUILabel uiLabelFirstEvdelixText;
        private AdvUILabel uiLabelFirstEvdelixValue;
        private AdvUILabel uiLabelSecondEVDELIXText;
        private AdvUILabel uiLabelSecondEvdelixValue;
        private AdvUILabel lblFirstAxlesId;
        private AdvUILabel txtFirstAxlesId;
        private AdvUILabel lblSecondAxlesId;
        private AdvUILabel txtSecondAxlesId;
    }
}
