using System;
using System.Drawing;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Drawing;

namespace CbHardwareConfiguration
{
    public class ComboCOMTemplate : AdvUIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUILabel pLblName;
        private AdvUILabel pLblParametersString;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private AdvUILabel pLblDescription;
        private AdvUILabel pLblProtocol;

        /// <summary>
        /// When true, the labels follow ColorSet.ThemePrimaryColor; when false, they use
        /// DefaultColorSet.ThemePrimaryColor instead.
        /// </summary>
        private bool pAutoColors = true;
        public ComboCOMTemplate()
        {
            InitializeComponent();
            initColors();
            // This is subscribed after initColors so that the first description recolor reads a
            // protocol colour that is already set.
            pLblDescription.TextChanged += pLblDescription_TextChanged;
        }

        private void initColors()
        {
            pLblName.AutoColors = pLblParametersString.AutoColors = pAutoColors;
            pLblProtocol.ForeColor = pLblDescription.ForeColor = pAutoColors ? ColorSet.ThemePrimaryColor : DefaultColorSet.ThemePrimaryColor;
        }

        private void pLblName_TextChanged(object sender, EventArgs e)
        {

        }

        private void pLblDescription_TextChanged(object sender, EventArgs e)
        {
            // The description takes the protocol label's colour only when its text equals the
            // localized txt_free resource; any other text, including empty, turns it Firebrick.
            pLblDescription.ForeColor = pLblDescription.Text.Equals(CbHardwareConfiguration.Localization.Resource.txt_free) ? pLblProtocol.ForeColor : Color.Firebrick;
        }

        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
                // Changing the property reapplies the label colours at once.
                initColors();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's top row holds the name (70 px) beside the parameters, and the 18 px bottom
        /// row holds the description beside a 60 px protocol column. Each label's Text is bound to
        /// the matching data source property.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pLblName = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblParametersString = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.pLblDescription = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblProtocol = new DorteTor.AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Enabled", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiGridPanel1.EnableScroll = false;
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 444, 44);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(18D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pLblName, 0, 0);
            this.uiGridPanel2.Children.Add(this.pLblParametersString, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 444, 26);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            // 
            // pLblName
            // 
            this.pLblName.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Name", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblName.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            this.pLblName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 70, 26);
            this.pLblName.Name = "pLblName";
            this.pLblName.TextChanged += new System.EventHandler(this.pLblName_TextChanged);
            // 
            // pLblParametersString
            // 
            this.pLblParametersString.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ShortParametersString", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblParametersString.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLblParametersString.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 374, 26);
            this.pLblParametersString.Name = "pLblParametersString";
            this.pLblParametersString.TabIndex = 1;
            this.pLblParametersString.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.pLblDescription, 0, 0);
            this.uiGridPanel3.Children.Add(this.pLblProtocol, 1, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 444, 18);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel3.TabIndex = 1;
            // 
            // pLblDescription
            // 
            this.pLblDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "DescriptionString", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblDescription.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLblDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 384, 18);
            this.pLblDescription.Name = "pLblDescription";
            this.pLblDescription.TabIndex = 1;
            // 
            // pLblProtocol
            // 
            this.pLblProtocol.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ShortProtocolString", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblProtocol.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.pLblProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 60, 18);
            this.pLblProtocol.Name = "pLblProtocol";
            this.pLblProtocol.TabIndex = 1;
            this.pLblProtocol.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // ComboCOMTemplate
            // 
            this.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderThickness = 1;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(2);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(450, 50);
            this.ResumeLayout();
        }
    }
}
