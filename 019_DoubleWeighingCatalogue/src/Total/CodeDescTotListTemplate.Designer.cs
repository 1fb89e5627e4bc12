using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Total
{
    partial class CodeDescTotListTemplate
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
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelNet = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingNumber = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 259, 30);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Thickness(3);
            // 
            // uiLabelNet
            // 
            this.uiLabelNet.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Net", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelNet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 259, 30);
            this.uiLabelNet.Name = "uiLabelNet";
            this.uiLabelNet.Padding = new Thickness(3);
            this.uiLabelNet.TabIndex = 1;
            // 
            // uiLabelWeighingNumber
            // 
            this.uiLabelWeighingNumber.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "WeighingNumber", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelWeighingNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 259, 32);
            this.uiLabelWeighingNumber.Name = "uiLabelWeighingNumber";
            this.uiLabelWeighingNumber.Padding = new Thickness(3);
            this.uiLabelWeighingNumber.TabIndex = 1;
            // 
            // CodeDescTotListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelCode);
            this.Children.Add(this.uiLabelNet);
            this.Children.Add(this.uiLabelWeighingNumber);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(265, 100);
            this.ResumeLayout();

        }

        #endregion

        internal AdvUILabel uiLabelCode;
        internal AdvUILabel uiLabelNet;
        internal AdvUILabel uiLabelWeighingNumber;

    }
}
