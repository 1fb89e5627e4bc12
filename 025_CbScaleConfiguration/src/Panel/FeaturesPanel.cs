/*
 * Shows and edits a scale's basic settings (minimum weight, capacity, division, unit, legal flag
 * and law value) by binding each control to a named parameter, so edits flow back on every
 * property change. The constructor builds the controls, fills both combo lists and binds the
 * checkbox. InitKeyboard and Init are called afterwards: one attaches an on-screen keyboard, the
 * other locks the editable fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Renvaren.UIElements;

using DorteTor.AdvUIControls;
using Log;

using CbScaleCommunication;
using CbWeightViewer;


namespace CbScaleConfiguration.Panel
{
    class FeaturesPanel : UIUserPanel
    {
        /// <summary>
        /// Only the two text boxes take typed input, so they alone get the keyboard.
        /// </summary>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            pTxtCapacity.SetVirtualKeyboard(pKey);
            pTxtMin.SetVirtualKeyboard(pKey);
        }

        #region PanelClick
        public FeaturesPanel()
        {
            InitializeComponent();

            // The selected string itself is written to PARAM_DD through the SelectedItem binding.
            pComboDD.StringData = new String[] 
            { 
                "0.001",
                "0.002",
                "0.005",
                "0.010",
                "0.020", 
                "0.050", 
                "0.01",
                "0.02",
                "0.05",
                "0.1",
                "0.2", 
                "0.5", 
                "1", 
                "2", 
                "5", 
                "10", 
                "20", 
                "50", 
                "100", 
                "200" 
            };
            pComboUM.StringData = new String[]
            {
                "kg",
                " g",
                " t",
                "lb",
                "oz",
                "tn"
            };
            // The checkbox is disabled in InitializeComponent, so this binding only displays
            // PARAM_LEGALE_BOOL.
            pCheckLegal.DataBindings.Add(new ElementBinding("Checked", "PARAM_LEGALE_BOOL", DataSourceUpdateMode.OnPropertyChanged, false));
        }
        
        /// <summary>
        /// When IsLegalInstrument is true, all four editable fields are disabled; when false they
        /// are re-enabled. The checkbox stays disabled either way.
        /// </summary>
        public void Init()
        {
            bool blockKey = MetroVersionManager.IsLegalInstrument;
            pComboDD.Enabled = !blockKey;
            pComboUM.Enabled = !blockKey;
            pTxtCapacity.Enabled = !blockKey;
            pTxtMin.Enabled = !blockKey;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The second index of Children.Add is the row, so the rows are, from the top: minimum,
        /// capacity, division, unit, legal, law.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeaturesPanel));
            this.pGridFeautures = new Renvaren.UIElements.UIGridPanel();
            this.pLblDD = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblUm = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboUM = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblMinWeight = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtMin = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblCapacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtCapacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblLegal = new DorteTor.AdvUIControls.AdvUILabel();
            this.pCheckLegal = new DorteTor.AdvUIControls.AdvUICheckBox();
            this.pLblLaw = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblLawValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();

            // 
            // pGridFeautures
            // 
            this.pGridFeautures.CellPadding = new Thickness(5);
            this.pGridFeautures.Children.Add(this.pLblDD, 0, 2);
            this.pGridFeautures.Children.Add(this.pComboDD, 1, 2);
            this.pGridFeautures.Children.Add(this.pLblUm, 0, 3);
            this.pGridFeautures.Children.Add(this.pComboUM, 1, 3);
            this.pGridFeautures.Children.Add(this.pLblMinWeight, 0, 0);
            this.pGridFeautures.Children.Add(this.pTxtMin, 1, 0);
            this.pGridFeautures.Children.Add(this.pLblCapacity, 0, 1);
            this.pGridFeautures.Children.Add(this.pTxtCapacity, 1, 1);
            this.pGridFeautures.Children.Add(this.pLblLegal, 0, 4);
            this.pGridFeautures.Children.Add(this.pCheckLegal, 1, 4);
            this.pGridFeautures.Children.Add(this.pLblLaw, 0, 5);
            this.pGridFeautures.Children.Add(this.pLblLawValue, 1, 5);
            // 
            // pGridFeautures.Columns
            // 
            this.pGridFeautures.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 5, 45, 5, 5, 630, 430);
            this.pGridFeautures.Name = "pGridFeautures";
            // 
            // pGridFeautures.Rows
            // 
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));
            this.pGridFeautures.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percentage, true));

            // 
            // pLblDD
            // 
            this.pLblDD.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblDD.Name = "pLblDD";
            resources.ApplyResources(this.pLblDD, "pLblDD");
            // 
            // pComboDD
            // 
            this.pComboDD.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_DD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDD.IsFocusable = false;
            this.pComboDD.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pComboDD.Name = "pComboDD";
            this.pComboDD.TabIndex = 1;
            // 
            // pLblUm
            // 
            this.pLblUm.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblUm.Name = "pLblUm";
            this.pLblUm.TabIndex = 2;
            resources.ApplyResources(this.pLblUm, "pLblUm");
            // 
            // pComboUM
            // 
            this.pComboUM.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_UNITM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboUM.IsFocusable = false;
            this.pComboUM.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pComboUM.Name = "pComboUM";
            this.pComboUM.TabIndex = 3;
            // 
            // pLblMinWeight
            // 
            this.pLblMinWeight.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblMinWeight.Name = "pLblMinWeight";
            this.pLblMinWeight.TabIndex = 4;
            resources.ApplyResources(this.pLblMinWeight, "pLblMinWeight");
            // 
            // pTxtMin
            // 
            this.pTxtMin.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtMin.DataBindings.Add(new ElementBinding("Text", "PARAM_PESMIN", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMin.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtMin.DefaultText = "20";
            this.pTxtMin.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pTxtMin.MaxLength = 10;
            this.pTxtMin.MaxValue = 32767;
            this.pTxtMin.MinValue = 0;
            this.pTxtMin.Name = "pTxtMin";
            this.pTxtMin.TabIndex = 5;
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
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;

            // 
            // pLblCapacity
            // 
            this.pLblCapacity.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblCapacity.Name = "pLblCapacity";
            this.pLblCapacity.TabIndex = 8;
            resources.ApplyResources(this.pLblCapacity, "pLblCapacity");
            // 
            // pTxtCapacity
            // 
            this.pTxtCapacity.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtCapacity.DataBindings.Add(new ElementBinding("Text", "PARAM_MAX", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCapacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtCapacity.DefaultText = "20000";
            this.pTxtCapacity.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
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
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // pLblLegal
            // 
            this.pLblLegal.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblLegal.Name = "pLblLegal";
            this.pLblLegal.TabIndex = 2;
            resources.ApplyResources(this.pLblLegal, "pLblLegal");
            // 
            // pCheckLegal
            // 
            this.pCheckLegal.CheckedBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("pCheckLegal.CheckedBoxImage")));
            this.pCheckLegal.DisabledCheckBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("pCheckLegal.DisabledCheckBoxImage")));
            this.pCheckLegal.Enabled = false;
            this.pCheckLegal.ImageTransparentColor = System.Drawing.Color.White;
            this.pCheckLegal.IsFocusable = false;
            this.pCheckLegal.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pCheckLegal.Name = "pCheckLegal";
            this.pCheckLegal.TabIndex = 10;
            this.pCheckLegal.UncheckedBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("pCheckLegal.UncheckedBoxImage")));
            // 
            // pLblLaw
            // 
            this.pLblLaw.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblLaw.Name = "pLblLaw";
            this.pLblLaw.TabIndex = 2;
            resources.ApplyResources(this.pLblLaw, "pLblLaw");
            // 
            // pLblLawValue
            // 
            this.pLblLawValue.DataBindings.Add(new ElementBinding("Text", "PARAM_LEGALE2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblLawValue.Layout = new ElementLayout(HAlignment.Center, VAlignment.Middle, 0, 0, 0, 0, 305, 61);
            this.pLblLawValue.Name = "pLblLawValue";
            this.pLblLawValue.TabIndex = 2;

            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // FeaturesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridFeautures);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }
        private Renvaren.UIElements.UIGridPanel pGridFeautures;

        AdvUILabel pLblDD;

        AdvUIComboBox pComboDD;

        AdvUILabel pLblUm;
        AdvUIComboBox pComboUM;

        AdvUILabel pLblMinWeight;
        AdvUITextBox pTxtMin;
        private UITextBoxButton uiTextBoxButton4;

        AdvUILabel pLblCapacity;
        AdvUITextBox pTxtCapacity;

        private UITextBoxButton uiTextBoxButton2;

        AdvUILabel pLblLegal;
        private AdvUICheckBox pCheckLegal;

        AdvUILabel pLblLaw;
        AdvUILabel pLblLawValue;

        public AdvUICaption pLblTitle;

        /// <summary>
        /// Never assigned here, so Dispose skips it while it stays null.
        /// </summary>
        private IContainer components = null;

    }
}
