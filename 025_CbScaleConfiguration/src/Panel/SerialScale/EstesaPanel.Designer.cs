namespace CbScaleConfiguration.Panel.SerialScale
{
    partial class EstesaPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstesaPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridFeautures = new Renvaren.UIElements.UIGridPanel();
            this.pLblDD = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblModo = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboMODOEST = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblMAX2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtMAX2 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblCapacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtCapacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblMAX1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtMAX1 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTipoEst = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboTipoest = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblNranng = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboNrang = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblStaut = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwithcStAut = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblCom = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.SuspendLayout();
            //
            // uiGridPanel1
            //
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridFeautures, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            //
            // pLblTitle
            //
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            //
            // pGridFeautures
            //
            this.pGridFeautures.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.pGridFeautures.Children.Add(this.pLblDD, 0, 2);
            this.pGridFeautures.Children.Add(this.pComboDD, 1, 2);
            this.pGridFeautures.Children.Add(this.pLblModo, 0, 0);
            this.pGridFeautures.Children.Add(this.pComboMODOEST, 1, 0);
            this.pGridFeautures.Children.Add(this.pLblMAX2, 0, 8);
            this.pGridFeautures.Children.Add(this.pTxtMAX2, 1, 8);
            this.pGridFeautures.Children.Add(this.pLblCapacity, 0, 6);
            this.pGridFeautures.Children.Add(this.pTxtCapacity, 1, 6);
            this.pGridFeautures.Children.Add(this.pLblMAX1, 0, 7);
            this.pGridFeautures.Children.Add(this.pTxtMAX1, 1, 7);
            this.pGridFeautures.Children.Add(this.pLblTipoEst, 0, 1);
            this.pGridFeautures.Children.Add(this.pComboTipoest, 1, 1);
            this.pGridFeautures.Children.Add(this.pLblNranng, 0, 5);
            this.pGridFeautures.Children.Add(this.pComboNrang, 1, 5);
            this.pGridFeautures.Children.Add(this.pLblStaut, 0, 3);
            this.pGridFeautures.Children.Add(this.pSwithcStAut, 1, 3);
            this.pGridFeautures.Children.Add(this.pLblCom, 0, 4);
            this.pGridFeautures.Children.Add(this.pComboPort, 1, 4);
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(110, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 430);
            this.pGridFeautures.Name = "pGridFeautures";
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFeautures.TabIndex = 1;
            //
            // pLblDD
            //
            this.pLblDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblDD.Name = "pLblDD";
            resources.ApplyResources(this.pLblDD, "pLblDD");
            this.pLblDD.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblDD.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pComboDD
            //
            this.pComboDD.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pComboDD.IsFocusable = false;
            this.pComboDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pComboDD.Name = "pComboDD";
            this.pComboDD.TabIndex = 1;
            //
            // pLblModo
            //
            this.pLblModo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblModo.Name = "pLblModo";
            this.pLblModo.TabIndex = 2;
            resources.ApplyResources(this.pLblModo, "pLblModo");
            this.pLblModo.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblModo.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pComboMODOEST
            //
            this.pComboMODOEST.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_MODOEST", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pComboMODOEST.IsFocusable = false;
            this.pComboMODOEST.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pComboMODOEST.Name = "pComboMODOEST";
            this.pComboMODOEST.TabIndex = 3;
            //
            // pLblMAX2
            //
            this.pLblMAX2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblMAX2.Name = "pLblMAX2";
            this.pLblMAX2.TabIndex = 4;
            resources.ApplyResources(this.pLblMAX2, "pLblMAX2");
            this.pLblMAX2.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblMAX2.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pTxtMAX2
            //
            this.pTxtMAX2.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtMAX2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtMAX2.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtMAX2.DefaultText = "0";
            this.pTxtMAX2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pTxtMAX2.MaxLength = 20;
            this.pTxtMAX2.MinValue = 0;
            this.pTxtMAX2.Name = "pTxtMAX2";
            this.pTxtMAX2.TabIndex = 5;
            //
            // uiTextBoxButton4
            //
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Base;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.LostFocus;
            //
            // pLblCapacity
            //
            this.pLblCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblCapacity.Name = "pLblCapacity";
            this.pLblCapacity.TabIndex = 8;
            resources.ApplyResources(this.pLblCapacity, "pLblCapacity");
            this.pLblCapacity.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblCapacity.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pTxtCapacity
            //
            this.pTxtCapacity.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtCapacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtCapacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtCapacity.DefaultText = "20000";
            this.pTxtCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pTxtCapacity.MaxLength = 20;
            this.pTxtCapacity.MinValue = 0;
            this.pTxtCapacity.Name = "pTxtCapacity";
            this.pTxtCapacity.TabIndex = 9;
            //
            // uiTextBoxButton2
            //
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Base;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.LostFocus;
            //
            // pLblMAX1
            //
            this.pLblMAX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblMAX1.Name = "pLblMAX1";
            this.pLblMAX1.TabIndex = 8;
            resources.ApplyResources(this.pLblMAX1, "pLblMAX1");
            this.pLblMAX1.TextAlignment = Renvaren.Drawing.Alignment.Right;
            //
            // pTxtMAX1
            //
            this.pTxtMAX1.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtMAX1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtMAX1.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtMAX1.DefaultText = "0";
            this.pTxtMAX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pTxtMAX1.MaxLength = 20;
            this.pTxtMAX1.MinValue = 0;
            this.pTxtMAX1.Name = "pTxtMAX1";
            this.pTxtMAX1.TabIndex = 9;
            //
            // uiTextBoxButton1
            //
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Base;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.LostFocus;
            //
            // pLblTipoEst
            //
            this.pLblTipoEst.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblTipoEst.Name = "pLblTipoEst";
            this.pLblTipoEst.TabIndex = 2;
            resources.ApplyResources(this.pLblTipoEst, "pLblTipoEst");
            this.pLblTipoEst.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblTipoEst.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pComboTipoest
            //
            this.pComboTipoest.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_TIPOBILEST", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pComboTipoest.IsFocusable = false;
            this.pComboTipoest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pComboTipoest.Name = "pComboTipoest";
            this.pComboTipoest.TabIndex = 3;
            //
            // pLblNranng
            //
            this.pLblNranng.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblNranng.Name = "pLblNranng";
            this.pLblNranng.TabIndex = 2;
            resources.ApplyResources(this.pLblNranng, "pLblNranng");
            this.pLblNranng.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblNranng.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pComboNrang
            //
            this.pComboNrang.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_N_RANG", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pComboNrang.IsFocusable = false;
            this.pComboNrang.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pComboNrang.Name = "pComboNrang";
            this.pComboNrang.TabIndex = 3;
            this.pComboNrang.SelectedIndexChanged += new System.EventHandler(this.pComboNrang_SelectedIndexChanged);
            //
            // pLblStaut
            //
            this.pLblStaut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblStaut.Name = "pLblStaut";
            this.pLblStaut.TabIndex = 4;
            resources.ApplyResources(this.pLblStaut, "pLblStaut");
            this.pLblStaut.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblStaut.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pSwithcStAut
            //
            this.pSwithcStAut.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "PARAM_STAUT_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pSwithcStAut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pSwithcStAut.Name = "pSwithcStAut";
            this.pSwithcStAut.TabIndex = 6;
            //
            // pLblCom
            //
            this.pLblCom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 324, 41);
            this.pLblCom.Name = "pLblCom";
            this.pLblCom.TabIndex = 4;
            resources.ApplyResources(this.pLblCom, "pLblCom");
            this.pLblCom.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblCom.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            //
            // pComboPort
            //
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 41);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            //
            // EstesaPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIGridPanel pGridFeautures;
        private DorteTor.AdvUIControls.AdvUILabel pLblDD;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboDD;
        private DorteTor.AdvUIControls.AdvUILabel pLblModo;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboMODOEST;
        private DorteTor.AdvUIControls.AdvUILabel pLblMAX2;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtMAX2;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private DorteTor.AdvUIControls.AdvUILabel pLblCapacity;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCapacity;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private DorteTor.AdvUIControls.AdvUILabel pLblMAX1;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtMAX1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private DorteTor.AdvUIControls.AdvUILabel pLblTipoEst;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboTipoest;
        private DorteTor.AdvUIControls.AdvUILabel pLblNranng;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboNrang;
        private DorteTor.AdvUIControls.AdvUILabel pLblStaut;
        private DorteTor.AdvUIControls.AdvUISwitchButton pSwithcStAut;
        private DorteTor.AdvUIControls.AdvUILabel pLblCom;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboPort;
        #endregion
    }
}
