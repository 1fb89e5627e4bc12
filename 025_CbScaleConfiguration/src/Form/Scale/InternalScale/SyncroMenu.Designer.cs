namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class SyncroMenu
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncroMenu));
            this.uiElementPanelControlCalibration = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCalibration = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanelCalibration = new Renvaren.UIElements.UIGridPanel();
            this.pBtnFromCells = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnToCells = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnRestore = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnUpdateSerial = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControlCalibration.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlCalibration
            // 
            this.uiElementPanelControlCalibration.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControlCalibration.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControlCalibration, "uiElementPanelControlCalibration");
            this.uiElementPanelControlCalibration.Name = "uiElementPanelControlCalibration";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCalibration, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanelCalibration, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiLabelCalibration
            // 
            this.uiLabelCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCalibration.Name = "uiLabelCalibration";
            this.uiLabelCalibration.TabIndex = 2;
            resources.ApplyResources(this.uiLabelCalibration, "uiLabelCalibration");
            // 
            // uiGridPanelCalibration
            // 
            this.uiGridPanelCalibration.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelCalibration.Children.Add(this.pBtnFromCells, 0, 1);
            this.uiGridPanelCalibration.Children.Add(this.pBtnToCells, 1, 1);
            this.uiGridPanelCalibration.Children.Add(this.pBtnRestore, 0, 0);
            this.uiGridPanelCalibration.Children.Add(this.pBtnUpdateSerial, 1, 0);
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCalibration.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCalibration.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.uiGridPanelCalibration.Name = "uiGridPanelCalibration";
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCalibration.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCalibration.TabIndex = 1;
            // 
            // pBtnFromCells
            // 
            this.pBtnFromCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 113);
            this.pBtnFromCells.Name = "pBtnFromCells";
            this.pBtnFromCells.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnFromCell_Click);
            resources.ApplyResources(this.pBtnFromCells, "pBtnFromCells");
            // 
            // pBtnToCells
            // 
            this.pBtnToCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 113);
            this.pBtnToCells.Name = "pBtnToCells";
            this.pBtnToCells.TabIndex = 2;
            this.pBtnToCells.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnToCells_Click);
            resources.ApplyResources(this.pBtnToCells, "pBtnToCells");
            // 
            // pBtnRestore
            // 
            this.pBtnRestore.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 113);
            this.pBtnRestore.Name = "pBtnRestore";
            this.pBtnRestore.TabIndex = 3;
            this.pBtnRestore.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnRestore_Click);
            resources.ApplyResources(this.pBtnRestore, "pBtnRestore");
            // 
            // pBtnUpdateSerial
            // 
            this.pBtnUpdateSerial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 113);
            this.pBtnUpdateSerial.Name = "pBtnUpdateSerial";
            this.pBtnUpdateSerial.TabIndex = 3;
            this.pBtnUpdateSerial.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnUpdateSerial_Click);
            resources.ApplyResources(this.pBtnUpdateSerial, "pBtnUpdateSerial");
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 3;
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            // 
            // SyncroMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SyncroMenu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlCalibration.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCalibration;
        private DorteTor.AdvUIControls.AdvUIButton pBtnFromCells;
        private DorteTor.AdvUIControls.AdvUIButton pBtnToCells;
        private DorteTor.AdvUIControls.AdvUIButton pBtnRestore;
        private DorteTor.AdvUIControls.AdvUIButton pBtnUpdateSerial;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;

    }
}
