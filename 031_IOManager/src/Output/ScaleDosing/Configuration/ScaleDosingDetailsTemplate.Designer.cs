#pragma warning disable 108

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    using Renvaren.UIElements.Themes;

    /// <summary>
    /// Auto-generated class.
    /// </summary>
    public class ScaleDosingDetailsTemplate : Renvaren.UIElements.UIUserPanel
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;

        private AdvUIControls.AdvUILabel uiLabelInstanceTxt;

        private AdvUIControls.AdvUILabel uiLabelInstance;

        private AdvUIControls.AdvUILabel lblOutputWorkTxt;

        private AdvUIControls.AdvUILabel lblOutputWork;

        private AdvUIControls.AdvUILabel lblOutputSlowTxt;

        private AdvUIControls.AdvUILabel lblOutputSlow;

        private AdvUIControls.AdvUILabel lblOutputFastTxt;

        private AdvUIControls.AdvUILabel lblOutputFast;

        /// <summary>
        /// Default constructor for a UIUserPanel.
        /// </summary>
        public ScaleDosingDetailsTemplate()
        {
            this.InitializeComponent();
            uiLabelInstanceTxt.Text = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.GetCaption("Instance");
            lblOutputWorkTxt.Text = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.GetCaption("OutputWorkNumber");
            lblOutputSlowTxt.Text = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.GetCaption("OutputSlowNumber");
            lblOutputFastTxt.Text = OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.GetCaption("OutputFastNumber");
        }

        protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.lblOutputWorkTxt = new AdvUIControls.AdvUILabel();
            this.lblOutputWork = new AdvUIControls.AdvUILabel();
            this.lblOutputSlowTxt = new AdvUIControls.AdvUILabel();
            this.lblOutputSlow = new AdvUIControls.AdvUILabel();
            this.lblOutputFastTxt = new AdvUIControls.AdvUILabel();
            this.lblOutputFast = new AdvUIControls.AdvUILabel();
            ((Renvaren.UIElements.UIElement)(this)).SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.lblOutputWorkTxt, 0, 1);
            this.uiGridPanelBack.Children.Add(this.lblOutputWork, 1, 1);
            this.uiGridPanelBack.Children.Add(this.lblOutputSlowTxt, 0, 2);
            this.uiGridPanelBack.Children.Add(this.lblOutputSlow, 1, 2);
            this.uiGridPanelBack.Children.Add(this.lblOutputFastTxt, 0, 3);
            this.uiGridPanelBack.Children.Add(this.lblOutputFast, 1, 3);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelInstanceTxt
            // 
            this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            this.uiLabelInstanceTxt.Text = "ID";
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.TabIndex = 1;
            // 
            // lblOutputWorkTxt
            // 
            this.lblOutputWorkTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputWorkTxt.Name = "lblOutputWorkTxt";
            this.lblOutputWorkTxt.TabIndex = 2;
            this.lblOutputWorkTxt.Text = "lblOutputWorkTxt";
            // 
            // lblOutputWork
            // 
            this.lblOutputWork.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputWorkNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.lblOutputWork.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.lblOutputWork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputWork.Name = "lblOutputWork";
            this.lblOutputWork.TabIndex = 3;
            // 
            // lblOutputSlowTxt
            // 
            this.lblOutputSlowTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputSlowTxt.Name = "lblOutputSlowTxt";
            this.lblOutputSlowTxt.TabIndex = 2;
            this.lblOutputSlowTxt.Text = "lblOutputSlowTxt";
            // 
            // lblOutputSlow
            // 
            this.lblOutputSlow.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputSlowNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.lblOutputSlow.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.lblOutputSlow.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputSlow.Name = "lblOutputSlow";
            this.lblOutputSlow.TabIndex = 3;
            // 
            // lblOutputFastTxt
            // 
            this.lblOutputFastTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputFastTxt.Name = "lblOutputFastTxt";
            this.lblOutputFastTxt.TabIndex = 2;
            this.lblOutputFastTxt.Text = "lblOutputFastTxt";
            // 
            // lblOutputFast
            // 
            this.lblOutputFast.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputFastNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.lblOutputFast.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.lblOutputFast.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 58);
            this.lblOutputFast.Name = "lblOutputFast";
            this.lblOutputFast.TabIndex = 3;
            // 
            // ScaleDosingDetailsTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            ((Renvaren.UIElements.UIElement)(this)).ResumeLayout();
        }
        #endregion
    }
}

#pragma warning restore 108
