using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.QUALETRO
{
    partial class QUALETROWeighingListZoomOutTemplate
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
            this.uiLabel = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelWeightIn = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabel
            // 
            this.uiLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 444, 24);
            this.uiLabel.Name = "uiLabel";
            this.uiLabel.TabIndex = 1;
            this.uiLabel.Text = "Registry data recall";
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 24, 0, 0, 444, 24);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            this.uiLabelCode.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiLabelWeightIn
            // 
            this.uiLabelWeightIn.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelWeightIn.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 48, 0, 0, 444, 96);
            this.uiLabelWeightIn.Name = "uiLabelWeightIn";
            this.uiLabelWeightIn.TabIndex = 3;
            this.uiLabelWeightIn.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // QUALETROWeighingListZoomOutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabel);
            this.Children.Add(this.uiLabelCode);
            this.Children.Add(this.uiLabelWeightIn);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(450, 150);
            this.ResumeLayout();

        }

        #endregion

        private AdvUILabel uiLabel;
        private AdvUILabel uiLabelCode;
        private AdvUILabel uiLabelWeightIn;

    }
}
