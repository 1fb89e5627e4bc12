namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal partial class FormZeroFullScale : System.Windows.Forms.Form
    {
        private IContainer components;
        private AdvUIElementPanelControl uiElementPanelControlZeroFullScale;
        private Timer pTimer;
        private UIGridPanel uiGridPanel1;
        private AdvUICaption uiLabelZeroFullScale;
        private GenericScalePanel genericScalePanelZero;
        private GenericScalePanel genericScalePanelFullScale;
        private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormZeroFullScale));
            this.uiElementPanelControlZeroFullScale = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.uiLabelZeroFullScale = new AdvUICaption();
            this.genericScalePanelZero = new GenericScalePanel();
            this.genericScalePanelFullScale = new GenericScalePanel();
            this.dataCurrentGenericScalePanel1 = new DataCurrentGenericScalePanel();
            this.pTimer = new Timer();
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControlZeroFullScale).SuspendElementLayout();
            ((UIElement) this.genericScalePanelZero).SuspendLayout();
            ((UIElement) this.genericScalePanelFullScale).SuspendLayout();
            ((UIElement) this.dataCurrentGenericScalePanel1).SuspendLayout();
            base.SuspendLayout();
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControlZeroFullScale).Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControlZeroFullScale, "uiElementPanelControlZeroFullScale");
            this.uiElementPanelControlZeroFullScale.Name = "uiElementPanelControlZeroFullScale";
            this.uiGridPanel1.Children.Add(this.uiLabelZeroFullScale, 0, 0);
            this.uiGridPanel1.Children.Add(this.genericScalePanelZero, 0, 1);
            this.uiGridPanel1.Children.Add(this.genericScalePanelFullScale, 0, 2);
            this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 3);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Fraction, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0x0, 0x0, 0x0, 0x0, 0x280, 0x1e0);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(40.0, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Fraction, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Fraction, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Fraction, true));
            this.uiLabelZeroFullScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0x0, 0x0, 0x0, 0x0, 0x280, 40);
            this.uiLabelZeroFullScale.Name = "uiLabelZeroFullScale";
            resources.ApplyResources(this.uiLabelZeroFullScale, "uiLabelZeroFullScale");
            this.genericScalePanelZero.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 3, 3, 3, 3, 0x27a, 140);
            this.genericScalePanelZero.Name = "genericScalePanelZero";
            this.genericScalePanelZero.TabIndex = 1;
            this.genericScalePanelZero.ButtonCalibrate_Click += new EventHandler(this.genericScalePanelZero_ButtonCalibrate_Click);
            this.genericScalePanelZero.WeightEnabled = false;
            this.genericScalePanelFullScale.EnableButton = false;
            this.genericScalePanelFullScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 3, 3, 3, 3, 0x27a, 140);
            this.genericScalePanelFullScale.Name = "genericScalePanelFullScale";
            this.genericScalePanelFullScale.TabIndex = 3;
            this.genericScalePanelFullScale.ButtonCalibrate_Click += new EventHandler(this.genericScalePanelFullScale_ButtonCalibrate_Click);
            this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
            this.dataCurrentGenericScalePanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 3, 3, 3, 3, 0x27a, 140);
            this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
            this.dataCurrentGenericScalePanel1.TabIndex = 2;
            this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
            this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_Click);
            this.pTimer.Tick += new EventHandler(this.pTimer_Tick);
            base.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.uiElementPanelControlZeroFullScale);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormZeroFullScale";
            base.WindowState = FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControlZeroFullScale).ResumeElementLayout(false);
            ((UIElement) this.genericScalePanelZero).ResumeLayout();
            ((UIElement) this.genericScalePanelFullScale).ResumeLayout();
            ((UIElement) this.dataCurrentGenericScalePanel1).ResumeLayout();
            base.ResumeLayout(false);
        }
    }
}
