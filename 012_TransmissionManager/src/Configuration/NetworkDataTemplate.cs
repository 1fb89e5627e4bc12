/*
 * Row template for a network list, showing a port label and a name label that are data-bound to
 * the shown item's param_Port and param_StringName, with an image button on the right. The
 * constructor builds the children first and then applies the theme colours.
 */
namespace TransmissionManager.Configuration
{
    using System.ComponentModel;
    using AdvUIControls;
    using global::TransmissionManager.Localization;
    using Renvaren.UIElements;
    using AdvUIControls.Drawing;

    public class NetworkDataTemplate : Renvaren.UIElements.UIUserPanel
    {
        private IContainer components;
        private AdvUIControls.AdvUILabel lblPort;
        private AdvUIControls.AdvUIButton pBtn;
        private AdvUIControls.AdvUILabel lblStringName;

        public NetworkDataTemplate()
        {
            this.InitializeComponent();

            // Theme colours are set at run time and whenever no site is attached; only a site
            // reporting DesignMode keeps the values set in InitializeComponent.
            if ((this.Site == null) || ((this.Site != null) && (!this.Site.DesignMode)))
            {
                this.BackColor = ColorSet.ThemeCardColor;
                this.BorderColor = ColorSet.ThemeBorderColor;

                this.lblPort.ForeColor = this.lblStringName.ForeColor = ColorSet.ThemeTextColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkDataTemplate));
            this.lblPort = new AdvUIControls.AdvUILabel();
            this.pBtn = new AdvUIControls.AdvUIButton();
            this.lblStringName = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.lblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 150, 51);
            this.lblPort.Name = "lblPort";
            // 
            // pBtn
            // 
            this.pBtn.BackColor = System.Drawing.Color.Transparent;
            this.pBtn.Flat = true;
            this.pBtn.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 80, 51);
            this.pBtn.Name = "pBtn";
            this.pBtn.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtn.SmartImage")));
            this.pBtn.TabIndex = 6;
            // 
            // lblStringName
            // 
            this.lblStringName.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_StringName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.lblStringName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 150, 0, 80, 0, 378, 51);
            this.lblStringName.Name = "lblStringName";
            this.lblStringName.TabIndex = 7;
            // 
            // NetworkDataTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderThickness = 1;
            this.Children.Add(this.lblPort);
            this.Children.Add(this.pBtn);
            this.Children.Add(this.lblStringName);
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(616, 59);
            this.ResumeLayout();
        }

        #endregion
    }
}
