namespace CbScaleConfiguration.Form.Scale
{
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class FieldsForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UITextBoxButton uiTextBoxButton1;
        private CbScaleConfiguration.Panel.FieldsPanel fieldsPanel1;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FieldsForm));
            this.uiElementPanelControl1 = new AdvUIElementPanelControl();
            this.fieldsPanel1 = new CbScaleConfiguration.Panel.FieldsPanel();
            this.pBtnClose = new AdvUIButton();
            this.uiTextBoxButton1 = new UITextBoxButton();
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControl1).SuspendElementLayout();
            ((UIElement) this.fieldsPanel1).SuspendLayout();
            base.SuspendLayout();
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControl1).Children.Add(this.fieldsPanel1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl) this.uiElementPanelControl1).Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.fieldsPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0x0, 0x0, 0x0, 60, 0x280, 420);
            this.fieldsPanel1.Name = "fieldsPanel1";
            this.fieldsPanel1.TabIndex = 2;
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
            base.Name = "FieldsForm";
            base.WindowState = FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl) this.uiElementPanelControl1).ResumeElementLayout(false);
            ((UIElement) this.fieldsPanel1).ResumeLayout();
            base.ResumeLayout(false);
        }
    }
}
