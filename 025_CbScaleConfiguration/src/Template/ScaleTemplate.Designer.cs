namespace CbScaleConfiguration.Template
{
    partial class ScaleTemplate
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

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.pLblName = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblDesc1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblDesc2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblDesc3 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblDesc4 = new DorteTor.AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.pLblName, 0, 0);
            this.uiGridPanel.Children.Add(this.uiGridPanel1, 1, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 592, 72);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel.TabIndex = 8;
            // 
            // pLblName
            // 
            this.pLblName.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InstanceName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblName.Font = new System.Drawing.Font("Roboto Medium", 30F, System.Drawing.FontStyle.Regular);
            this.pLblName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 70, 72);
            this.pLblName.Name = "pLblName";
            this.pLblName.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblDesc1, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblDesc2, 3, 0);
            this.uiGridPanel1.Children.Add(this.pLblDesc3, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblDesc4, 2, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 522, 72);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents, true));
            this.uiGridPanel1.TabIndex = 7;
            // 
            // pLblDesc1
            // 
            this.pLblDesc1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Type", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblDesc1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblDesc1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 130, 72);
            this.pLblDesc1.Name = "pLblDesc1";
            this.pLblDesc1.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // pLblDesc2
            // 
            this.pLblDesc2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "FirmwareRelease", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblDesc2.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblDesc2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 130, 72);
            this.pLblDesc2.Name = "pLblDesc2";
            this.pLblDesc2.TabIndex = 1;
            this.pLblDesc2.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // pLblDesc3
            // 
            this.pLblDesc3.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RepeaterType", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblDesc3.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblDesc3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 130, 72);
            this.pLblDesc3.Name = "pLblDesc3";
            this.pLblDesc3.TabIndex = 1;
            this.pLblDesc3.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // pLblDesc4
            // 
            this.pLblDesc4.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "CmaRepeaterModel", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblDesc4.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblDesc4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 130, 72);
            this.pLblDesc4.Name = "pLblDesc4";
            this.pLblDesc4.TabIndex = 1;
            this.pLblDesc4.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // ScaleTemplate
            // 
            this.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderThickness = 1;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(600, 80);
            this.ResumeLayout();

        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private DorteTor.AdvUIControls.AdvUILabel pLblName;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUILabel pLblDesc1;
        private DorteTor.AdvUIControls.AdvUILabel pLblDesc2;
        private DorteTor.AdvUIControls.AdvUILabel pLblDesc3;
        private DorteTor.AdvUIControls.AdvUILabel pLblDesc4;
    }
}
