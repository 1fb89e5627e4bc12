#pragma warning disable 1591

namespace CbScaleConfiguration.Panel.InternalScale
{
    partial class CalibrationDataPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUILabel pLblC_ZERO;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_ZERO;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton7;
        private DorteTor.AdvUIControls.AdvUILabel pLblP_FS;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_FS;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton8;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtP_FS;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton14;
        private DorteTor.AdvUIControls.AdvUILabel uiLabel1;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtP_INTC;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton15;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_INTC;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton16;
        private DorteTor.AdvUIControls.AdvUILabel pLblC_INT2C;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtP_INT2C;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton17;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_INT2C;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton18;
        private DorteTor.AdvUIControls.AdvUILabel pLblC_INT2S;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtP_INT2S;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton21;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_INT2S;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton22;
        private DorteTor.AdvUIControls.AdvUILabel uiLabel2;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtP_INTS;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton19;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtC_INTS;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton20;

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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationDataPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pLblC_ZERO = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtC_ZERO = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton7 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblP_FS = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtC_FS = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton8 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtP_FS = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton14 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabel1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtP_INTC = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton15 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtC_INTC = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton16 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblC_INT2C = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtP_INT2C = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton17 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtC_INT2C = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton18 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblC_INT2S = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtP_INT2S = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton21 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtC_INT2S = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton22 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabel2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtP_INTS = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton19 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtC_INTS = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton20 = new Renvaren.UIElements.UITextBoxButton();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40F, Renvaren.UIElements.GridLineValueType.Size, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel2.Children.Add(this.pLblC_ZERO, 0, 0);
            this.uiGridPanel2.Children.Add(this.pTxtC_ZERO, 2, 0);
            this.uiGridPanel2.Children.Add(this.pLblP_FS, 0, 1);
            this.uiGridPanel2.Children.Add(this.pTxtC_FS, 2, 1);
            this.uiGridPanel2.Children.Add(this.pTxtP_FS, 1, 1);
            this.uiGridPanel2.Children.Add(this.uiLabel1, 0, 2);
            this.uiGridPanel2.Children.Add(this.pTxtP_INTC, 1, 2);
            this.uiGridPanel2.Children.Add(this.pTxtC_INTC, 2, 2);
            this.uiGridPanel2.Children.Add(this.pLblC_INT2C, 0, 3);
            this.uiGridPanel2.Children.Add(this.pTxtP_INT2C, 1, 3);
            this.uiGridPanel2.Children.Add(this.pTxtC_INT2C, 2, 3);
            this.uiGridPanel2.Children.Add(this.pLblC_INT2S, 0, 4);
            this.uiGridPanel2.Children.Add(this.pTxtP_INT2S, 1, 4);
            this.uiGridPanel2.Children.Add(this.pTxtC_INT2S, 2, 4);
            this.uiGridPanel2.Children.Add(this.uiLabel2, 0, 5);
            this.uiGridPanel2.Children.Add(this.pTxtP_INTS, 1, 5);
            this.uiGridPanel2.Children.Add(this.pTxtC_INTS, 2, 5);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 440);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 2;
            // 
            // pLblC_ZERO
            // 
            this.pLblC_ZERO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pLblC_ZERO.Name = "pLblC_ZERO";
            this.pLblC_ZERO.TabIndex = 4;
            resources.ApplyResources(this.pLblC_ZERO, "pLblC_ZERO");
            this.pLblC_ZERO.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtC_ZERO
            // 
            this.pTxtC_ZERO.Buttons.Add(this.uiTextBoxButton7);
            this.pTxtC_ZERO.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_ZERO", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_ZERO.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_ZERO.DefaultText = "0";
            this.pTxtC_ZERO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_ZERO.MaxLength = 20;
            this.pTxtC_ZERO.Name = "pTxtC_ZERO";
            this.pTxtC_ZERO.TabIndex = 5;
            // 
            // uiTextBoxButton7
            // 
            this.uiTextBoxButton7.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton7.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.BorderThickness = 0;
            this.uiTextBoxButton7.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton7.Name = "uiTextBoxButton7";
            this.uiTextBoxButton7.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton7.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton7.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pLblP_FS
            // 
            this.pLblP_FS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pLblP_FS.Name = "pLblP_FS";
            this.pLblP_FS.TabIndex = 8;
            resources.ApplyResources(this.pLblP_FS, "pLblP_FS");
            this.pLblP_FS.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtC_FS
            // 
            this.pTxtC_FS.Buttons.Add(this.uiTextBoxButton8);
            this.pTxtC_FS.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_FS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_FS.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_FS.DefaultText = "350000";
            this.pTxtC_FS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_FS.MaxLength = 20;
            this.pTxtC_FS.Name = "pTxtC_FS";
            this.pTxtC_FS.TabIndex = 9;
            // 
            // uiTextBoxButton8
            // 
            this.uiTextBoxButton8.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton8.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.BorderThickness = 0;
            this.uiTextBoxButton8.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton8.Name = "uiTextBoxButton8";
            this.uiTextBoxButton8.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton8.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton8.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pTxtP_FS
            // 
            this.pTxtP_FS.Buttons.Add(this.uiTextBoxButton14);
            this.pTxtP_FS.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_P_FS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtP_FS.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtP_FS.DefaultText = "20000";
            this.pTxtP_FS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtP_FS.MaxLength = 20;
            this.pTxtP_FS.Name = "pTxtP_FS";
            this.pTxtP_FS.TabIndex = 9;
            // 
            // uiTextBoxButton14
            // 
            this.uiTextBoxButton14.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton14.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton14.BorderThickness = 0;
            this.uiTextBoxButton14.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton14.Name = "uiTextBoxButton14";
            this.uiTextBoxButton14.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton14.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton14.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton14.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 8;
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            this.uiLabel1.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtP_INTC
            // 
            this.pTxtP_INTC.Buttons.Add(this.uiTextBoxButton15);
            this.pTxtP_INTC.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_P_INTC", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtP_INTC.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtP_INTC.DefaultText = "0";
            this.pTxtP_INTC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtP_INTC.MaxLength = 20;
            this.pTxtP_INTC.Name = "pTxtP_INTC";
            this.pTxtP_INTC.TabIndex = 9;
            // 
            // uiTextBoxButton15
            // 
            this.uiTextBoxButton15.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton15.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton15.BorderThickness = 0;
            this.uiTextBoxButton15.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton15.Name = "uiTextBoxButton15";
            this.uiTextBoxButton15.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton15.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton15.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton15.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pTxtC_INTC
            // 
            this.pTxtC_INTC.Buttons.Add(this.uiTextBoxButton16);
            this.pTxtC_INTC.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_INTC", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_INTC.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_INTC.DefaultText = "0";
            this.pTxtC_INTC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_INTC.MaxLength = 20;
            this.pTxtC_INTC.Name = "pTxtC_INTC";
            this.pTxtC_INTC.TabIndex = 9;
            // 
            // uiTextBoxButton16
            // 
            this.uiTextBoxButton16.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton16.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton16.BorderThickness = 0;
            this.uiTextBoxButton16.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton16.Name = "uiTextBoxButton16";
            this.uiTextBoxButton16.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton16.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton16.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton16.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pLblC_INT2C
            // 
            this.pLblC_INT2C.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pLblC_INT2C.Name = "pLblC_INT2C";
            this.pLblC_INT2C.TabIndex = 8;
            resources.ApplyResources(this.pLblC_INT2C, "pLblC_INT2C");
            this.pLblC_INT2C.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtP_INT2C
            // 
            this.pTxtP_INT2C.Buttons.Add(this.uiTextBoxButton17);
            this.pTxtP_INT2C.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_P_INT2C", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtP_INT2C.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtP_INT2C.DefaultText = "0";
            this.pTxtP_INT2C.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtP_INT2C.MaxLength = 20;
            this.pTxtP_INT2C.Name = "pTxtP_INT2C";
            this.pTxtP_INT2C.TabIndex = 9;
            // 
            // uiTextBoxButton17
            // 
            this.uiTextBoxButton17.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton17.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton17.BorderThickness = 0;
            this.uiTextBoxButton17.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton17.Name = "uiTextBoxButton17";
            this.uiTextBoxButton17.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton17.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton17.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton17.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pTxtC_INT2C
            // 
            this.pTxtC_INT2C.Buttons.Add(this.uiTextBoxButton18);
            this.pTxtC_INT2C.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_INT2C", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_INT2C.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_INT2C.DefaultText = "0";
            this.pTxtC_INT2C.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_INT2C.MaxLength = 20;
            this.pTxtC_INT2C.Name = "pTxtC_INT2C";
            this.pTxtC_INT2C.TabIndex = 9;
            // 
            // uiTextBoxButton18
            // 
            this.uiTextBoxButton18.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton18.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton18.BorderThickness = 0;
            this.uiTextBoxButton18.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton18.Name = "uiTextBoxButton18";
            this.uiTextBoxButton18.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton18.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton18.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton18.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pLblC_INT2S
            // 
            this.pLblC_INT2S.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pLblC_INT2S.Name = "pLblC_INT2S";
            this.pLblC_INT2S.TabIndex = 8;
            resources.ApplyResources(this.pLblC_INT2S, "pLblC_INT2S");
            this.pLblC_INT2S.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtP_INT2S
            // 
            this.pTxtP_INT2S.Buttons.Add(this.uiTextBoxButton21);
            this.pTxtP_INT2S.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_P_INT2S", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtP_INT2S.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtP_INT2S.DefaultText = "0";
            this.pTxtP_INT2S.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtP_INT2S.MaxLength = 20;
            this.pTxtP_INT2S.Name = "pTxtP_INT2S";
            this.pTxtP_INT2S.TabIndex = 9;
            // 
            // uiTextBoxButton21
            // 
            this.uiTextBoxButton21.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton21.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton21.BorderThickness = 0;
            this.uiTextBoxButton21.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton21.Name = "uiTextBoxButton21";
            this.uiTextBoxButton21.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton21.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton21.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton21.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pTxtC_INT2S
            // 
            this.pTxtC_INT2S.Buttons.Add(this.uiTextBoxButton22);
            this.pTxtC_INT2S.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_INT2S", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_INT2S.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_INT2S.DefaultText = "0";
            this.pTxtC_INT2S.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_INT2S.MaxLength = 20;
            this.pTxtC_INT2S.Name = "pTxtC_INT2S";
            this.pTxtC_INT2S.TabIndex = 9;
            // 
            // uiTextBoxButton22
            // 
            this.uiTextBoxButton22.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton22.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton22.BorderThickness = 0;
            this.uiTextBoxButton22.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton22.Name = "uiTextBoxButton22";
            this.uiTextBoxButton22.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton22.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton22.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton22.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.TabIndex = 8;
            resources.ApplyResources(this.uiLabel2, "uiLabel2");
            this.uiLabel2.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtP_INTS
            // 
            this.pTxtP_INTS.Buttons.Add(this.uiTextBoxButton19);
            this.pTxtP_INTS.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_P_INTS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtP_INTS.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtP_INTS.DefaultText = "0";
            this.pTxtP_INTS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtP_INTS.MaxLength = 20;
            this.pTxtP_INTS.Name = "pTxtP_INTS";
            this.pTxtP_INTS.TabIndex = 9;
            // 
            // uiTextBoxButton19
            // 
            this.uiTextBoxButton19.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton19.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton19.BorderThickness = 0;
            this.uiTextBoxButton19.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton19.Name = "uiTextBoxButton19";
            this.uiTextBoxButton19.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton19.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton19.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton19.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // pTxtC_INTS
            // 
            this.pTxtC_INTS.Buttons.Add(this.uiTextBoxButton20);
            this.pTxtC_INTS.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_C_INTS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtC_INTS.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtC_INTS.DefaultText = "0";
            this.pTxtC_INTS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 207, 67);
            this.pTxtC_INTS.MaxLength = 20;
            this.pTxtC_INTS.Name = "pTxtC_INTS";
            this.pTxtC_INTS.TabIndex = 9;
            // 
            // uiTextBoxButton20
            // 
            this.uiTextBoxButton20.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton20.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton20.BorderThickness = 0;
            this.uiTextBoxButton20.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton20.Name = "uiTextBoxButton20";
            this.uiTextBoxButton20.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton20.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton20.StateIcon = Renvaren.UIElements.StateIcon.Magnifier;
            this.uiTextBoxButton20.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextLength;
            // 
            // CalibrationDataPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }

        #endregion
        /// <summary>
        /// 为虚拟键盘绑定属性
        /// </summary>
        /// <param name="pKey"></param>
        public void InitKeyboard(DorteTor.AdvUIControls.AdvKeyboard pKey)
        {
            this.pTxtC_FS.SetVirtualKeyboard(pKey);
            this.pTxtC_INT2C.SetVirtualKeyboard(pKey);
            this.pTxtC_INT2S.SetVirtualKeyboard(pKey);
            this.pTxtC_INTC.SetVirtualKeyboard(pKey);
            this.pTxtC_INTS.SetVirtualKeyboard(pKey);
            this.pTxtC_ZERO.SetVirtualKeyboard(pKey);
            this.pTxtP_FS.SetVirtualKeyboard(pKey);
            this.pTxtP_INT2C.SetVirtualKeyboard(pKey);
            this.pTxtP_INT2S.SetVirtualKeyboard(pKey);
            this.pTxtP_INTC.SetVirtualKeyboard(pKey);
            this.pTxtP_INTS.SetVirtualKeyboard(pKey);
        }


    }
}
