/*
 * Four card-style panels, each a UIUserPanel holding a label bound to "Text"; the two instance
 * variants also carry a flat, right-aligned, publicly exposed button pBtn. Each class is split
 * into a designer part, which builds children, layout, border and default colors, and a
 * constructor part. Every constructor calls InitializeComponent first and then, unless sited in
 * design mode, replaces the designer's fixed colors with the current ColorSet theme. The selected
 * variants differ from the plain ones only in their theme colors.
 */
namespace ManagedFramework.Configuration
{
    using Renvaren.Drawing;
    using Renvaren.UIElements;
    using System.ComponentModel;
    using AdvUIControls;
    using AdvUIControls.Drawing;
    using Utility = AdvUIControls.Utility;

    public partial class DataTemplate : UIUserPanel
    {

        /// <summary>
        /// Styled as a plain entry: theme background, tinted border and theme text color.
        /// </summary>
        public DataTemplate()
        {
            // Must run before the theme block, because it creates pLbl; the later pLbl.ForeColor
            // assignment depends on it.
            this.InitializeComponent();

            // Theming is skipped only when a site reports design mode; a panel built at run time,
            // with no site, always gets theme colors.
            if (!(this.Site != null && this.Site.DesignMode))
            {
                this.BackColor = ColorSet.ThemeBackColor;
                // The brightness factor depends on the theme: 0.7 when the theme is Light, -0.7
                // for any other shade.
                this.BorderColor = Utility.ChangeColorBrightness(ColorSet.ThemeDetailsColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? 0.7f : -0.7f);
                this.pLbl.ForeColor = ColorSet.ThemeTextColor;
            }
        }
    }

    public partial class InstanceDataTemplate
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
            // The components container is disposed only on an explicit Dispose(true), while
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstanceDataTemplate));
            this.pLbl = new AdvUIControls.AdvUILabel();
            this.pBtn = new AdvUIControls.AdvUIButton();
            this.SuspendLayout();
            ElementBinding elementBinding1 = new ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // 
            // pLbl
            // 
            this.pLbl.DataBindings.Add(elementBinding1);
            this.pLbl.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 528, 51);
            this.pLbl.Name = "pLbl";
            this.pLbl.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // pBtn
            // 
            this.pBtn.BackColor = System.Drawing.Color.Transparent;
            this.pBtn.Flat = true;
            this.pBtn.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 80, 51);
            this.pBtn.Name = "pBtn";
            this.pBtn.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtn.SmartImage")));
            this.pBtn.TabIndex = 6;
            // 
            // InstanceDataTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderColor = System.Drawing.Color.Black;
            this.BorderThickness = 1;
            this.Children.Add(this.pLbl);
            this.Children.Add(this.pBtn);
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(616, 59);
            this.ResumeLayout();
        }

        private AdvUIControls.AdvUILabel pLbl;
        /// <summary>
        /// Public, unlike pLbl, so code outside the panel can reach the button.
        /// </summary>
        public AdvUIControls.AdvUIButton pBtn;

        #endregion



    }

    public partial class InstanceDataTemplate : UIUserPanel
    {

        public InstanceDataTemplate()
        {
            this.InitializeComponent();

            if (!(this.Site != null && this.Site.DesignMode))
            {
                // Unlike DataTemplate, this card uses the theme's card and border colors directly,
                // with no brightness shift.
                this.BackColor = ColorSet.ThemeCardColor;
                this.BorderColor = ColorSet.ThemeBorderColor;
                this.pLbl.ForeColor = ColorSet.ThemeTextColor;
            }
        }
    }

    public partial class InstanceSelectedTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstanceSelectedTemplate));
            this.pLbl = new AdvUIControls.AdvUILabel();
            this.pBtn = new AdvUIControls.AdvUIButton();
            this.SuspendLayout();
            ElementBinding elementBinding1 = new ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // 
            // pLbl
            // 
            this.pLbl.DataBindings.Add(elementBinding1);
            this.pLbl.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 80, 0, 532, 51);
            this.pLbl.Name = "pLbl";
            this.pLbl.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // pBtn
            // 
            this.pBtn.BackColor = System.Drawing.Color.Transparent;
            this.pBtn.Flat = true;
            this.pBtn.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 80, 51);
            this.pBtn.Name = "pBtn";
            this.pBtn.Padding = new Renvaren.UIElements.Thickness(10);
            this.pBtn.PressedContentOffset = 0;
            this.pBtn.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtn.SmartImage")));
            this.pBtn.TabIndex = 6;
            // 
            // InstanceSelectedTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderColor = System.Drawing.Color.Black;
            this.BorderThickness = 1;
            this.Children.Add(this.pLbl);
            this.Children.Add(this.pBtn);
            this.DataBindings.Add(new ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(616, 59);
            this.ResumeLayout();

        }

        private AdvUIControls.AdvUILabel pLbl;
        public AdvUIControls.AdvUIButton pBtn;

        #endregion



    }

    public partial class InstanceSelectedTemplate : UIUserPanel
    {

        public InstanceSelectedTemplate()
        {
            this.InitializeComponent();

            if (!(this.Site != null && this.Site.DesignMode))
            {
                // The selected card swaps in the selected-card background and the primary color
                // for its label; the border matches InstanceDataTemplate.
                this.BackColor = ColorSet.ThemeCardSelectedColor;
                this.BorderColor = ColorSet.ThemeBorderColor;
                this.pLbl.ForeColor = ColorSet.ThemePrimaryColor;
            }
        }
    }

    public partial class SelectedTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pLbl = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // pLbl
            // 
            this.pLbl.AutoSize = false;
            ElementBinding elementBinding1 = new ElementBinding("Text", "", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            this.pLbl.DataBindings.Add(elementBinding1);
            this.pLbl.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 601, 51);
            this.pLbl.Name = "pLbl";
            this.pLbl.TextAlignment = Alignment.CenterLeft;
            // 
            // SelectedTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderColor = System.Drawing.Color.Black;
            this.BorderThickness = 1;
            this.Children.Add(this.pLbl);
            this.Padding = new Renvaren.UIElements.Thickness(10, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(616, 59);
            this.ResumeLayout();
        }

        private AdvUIControls.AdvUILabel pLbl;

        #endregion



    }

    public partial class SelectedTemplate : UIUserPanel
    {

        public SelectedTemplate()
        {
            this.InitializeComponent();

            if (!(this.Site != null && this.Site.DesignMode))
            {
                // The background is shifted from the theme back color by -0.1 on the Light theme
                // and by 0.05 otherwise.
                this.BackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? -0.1f : 0.05f);
                // Uses the same border rule as DataTemplate, so the two panels differ only in
                // background and label color.
                this.BorderColor = Utility.ChangeColorBrightness(ColorSet.ThemeDetailsColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? 0.7f : -0.7f);
                this.pLbl.ForeColor = ColorSet.ThemePrimaryColor;
            }
        }
    }

}
