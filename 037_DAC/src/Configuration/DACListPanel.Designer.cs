namespace DAC.Configuration
{
    partial class DACListPanel
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new AdvUIControls.AdvUICaption();
            this.pLstComponent = new AdvUIControls.AdvUIListView();
            this.pDataTemplate = new DAC.Configuration.InstanceTemplate();
            this.pSelectedTemplate = new DAC.Configuration.InstanceTemplate();
            this.pDataTemplate.SuspendLayout();
            this.pSelectedTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.None, 0, 0, 0, 0, 640, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ANALOG OUTPUT";
            // 
            // pLstComponent
            // 
            this.pLstComponent.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.VerticalOnly;
            this.pLstComponent.AlternateDataTemplate = this.pDataTemplate;
            this.pLstComponent.DataTemplate = this.pDataTemplate;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 5, 630, 430);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedDataTemplate = this.pSelectedTemplate;
            this.pLstComponent.SelectedFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular);
            this.pLstComponent.TabIndex = 5;
            // 
            // pDataTemplate
            // 
            this.pDataTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.None, 0, 0, 0, 0, 628, 60);
            this.pDataTemplate.Name = "pDataTemplate";
            this.pDataTemplate.TabIndex = 7;
            // 
            // pSelectedTemplate
            // 
            this.pSelectedTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.None, 0, 0, 0, 0, 628, 60);
            this.pSelectedTemplate.Name = "pSelectedTemplate";
            this.pSelectedTemplate.TabIndex = 6;
            // 
            // DACListPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.lblTitle);
            this.Children.Add(this.pLstComponent);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 480);
            this.pDataTemplate.ResumeLayout();
            this.pSelectedTemplate.ResumeLayout();
            this.ResumeLayout();

        }

        #endregion

        private AdvUIControls.AdvUICaption lblTitle;
        private AdvUIControls.AdvUIListView pLstComponent;
        private InstanceTemplate pDataTemplate;
        private InstanceTemplate pSelectedTemplate;

    }
}
