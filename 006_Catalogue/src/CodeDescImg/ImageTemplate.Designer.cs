namespace Catalogue.CodeDescImg {
    partial class ImageTemplate {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.uiImage = new AdvUIControls.AdvUIImage();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiImage
            // 
            this.uiImage.ImageSizeMode = Renvaren.UIElements.ImageSizeMode.Zoom;
            this.uiImage.ImageTransparentColor = System.Drawing.Color.White;
            this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 80, 80);
            this.uiImage.Name = "uiImage";
            this.uiImage.TabIndex = 2;
            this.uiImage.TextChanged += new System.EventHandler(this.uiImage_TextChanged);
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.AutoSize = false;
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Bottom, 0, 113, 0, 0, 168, 64);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            this.uiLabelCode.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // ImageTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Children.Add(this.uiImage);
            this.Children.Add(this.uiLabelCode);
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(174, 150);
            this.ResumeLayout();

        }

        #endregion

        private AdvUIControls.AdvUIImage uiImage;
        private AdvUIControls.AdvUILabel uiLabelCode;
    }
}
