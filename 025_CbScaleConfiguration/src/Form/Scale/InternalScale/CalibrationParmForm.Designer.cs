namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class CalibrationParmForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUICaption pLblTitle;
        private CbScaleConfiguration.Panel.InternalScale.CalibrationParamPanel calibrationParamPanel1;
        private AdvUIButton pBtnClose;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalibrationParmForm));
            this.uiElementPanelControl1 = new AdvUIElementPanelControl();
            this.pLblTitle = new AdvUICaption();
            this.calibrationParamPanel1 = new CbScaleConfiguration.Panel.InternalScale.CalibrationParamPanel();
            this.pBtnClose = new AdvUIButton();
            this.uiTextBoxButton1 = new UITextBoxButton();
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControl1).SuspendElementLayout();
            ((UIElement) this.calibrationParamPanel1).SuspendLayout();
            base.SuspendLayout();
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControl1).Children.Add(this.pLblTitle);
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControl1).Children.Add(this.calibrationParamPanel1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControl1).Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0x0, 0x0, 0x0, 0x0, 0x280, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            this.calibrationParamPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0x0, 40, 0x0, 60, 0x280, 380);
            this.calibrationParamPanel1.Name = "calibrationParamPanel1";
            this.calibrationParamPanel1.TabIndex = 2;
            this.pBtnClose.BackColor = Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 3;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new UIMouseEventHandler(this.pBtnClose_Click);
            this.uiTextBoxButton1.Action = TextBoxAction.Custom;
            this.uiTextBoxButton1.BackColor = Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new ElementLayout(HAlignment.Right, VAlignment.Center, 0x0, 0x0, 0x0, 0x0, 0x12, 0x12);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = Color.Transparent;
            this.uiTextBoxButton1.StateIcon = StateIcon.Down;
            this.uiTextBoxButton1.VisibleMode = UITextBoxButtonVisibleMode.Always;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.WhiteSmoke;
            base.ControlBox = false;
            base.Controls.Add(this.uiElementPanelControl1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "CalibrationParmForm";
            base.WindowState = FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControl1).ResumeElementLayout(false);
            ((UIElement) this.calibrationParamPanel1).ResumeLayout();
            base.ResumeLayout(false);
        }
    }
}
