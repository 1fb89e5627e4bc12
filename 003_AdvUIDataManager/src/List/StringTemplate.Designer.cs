using System.ComponentModel;
using AdvUIControls;
using Renvaren.UIElements;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// StringTemplate
    /// </summary>
    class StringTemplate : UIUserPanel
    {
        private IContainer components = null;
        private AdvUILabel uiLabel;


        /// <summary>
        /// constructor
        /// </summary>
        public StringTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext
        /// </summary>
        public override object DataContext
        {
            get { return uiLabel.Text; }
            set { if (value != null) uiLabel.Text = value.ToString(); }
        }

        /// <summary>
        /// Dispose
        /// </summary>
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
            uiLabel = new AdvUILabel();
            SuspendLayout();
            // 
            // uiLabel
            // 
            ((UILabel)uiLabel).Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 394, 34);
            ((UILabel)uiLabel).Name = "uiLabel";
            ((UILabel)uiLabel).Padding = new Thickness(3);
            // 
            // StringTemplate
            //         
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Children.Add(uiLabel);
            EnableScroll = false;
            Padding = new Thickness(3);
            RoundedCornerRadius = 3;
            Size = new System.Drawing.Size(400, 42);
            ResumeLayout();
        }
        #endregion
    }
}
