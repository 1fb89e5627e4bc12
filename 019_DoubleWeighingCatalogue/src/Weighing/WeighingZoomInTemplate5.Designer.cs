namespace DoubleWeighingCatalogue.Weighing
{
    partial class WeighingZoomInTemplate5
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

        Renvaren.UIElements.UIGridPanel uiGridPanel;
        AdvUIControls.AdvUILabel uiLabelFirstScaleText;
        AdvUIControls.AdvUILabel uiLabelFirstScaleValue;
        AdvUIControls.AdvUILabel uiLabelSecondScaleText;
        AdvUIControls.AdvUILabel uiLabelSecondScaleValue;
        AdvUIControls.AdvUILabel uiLabelFirstWeightText;
        AdvUIControls.AdvUILabel uiLabelFirstWeightValue;
        AdvUIControls.AdvUILabel uiLabelFirstWeightAText;
        AdvUIControls.AdvUILabel uiLabelFirstWeightAValue;
        AdvUIControls.AdvUILabel uiLabelFirstWeightBText;
        AdvUIControls.AdvUILabel uiLabelFirstWeightBValue;
        AdvUIControls.AdvUILabel uiLabelFirstWeightCText;
        AdvUIControls.AdvUILabel uiLabelFirstWeightCValue;
        AdvUIControls.AdvUILabel uiLabelFirstWeightDText;
        AdvUIControls.AdvUILabel uiLabelFirstWeightDValue;
        AdvUIControls.AdvUILabel uiLabelSecondWeightText;
        AdvUIControls.AdvUILabel uiLabelSecondWeightValue;
        AdvUIControls.AdvUILabel uiLabelSecondWeightAText;
        AdvUIControls.AdvUILabel uiLabelSecondWeightAValue;
        AdvUIControls.AdvUILabel uiLabelSecondWeightBText;
        AdvUIControls.AdvUILabel uiLabelSecondWeightBValue;
        AdvUIControls.AdvUILabel uiLabelSecondWeightCText;
        AdvUIControls.AdvUILabel uiLabelSecondWeightCValue;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelFirstScaleText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstScaleValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondScaleText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondScaleValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightAText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightAValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightBText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightBValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightCText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightCValue = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightDText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightDValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightAText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightAValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightBText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightBValue = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightCText = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondWeightCValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelFirstScaleText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelFirstScaleValue, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelSecondScaleText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelSecondScaleValue, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightText, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightValue, 1, 2);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightAText, 0, 3);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightAValue, 1, 3);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightBText, 0, 4);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightBValue, 1, 4);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightCText, 0, 5);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightCValue, 1, 5);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightDText, 0, 6);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightDValue, 1, 6);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightText, 0, 7);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightValue, 1, 7);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightAText, 0, 8);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightAValue, 1, 8);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightBText, 0, 9);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightBValue, 1, 9);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightCText, 0, 10);
            this.uiGridPanel.Children.Add(this.uiLabelSecondWeightCValue, 1, 10);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 530, 340);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelFirstScaleText
            // 
            this.uiLabelFirstScaleText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstScaleText.Name = "uiLabelFirstScaleText";
            this.uiLabelFirstScaleText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstScaleText.Text = "First scale";
            // 
            // uiLabelFirstScaleValue
            // 
            this.uiLabelFirstScaleValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstScaleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstScaleValue.Name = "uiLabelFirstScaleValue";
            this.uiLabelFirstScaleValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstScaleValue.TabIndex = 1;
            // 
            // uiLabelSecondScaleText
            // 
            this.uiLabelSecondScaleText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondScaleText.Name = "uiLabelSecondScaleText";
            this.uiLabelSecondScaleText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondScaleText.TabIndex = 2;
            this.uiLabelSecondScaleText.Text = "Second scale";
            // 
            // uiLabelSecondScaleValue
            // 
            this.uiLabelSecondScaleValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondScaleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondScaleValue.Name = "uiLabelSecondScaleValue";
            this.uiLabelSecondScaleValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondScaleValue.TabIndex = 3;
            // 
            // uiLabelFirstWeightText
            // 
            this.uiLabelFirstWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstWeightText.Name = "uiLabelFirstWeightText";
            this.uiLabelFirstWeightText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightText.TabIndex = 6;
            this.uiLabelFirstWeightText.Text = "First weight";
            // 
            // uiLabelFirstWeightValue
            // 
            this.uiLabelFirstWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstWeightValue.Name = "uiLabelFirstWeightValue";
            this.uiLabelFirstWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightValue.TabIndex = 7;
            // 
            // uiLabelFirstWeightAText
            // 
            this.uiLabelFirstWeightAText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstWeightAText.Name = "uiLabelFirstWeightAText";
            this.uiLabelFirstWeightAText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightAText.TabIndex = 8;
            this.uiLabelFirstWeightAText.Text = "First weight A";
            // 
            // uiLabelFirstWeightAValue
            // 
            this.uiLabelFirstWeightAValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeightAValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstWeightAValue.Name = "uiLabelFirstWeightAValue";
            this.uiLabelFirstWeightAValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightAValue.TabIndex = 9;
            // 
            // uiLabelFirstWeightBText
            // 
            this.uiLabelFirstWeightBText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstWeightBText.Name = "uiLabelFirstWeightBText";
            this.uiLabelFirstWeightBText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightBText.TabIndex = 10;
            this.uiLabelFirstWeightBText.Text = "First weight B";
            // 
            // uiLabelFirstWeightBValue
            // 
            this.uiLabelFirstWeightBValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeightBValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstWeightBValue.Name = "uiLabelFirstWeightBValue";
            this.uiLabelFirstWeightBValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightBValue.TabIndex = 11;
            // 
            // uiLabelFirstWeightCText
            // 
            this.uiLabelFirstWeightCText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstWeightCText.Name = "uiLabelFirstWeightCText";
            this.uiLabelFirstWeightCText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightCText.TabIndex = 14;
            this.uiLabelFirstWeightCText.Text = "First weight C";
            // 
            // uiLabelFirstWeightCValue
            // 
            this.uiLabelFirstWeightCValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeightCValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstWeightCValue.Name = "uiLabelFirstWeightCValue";
            this.uiLabelFirstWeightCValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightCValue.TabIndex = 15;
            // 
            // uiLabelFirstWeightDText
            // 
            this.uiLabelFirstWeightDText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelFirstWeightDText.Name = "uiLabelFirstWeightDText";
            this.uiLabelFirstWeightDText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightDText.TabIndex = 18;
            this.uiLabelFirstWeightDText.Text = "First weight D";
            // 
            // uiLabelFirstWeightDValue
            // 
            this.uiLabelFirstWeightDValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeightDValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelFirstWeightDValue.Name = "uiLabelFirstWeightDValue";
            this.uiLabelFirstWeightDValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstWeightDValue.TabIndex = 19;
            // 
            // uiLabelSecondWeightText
            // 
            this.uiLabelSecondWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondWeightText.Name = "uiLabelSecondWeightText";
            this.uiLabelSecondWeightText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightText.TabIndex = 22;
            this.uiLabelSecondWeightText.Text = "Second weight";
            // 
            // uiLabelSecondWeightValue
            // 
            this.uiLabelSecondWeightValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondWeightValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondWeightValue.Name = "uiLabelSecondWeightValue";
            this.uiLabelSecondWeightValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightValue.TabIndex = 23;
            // 
            // uiLabelSecondWeightAText
            // 
            this.uiLabelSecondWeightAText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondWeightAText.Name = "uiLabelSecondWeightAText";
            this.uiLabelSecondWeightAText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightAText.TabIndex = 18;
            this.uiLabelSecondWeightAText.Text = "Second weight A";
            // 
            // uiLabelSecondWeightAValue
            // 
            this.uiLabelSecondWeightAValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondWeightAValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondWeightAValue.Name = "uiLabelSecondWeightAValue";
            this.uiLabelSecondWeightAValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightAValue.TabIndex = 19;
            // 
            // uiLabelSecondWeightBText
            // 
            this.uiLabelSecondWeightBText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondWeightBText.Name = "uiLabelSecondWeightBText";
            this.uiLabelSecondWeightBText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightBText.TabIndex = 22;
            this.uiLabelSecondWeightBText.Text = "Second weight B";
            // 
            // uiLabelSecondWeightBValue
            // 
            this.uiLabelSecondWeightBValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondWeightBValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondWeightBValue.Name = "uiLabelSecondWeightBValue";
            this.uiLabelSecondWeightBValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightBValue.TabIndex = 23;
            // 
            // uiLabelSecondWeightCText
            // 
            this.uiLabelSecondWeightCText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 294, 30);
            this.uiLabelSecondWeightCText.Name = "uiLabelSecondWeightCText";
            this.uiLabelSecondWeightCText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightCText.TabIndex = 14;
            this.uiLabelSecondWeightCText.Text = "Second weight C";
            // 
            // uiLabelSecondWeightCValue
            // 
            this.uiLabelSecondWeightCValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelSecondWeightCValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.ForceFit, Renvaren.UIElements.VAlignment.ForceFit, 0, 0, 0, 0, 235, 30);
            this.uiLabelSecondWeightCValue.Name = "uiLabelSecondWeightCValue";
            this.uiLabelSecondWeightCValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondWeightCValue.TabIndex = 23;
            // 
            // WeighingZoomInTemplate5
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();

        }

        #endregion
    }
}
