#pragma warning disable 108

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    using Renvaren.UIElements.Themes;

    /// <summary>
    /// Auto-generated class.
    /// </summary>
    public class ScaleDosingTemplate : Renvaren.UIElements.UIUserPanel
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private AdvUIControls.AdvUILabel uiLabelCode;

        /// <summary>
        /// Default constructor for a UIUserPanel.
        /// </summary>
        public ScaleDosingTemplate()
        {
            this.InitializeComponent();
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
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            ((Renvaren.UIElements.UIElement)(this)).SuspendLayout();
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 94);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3);
            // 
            // ScaleDosingTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelCode);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 100);
            ((Renvaren.UIElements.UIElement)(this)).ResumeLayout();
        }
        #endregion
    }
}

#pragma warning restore 108
