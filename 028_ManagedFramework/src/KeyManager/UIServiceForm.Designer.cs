namespace ManagedFramework.KeyManager
{
    partial class UIServiceForm
    {
        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private AccessLvl.AdvUIButton uiButtonBack;
        private AdvUIControls.AdvUIOptionView uiOptionView;
        private Renvaren.UIElements.OptionSection optionSection;

        /// <summary>
        /// Clean resources
        /// </summary>
        /// <param name="disposing">True, if is managed resource</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiButtonBack = new AccessLvl.AdvUIButton();
            this.uiOptionView = new AdvUIControls.AdvUIOptionView();
            this.optionSection = new Renvaren.UIElements.OptionSection();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            //
            // uiElementPanelControl
            //
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.None;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiButtonBack);
            this.uiElementPanelControl.Children.Add(this.uiOptionView);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            //
            // uiLabelCaption
            //
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 2;
            this.uiLabelCaption.Text = "SERVICE ACTIVATION";
            //
            // uiButtonBack
            //
            this.uiButtonBack.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonBack.Flat = true;
            this.uiButtonBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.TabIndex = 1;
            this.uiButtonBack.Text = "CLOSE";
            this.uiButtonBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            //
            // uiOptionView
            //
            this.uiOptionView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 10, 50, 10, 60, 620, 370);
            this.uiOptionView.Name = "uiOptionView";
            this.uiOptionView.Sections.Add(this.optionSection);
            this.uiOptionView.TabIndex = 3;
            this.uiOptionView.ItemChanging += new Renvaren.UIElements.UIOptionItemChangingEventHandler(this.uiOptionView_ItemChanging);
            //
            // optionSection
            //
            this.optionSection.Name = "optionSection";
            //
            // UIServiceForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UIServiceForm";
            this.Text = "Service activation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
