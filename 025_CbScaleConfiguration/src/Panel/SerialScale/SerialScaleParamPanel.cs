/*
 * Shows the editable settings of a serial scale: capacity, division, unit, tare activation,
 * keep-tare and COM port. Each control is bound to a named parameter through ElementBinding, and
 * the parameter takes the new value as soon as the control's property changes. The constructor
 * builds the controls and fixed option lists. Init then loads the available COM ports and locks
 * some fields when the instrument is legal.
 */
using Renvaren.UIElements;
using System.ComponentModel;
using System;
using System.Drawing;
using CbHardwareConfiguration;
namespace CbScaleConfiguration.Panel.SerialScale
{
    internal class SerialScaleParamPanel : UIUserPanel
    {
        private IContainer components;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel pGridFeautures;
        private DorteTor.AdvUIControls.AdvUILabel pLblKeepTare;
        private DorteTor.AdvUIControls.AdvUILabel pLblDD;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboDD;
        private DorteTor.AdvUIControls.AdvUILabel pLblUm;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboUM;
        private DorteTor.AdvUIControls.AdvUILabel pLblCapacity;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtCapacity;
        private UITextBoxButton uiTextBoxButton2;
        private DorteTor.AdvUIControls.AdvUILabel pLblActivation;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboDistara;
        private DorteTor.AdvUIControls.AdvUISwitchButton pSwitchKeepTare;
        private DorteTor.AdvUIControls.AdvUILabel pLblCom;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboPort;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;

        /// <summary>
        /// Only the capacity text box gets the on-screen keyboard, since every other input is a
        /// combo box or a switch.
        /// </summary>
        public void InitKeyboard(DorteTor.AdvUIControls.AdvKeyboard pKey)
        {
            pTxtCapacity.SetVirtualKeyboard(pKey);
        }

        public SerialScaleParamPanel()
        {
            InitializeComponent();
            // The entries are strings and SelectedItem is bound to PARAM_DD, so the parameter
            // stores the chosen text exactly as listed.
            pComboDD.StringData = new string[]{ "0.001",  "0.002" ,  "0.005" ,  "0.010" ,  "0.020" , "0.050" , "0.01",  "0.02",  "0.05",  "0.1",  "0.2",  "0.5","1", "2", "5", "10", "20", "50", "100", "200"};
            pComboUM.StringData = new string[] { "kg", " g", " t", "lb", "oz", "tn" };
            // ValueMember "Value" and DisplayMember "Translated" make PARAM_DISTARA hold the short
            // code while the user sees the resource text.
            pComboDistara.DataSource =new CbScaleConfiguration.Resource.ComboResource[]{
                                        new CbScaleConfiguration.Resource.ComboResource("SI", CbScaleConfiguration.Resource.Resource.val_DISTARA_Activate),
                                    new CbScaleConfiguration.Resource.ComboResource("AUTOP", CbScaleConfiguration.Resource.Resource.val_DISTARA_OnlyAuto),
                                    new CbScaleConfiguration.Resource.ComboResource("PREDET", CbScaleConfiguration.Resource.Resource.val_DISTARA_OnlyPred),
                                    new CbScaleConfiguration.Resource.ComboResource("NO", CbScaleConfiguration.Resource.Resource.val_DISTARA_Deactivate)};
            // Writes Checked to PARAM_TBLOC_BOOL on every toggle.
            pSwitchKeepTare.DataBindings.Add(new ElementBinding("Checked", "PARAM_TBLOC_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
        }

        public void Init()
        {
            // The port list is read from GetCOMList when Init is called, and it is filled before
            // the PARAM_PORT binding is attached.
            this.pComboPort.StringData = CbHardwareConfiguration.Command.GetCOMList().ToArray();
            this.pComboPort.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_PORT", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            // On a legal instrument the division, port and capacity fields are locked. Unit, tare
            // mode and keep-tare stay editable.
            bool isMetroVersion = CbWeightViewer.MetroVersionManager.IsLegalInstrument;
            this.pComboDD.Enabled = !isMetroVersion;
            this.pComboPort.Enabled = !isMetroVersion;
            this.pTxtCapacity.Enabled = !isMetroVersion;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 40-pixel title row above a two-column grid of six equal rows, one label and one
        /// control per row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialScaleParamPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridFeautures = new Renvaren.UIElements.UIGridPanel();
            this.pLblDD = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblUm = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboUM = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblCapacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtCapacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblActivation = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDistara = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblKeepTare = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwitchKeepTare = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblCom = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridFeautures, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.TabIndex = 1;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridFeautures
            // 
            this.pGridFeautures.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridFeautures.Children.Add(this.pLblDD, 0, 1);
            this.pGridFeautures.Children.Add(this.pComboDD, 1, 1);
            this.pGridFeautures.Children.Add(this.pLblUm, 0, 2);
            this.pGridFeautures.Children.Add(this.pComboUM, 1, 2);
            this.pGridFeautures.Children.Add(this.pLblCapacity, 0, 0);
            this.pGridFeautures.Children.Add(this.pTxtCapacity, 1, 0);
            this.pGridFeautures.Children.Add(this.pLblActivation, 0, 3);
            this.pGridFeautures.Children.Add(this.pComboDistara, 1, 3);
            this.pGridFeautures.Children.Add(this.pLblKeepTare, 0, 4);
            this.pGridFeautures.Children.Add(this.pSwitchKeepTare, 1, 4);
            this.pGridFeautures.Children.Add(this.pLblCom, 0, 5);
            this.pGridFeautures.Children.Add(this.pComboPort, 1, 5);
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 430);
            this.pGridFeautures.Name = "pGridFeautures";
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridFeautures.TabIndex = 1;
            // 
            // pLblDD
            // 
            this.pLblDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblDD.Name = "pLblDD";
            resources.ApplyResources(this.pLblDD, "pLblDD");
            this.pLblDD.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pComboDD
            // 
            this.pComboDD.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDD.IsFocusable = false;
            this.pComboDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 61);
            this.pComboDD.Name = "pComboDD";
            this.pComboDD.TabIndex = 1;
            // 
            // pLblUm
            // 
            this.pLblUm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblUm.Name = "pLblUm";
            this.pLblUm.TabIndex = 2;
            resources.ApplyResources(this.pLblUm, "pLblUm");
            this.pLblUm.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pComboUM
            // 
            this.pComboUM.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_UNITM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboUM.ForeColor = System.Drawing.Color.Black;
            this.pComboUM.IsFocusable = false;
            this.pComboUM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 61);
            this.pComboUM.Name = "pComboUM";
            this.pComboUM.TabIndex = 3;
            // 
            // pLblCapacity
            // 
            this.pLblCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblCapacity.Name = "pLblCapacity";
            this.pLblCapacity.TabIndex = 8;
            resources.ApplyResources(this.pLblCapacity, "pLblCapacity");
            this.pLblCapacity.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pTxtCapacity
            // 
            this.pTxtCapacity.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtCapacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCapacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtCapacity.DefaultText = "20000";
            this.pTxtCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 61);
            this.pTxtCapacity.MaxLength = 20;
            this.pTxtCapacity.MinValue = 0;
            this.pTxtCapacity.Name = "pTxtCapacity";
            this.pTxtCapacity.TabIndex = 9;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.False;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // pLblActivation
            // 
            this.pLblActivation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblActivation.Name = "pLblActivation";
            this.pLblActivation.TabIndex = 4;
            resources.ApplyResources(this.pLblActivation, "pLblActivation");
            this.pLblActivation.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pComboDistara
            // 
            this.pComboDistara.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_DISTARA", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDistara.DisplayMember = "Translated";
            this.pComboDistara.ForeColor = System.Drawing.Color.Black;
            this.pComboDistara.IsFocusable = false;
            this.pComboDistara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 61);
            this.pComboDistara.Name = "pComboDistara";
            this.pComboDistara.TabIndex = 3;
            this.pComboDistara.ValueMember = "Value";
            // 
            // pLblKeepTare
            // 
            this.pLblKeepTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblKeepTare.Name = "pLblKeepTare";
            this.pLblKeepTare.TabIndex = 8;
            resources.ApplyResources(this.pLblKeepTare, "pLblKeepTare");
            this.pLblKeepTare.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pSwitchKeepTare
            // 
            this.pSwitchKeepTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 75, 24);
            this.pSwitchKeepTare.Name = "pSwitchKeepTare";
            this.pSwitchKeepTare.TabIndex = 9;
            // 
            // pLblCom
            // 
            this.pLblCom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 61);
            this.pLblCom.Name = "pLblCom";
            this.pLblCom.TabIndex = 8;
            resources.ApplyResources(this.pLblCom, "pLblCom");
            this.pLblCom.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pComboPort
            // 
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 61);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // SerialScaleParamPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }
    }
}
