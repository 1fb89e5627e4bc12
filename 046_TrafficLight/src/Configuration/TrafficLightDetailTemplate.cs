/*
 * Shows one traffic light's details as a read-only 530x350 panel holding a two-column, seven-row
 * grid: captions sit in column 0, and column 1 holds labels bound to Instance, GreenOutputNumber,
 * RedOutputNumber, ScaleAlias, ActivationTimeSec, GreenInputNumber and Variation of the data
 * source. The constructor first runs InitializeComponent and then replaces the designer captions
 * with localized strings, except the "Id" caption, which keeps its designer text. A mouse down
 * plays a beep before the base handling runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TrafficLight.Configuration
{
    public class TrafficLightDetailTemplate : Renvaren.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;

        #region designer properties

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
        private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelGreen;
        private AdvUIControls.AdvUILabel ulLableOutGreen;
        private AdvUIControls.AdvUILabel uiLabelRed;
        private AdvUIControls.AdvUILabel uiLabelOutRed;
        private AdvUIControls.AdvUILabel uiLabelScale;
        private AdvUIControls.AdvUILabel uiLabelScaleAlias;
        private AdvUIControls.AdvUILabel uiLabelActivation;
        private AdvUIControls.AdvUILabel uiLabelActivationTime;
        private AdvUIControls.AdvUILabel uiLabelGreenInput;
        private AdvUIControls.AdvUILabel uiLabelGreenInputNumber;
        private AdvUIControls.AdvUILabel uiLabelWeightVariation;
        private AdvUIControls.AdvUILabel uiLabelVariation;
        #endregion

        public TrafficLightDetailTemplate()
        {
            // This must come first, because the labels only exist after InitializeComponent, so
            // setting their Text earlier would throw a NullReferenceException.
            this.InitializeComponent(); 
            
            this.uiLabelGreen.Text = Localization.Resource.txt_green;
            this.uiLabelGreenInput.Text = Localization.Resource.txt_greenInput;
            this.uiLabelRed.Text = Localization.Resource.txt_red;
            this.uiLabelScale.Text = Localization.Resource.txt_scale;
            this.uiLabelActivation.Text = Localization.Resource.txt_activationTime;
            this.uiLabelWeightVariation.Text = Localization.Resource.txt_variation;
        }


        protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The beep plays before the base handler, so it sounds even if the base handling does
            // nothing further.
            AdvUIControls.Media.Beeper.Instance.Play();
            
            base.OnMouseDown(e);

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The panel is 530x350 with padding 3 on each side, which leaves the 524x344 grid. Its two
        /// equal star columns give cells 262 wide, and its seven equal star rows give rows of about
        /// 49.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.uiLabelGreen = new AdvUIControls.AdvUILabel();
            this.ulLableOutGreen = new AdvUIControls.AdvUILabel();
            this.uiLabelRed = new AdvUIControls.AdvUILabel();
            this.uiLabelOutRed = new AdvUIControls.AdvUILabel();
            this.uiLabelScale = new AdvUIControls.AdvUILabel();
            this.uiLabelScaleAlias = new AdvUIControls.AdvUILabel();
            this.uiLabelActivation = new AdvUIControls.AdvUILabel();
            this.uiLabelActivationTime = new AdvUIControls.AdvUILabel();
            this.uiLabelGreenInput = new AdvUIControls.AdvUILabel();
            this.uiLabelGreenInputNumber = new AdvUIControls.AdvUILabel();
            this.uiLabelWeightVariation = new AdvUIControls.AdvUILabel();
            this.uiLabelVariation = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelGreen, 0, 1);
            this.uiGridPanelBack.Children.Add(this.ulLableOutGreen, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelRed, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutRed, 1, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelScale, 0, 3);
            this.uiGridPanelBack.Children.Add(this.uiLabelScaleAlias, 1, 3);
            this.uiGridPanelBack.Children.Add(this.uiLabelActivation, 0, 4);
            this.uiGridPanelBack.Children.Add(this.uiLabelActivationTime, 1, 4);
            this.uiGridPanelBack.Children.Add(this.uiLabelGreenInput, 0, 5);
            this.uiGridPanelBack.Children.Add(this.uiLabelGreenInputNumber, 1, 5);
            this.uiGridPanelBack.Children.Add(this.uiLabelWeightVariation, 0, 6);
            this.uiGridPanelBack.Children.Add(this.uiLabelVariation, 1, 6);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // uiLabelInstanceTxt
            // 
            this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            this.uiLabelInstanceTxt.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelInstanceTxt.Text = "Id";
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelInstance.TabIndex = 1;
            // 
            // uiLabelGreen
            // 
            this.uiLabelGreen.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelGreen.Name = "uiLabelGreen";
            this.uiLabelGreen.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelGreen.TabIndex = 2;
            this.uiLabelGreen.Text = "Green";
            // 
            // ulLableOutGreen
            // 
            this.ulLableOutGreen.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "GreenOutputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ulLableOutGreen.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.ulLableOutGreen.Name = "ulLableOutGreen";
            this.ulLableOutGreen.Padding = new Renvaren.UIElements.Thickness(3);
            this.ulLableOutGreen.TabIndex = 3;
            // 
            // uiLabelRed
            // 
            this.uiLabelRed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelRed.Name = "uiLabelRed";
            this.uiLabelRed.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRed.TabIndex = 4;
            this.uiLabelRed.Text = "Red";
            // 
            // uiLabelOutRed
            // 
            this.uiLabelOutRed.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RedOutputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelOutRed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelOutRed.Name = "uiLabelOutRed";
            this.uiLabelOutRed.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelOutRed.TabIndex = 5;
            // 
            // uiLabelScale
            // 
            this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelScale.Name = "uiLabelScale";
            this.uiLabelScale.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelScale.TabIndex = 4;
            this.uiLabelScale.Text = "Scale alias";
            // 
            // uiLabelScaleAlias
            // 
            this.uiLabelScaleAlias.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelScaleAlias.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelScaleAlias.Name = "uiLabelScaleAlias";
            this.uiLabelScaleAlias.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelScaleAlias.TabIndex = 5;
            // 
            // uiLabelActivation
            // 
            this.uiLabelActivation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelActivation.Name = "uiLabelActivation";
            this.uiLabelActivation.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelActivation.TabIndex = 4;
            this.uiLabelActivation.Text = "Activation time";
            // 
            // uiLabelActivationTime
            // 
            this.uiLabelActivationTime.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ActivationTimeSec", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelActivationTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelActivationTime.Name = "uiLabelActivationTime";
            this.uiLabelActivationTime.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelActivationTime.TabIndex = 5;
            // 
            // uiLabelGreenInput
            // 
            this.uiLabelGreenInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelGreenInput.Name = "uiLabelGreenInput";
            this.uiLabelGreenInput.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelGreenInput.TabIndex = 2;
            this.uiLabelGreenInput.Text = "Green input";
            // 
            // uiLabelGreenInputNumber
            // 
            this.uiLabelGreenInputNumber.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "GreenInputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelGreenInputNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelGreenInputNumber.Name = "uiLabelGreenInputNumber";
            this.uiLabelGreenInputNumber.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelGreenInputNumber.TabIndex = 3;
            // 
            // uiLabelWeightVariation
            // 
            this.uiLabelWeightVariation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelWeightVariation.Name = "uiLabelWeightVariation";
            this.uiLabelWeightVariation.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelWeightVariation.TabIndex = 2;
            this.uiLabelWeightVariation.Text = "Weight Variation";
            // 
            // uiLabelVariation
            // 
            this.uiLabelVariation.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Variation", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelVariation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelVariation.Name = "uiLabelVariation";
            this.uiLabelVariation.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelVariation.TabIndex = 3;
            // 
            // TrafficLightDetailTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();

        }


    }
}
