namespace TransmissionManager.Configuration
{
    partial class SerialDataTemplate
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialDataTemplate));
            this.lblPort = new AdvUIControls.AdvUILabel();
            this.pBtn = new AdvUIControls.AdvUIButton();
            this.lblStringName = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 150, 51);
            this.lblPort.Name = "lblPort";
            // 
            // pBtn
            // 
            this.pBtn.BackColor = System.Drawing.Color.Transparent;
            this.pBtn.Flat = true;
            this.pBtn.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 80, 51);
            this.pBtn.Name = "pBtn";
            this.pBtn.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtn.SmartImage")));
            this.pBtn.TabIndex = 6;
            // 
            // lblStringName
            // 
            this.lblStringName.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_StringName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblStringName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Middle, 150, 0, 80, 0, 378, 51);
            this.lblStringName.Name = "lblStringName";
            this.lblStringName.TabIndex = 7;
            // 
            // SerialDataTemplate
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

        private AdvUIControls.AdvUILabel lblPort;

        #endregion

        public AdvUIControls.AdvUIButton pBtn;
        private AdvUIControls.AdvUILabel lblStringName;
    }
}
