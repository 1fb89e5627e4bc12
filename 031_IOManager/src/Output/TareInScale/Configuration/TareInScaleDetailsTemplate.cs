/*
 * Shows one tare-in-scale configuration in a grid of three rows and two columns. Captions sit on
 * the left, and on the right are labels bound to Instance, OutputNumber and ScaleAlias. The
 * constructor replaces the design-time caption texts with captions from the tare data manager,
 * looked up by property name.
 */
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;

namespace IO_Manager.Output.TareInScale.Configuration
{
    public class TareInScaleDetailsTemplate : UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
        private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelOutputTxt;
        private AdvUIControls.AdvUILabel uiLabelOutput;
        private AdvUIControls.AdvUILabel uiLabelScaleTxt;
        private AdvUIControls.AdvUILabel uiLabelScale;

        #region Windows Form Designer generated code

        public TareInScaleDetailsTemplate()
        {
            InitializeComponent();
            // Fill in the captions.
            uiLabelInstanceTxt.Text = OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.GetCaption("Instance");
            uiLabelScaleTxt.Text= OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.GetCaption("ScaleAlias");
            uiLabelOutputTxt.Text = OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.GetCaption("OutputNumber");
             
        }

        /// <summary>
        /// Plays the beeper before the base handling, so every press on the panel makes a sound.
        /// </summary>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing is true, then hands over to
            // the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.uiLabelOutputTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelOutput = new AdvUIControls.AdvUILabel();
            this.uiLabelScaleTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelScale = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutputTxt, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutput, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelScaleTxt, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelScale, 1, 2);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // uiLabelInstanceTxt
            // 
            this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            this.uiLabelInstanceTxt.Text = "Id";
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.TabIndex = 1;
            // 
            // uiLabelOutputTxt
            // 
            this.uiLabelOutputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelOutputTxt.Name = "uiLabelOutputTxt";
            this.uiLabelOutputTxt.TabIndex = 2;
            this.uiLabelOutputTxt.Text = "Output number";
            // 
            // uiLabelOutput
            // 
            this.uiLabelOutput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelOutput.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelOutput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelOutput.Name = "uiLabelOutput";
            this.uiLabelOutput.TabIndex = 3;
            // 
            // uiLabelScaleTxt
            // 
            this.uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelScaleTxt.Name = "uiLabelScaleTxt";
            this.uiLabelScaleTxt.TabIndex = 4;
            this.uiLabelScaleTxt.Text = "Scale alias";
            // 
            // uiLabelScale
            // 
            this.uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelScale.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            this.uiLabelScale.Name = "uiLabelScale";
            this.uiLabelScale.TabIndex = 5;

            // 
            // TareInScaleDetailsTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();

        }
        #endregion
    }
}
