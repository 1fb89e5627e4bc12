/*
 * Shows a configuration panel with labelled inputs in a two-column, nine-row grid: labels on the
 * left and editors on the right. Most editors carry an ElementBinding that names a parameter key
 * such as "PARAM_SORG", so edits flow to the value stored under that key. The constructor builds
 * the controls and binds the four switches. Init then fills and binds the port combo and sets
 * whether it can be edited. InitKeyboard attaches a shared virtual keyboard to the four text
 * boxes.
 */
using CbHardwareConfiguration;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using CbWeightViewer;
using Renvaren.Controls.SmoothListbox;
using CbScaleCommunication;
using System.Resources;
namespace CbScaleConfiguration.Panel.SerialScale
{
    class CmaPanel : Renvaren.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;
        public CmaPanel()
        {
            InitializeComponent();
            {
                // Each switch binds its Checked property with OnPropertyChanged, so every toggle
                // is pushed to its parameter key at once rather than when the control is
                // validated.
                this.pSwitchAzz.DataBindings.Add(new ElementBinding("Checked", (object)"PARAM_ABILAZZ_BOOL", DataSourceUpdateMode.OnPropertyChanged));
                this.pSwitchAbiltarap.DataBindings.Add(new ElementBinding("Checked", (object)"PARAM_ABILTARAP_BOOL", DataSourceUpdateMode.OnPropertyChanged));
                this.pSwicthAbiltara.DataBindings.Add(new ElementBinding("Checked", (object)"PARAM_ABILTARA_BOOL", DataSourceUpdateMode.OnPropertyChanged));
                this.pSwithcStAut.DataBindings.Add(new ElementBinding("Checked", (object)"PARAM_STAUT_BOOL", DataSourceUpdateMode.OnPropertyChanged));
            }
        }

        public void Init()
        {
            // The port list is filled before the binding is added, so the bound SelectedItem
            // already has entries to match against.
            this.pComboPort.StringData = CbHardwareConfiguration.Command.GetCOMList().ToArray();
            this.pComboPort.DataBindings.Add(new ElementBinding("SelectedItem", (object)"PARAM_PORT", DataSourceUpdateMode.OnPropertyChanged));
            // When IsLegalInstrument is true, the port choice is shown but locked; in every other
            // case the user can change it.
            if (CbWeightViewer.MetroVersionManager.IsLegalInstrument)
                this.pComboPort.Enabled = false;
            else
                this.pComboPort.Enabled = true;
        }
        /// <summary>
        /// The designer container is disposed only on an explicit Dispose (disposing is true); the
        /// base class is then always released.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CmaPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
            this.pLblSorg = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtSorg = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblAbiltarap = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwitchAbiltarap = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblAbilAzz = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwitchAzz = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblDest = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtDest = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblnTerm = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtNETERMCMA = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTempolet = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtTempolet = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblAbiltara = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwicthAbiltara = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblStaut = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwithcStAut = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblPort = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridSpecific, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.pGridSpecific.Children.Add(this.pLblSorg, 0, 0);
            this.pGridSpecific.Children.Add(this.pTxtSorg, 1, 0);
            this.pGridSpecific.Children.Add(this.pLblAbiltarap, 0, 6);
            this.pGridSpecific.Children.Add(this.pSwitchAbiltarap, 1, 6);
            this.pGridSpecific.Children.Add(this.pLblAbilAzz, 0, 4);
            this.pGridSpecific.Children.Add(this.pSwitchAzz, 1, 4);
            this.pGridSpecific.Children.Add(this.pLblDest, 0, 1);
            this.pGridSpecific.Children.Add(this.pTxtDest, 1, 1);
            this.pGridSpecific.Children.Add(this.pLblnTerm, 0, 2);
            this.pGridSpecific.Children.Add(this.pTxtNETERMCMA, 1, 2);
            this.pGridSpecific.Children.Add(this.pLblTempolet, 0, 3);
            this.pGridSpecific.Children.Add(this.pTxtTempolet, 1, 3);
            this.pGridSpecific.Children.Add(this.pLblAbiltara, 0, 5);
            this.pGridSpecific.Children.Add(this.pSwicthAbiltara, 1, 5);
            this.pGridSpecific.Children.Add(this.pLblStaut, 0, 7);
            this.pGridSpecific.Children.Add(this.pSwithcStAut, 1, 7);
            this.pGridSpecific.Children.Add(this.pLblPort, 0, 8);
            this.pGridSpecific.Children.Add(this.pComboPort, 1, 8);
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 5, 5, 5, 630, 430);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.pGridSpecific.TabIndex = 1;
            // 
            // pLblSorg
            // 
            this.pLblSorg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblSorg.Name = "pLblSorg";
            this.pLblSorg.TabIndex = 4;
            resources.ApplyResources(this.pLblSorg, "pLblSorg");
            this.pLblSorg.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtSorg
            // 
            this.pTxtSorg.Buttons.Add(this.uiTextBoxButton12);
            this.pTxtSorg.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_SORG", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtSorg.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtSorg.DefaultText = "0";
            this.pTxtSorg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pTxtSorg.MaxLength = 3;
            this.pTxtSorg.MaxValue = 255;
            this.pTxtSorg.MinValue = 0;
            this.pTxtSorg.Name = "pTxtSorg";
            this.pTxtSorg.TabIndex = 5;
            // 
            // uiTextBoxButton12
            // 
            this.uiTextBoxButton12.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton12.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.BorderThickness = 0;
            this.uiTextBoxButton12.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton12.Name = "uiTextBoxButton12";
            this.uiTextBoxButton12.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton12.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton12.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Manual;
            // 
            // pLblAbiltarap
            // 
            this.pLblAbiltarap.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblAbiltarap.Name = "pLblAbiltarap";
            this.pLblAbiltarap.TabIndex = 4;
            resources.ApplyResources(this.pLblAbiltarap, "pLblAbiltarap");
            this.pLblAbiltarap.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pSwitchAbiltarap
            // 
            this.pSwitchAbiltarap.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pSwitchAbiltarap.Name = "pSwitchAbiltarap";
            this.pSwitchAbiltarap.TabIndex = 6;
            // 
            // pLblAbilAzz
            // 
            this.pLblAbilAzz.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblAbilAzz.Name = "pLblAbilAzz";
            this.pLblAbilAzz.TabIndex = 4;
            resources.ApplyResources(this.pLblAbilAzz, "pLblAbilAzz");
            this.pLblAbilAzz.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pSwitchAzz
            // 
            this.pSwitchAzz.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pSwitchAzz.Name = "pSwitchAzz";
            this.pSwitchAzz.TabIndex = 7;
            // 
            // pLblDest
            // 
            this.pLblDest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblDest.Name = "pLblDest";
            this.pLblDest.TabIndex = 4;
            resources.ApplyResources(this.pLblDest, "pLblDest");
            this.pLblDest.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtDest
            // 
            this.pTxtDest.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtDest.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.STRING;
            this.pTxtDest.DefaultText = "0";
            this.pTxtDest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pTxtDest.MaxLength = 5;
            this.pTxtDest.MaxValue = 2559;
            this.pTxtDest.MinValue = 0;
            this.pTxtDest.Name = "pTxtDest";
            this.pTxtDest.TabIndex = 5;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Manual;
            // 
            // pLblnTerm
            // 
            this.pLblnTerm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblnTerm.Name = "pLblnTerm";
            this.pLblnTerm.TabIndex = 4;
            resources.ApplyResources(this.pLblnTerm, "pLblnTerm");
            this.pLblnTerm.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtNETERMCMA
            // 
            this.pTxtNETERMCMA.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtNETERMCMA.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NTERMCMA", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtNETERMCMA.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtNETERMCMA.DefaultText = "1";
            this.pTxtNETERMCMA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pTxtNETERMCMA.MaxLength = 3;
            this.pTxtNETERMCMA.MaxValue = 255;
            this.pTxtNETERMCMA.MinValue = 0;
            this.pTxtNETERMCMA.Name = "pTxtNETERMCMA";
            this.pTxtNETERMCMA.TabIndex = 5;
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
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Manual;
            // 
            // pLblTempolet
            // 
            this.pLblTempolet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblTempolet.Name = "pLblTempolet";
            this.pLblTempolet.TabIndex = 4;
            resources.ApplyResources(this.pLblTempolet, "pLblTempolet");
            this.pLblTempolet.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pTxtTempolet
            // 
            this.pTxtTempolet.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtTempolet.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_TEMPOLET", global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtTempolet.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtTempolet.DefaultText = "20";
            this.pTxtTempolet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pTxtTempolet.MaxLength = 3;
            this.pTxtTempolet.MaxValue = 255;
            this.pTxtTempolet.MinValue = 0;
            this.pTxtTempolet.Name = "pTxtTempolet";
            this.pTxtTempolet.TabIndex = 5;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Manual;
            // 
            // pLblAbiltara
            // 
            this.pLblAbiltara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblAbiltara.Name = "pLblAbiltara";
            this.pLblAbiltara.TabIndex = 4;
            resources.ApplyResources(this.pLblAbiltara, "pLblAbiltara");
            this.pLblAbiltara.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pSwicthAbiltara
            // 
            this.pSwicthAbiltara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pSwicthAbiltara.Name = "pSwicthAbiltara";
            this.pSwicthAbiltara.TabIndex = 7;
            // 
            // pLblStaut
            // 
            this.pLblStaut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblStaut.Name = "pLblStaut";
            this.pLblStaut.TabIndex = 4;
            resources.ApplyResources(this.pLblStaut, "pLblStaut");
            this.pLblStaut.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pSwithcStAut
            // 
            this.pSwithcStAut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 294, 41);
            this.pSwithcStAut.Name = "pSwithcStAut";
            this.pSwithcStAut.TabIndex = 6;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 324, 41);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 4;
            resources.ApplyResources(this.pLblPort, "pLblPort");
            this.pLblPort.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pComboPort
            // 
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 430);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // CmaPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }

        #endregion
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel pGridSpecific;
        public AdvUICaption pLblTitle;
        private AdvUILabel pLblSorg;
        private AdvUITextBox pTxtSorg;
        private UITextBoxButton uiTextBoxButton12;
        private AdvUILabel pLblAbiltarap;
        private AdvUISwitchButton pSwitchAbiltarap;
        private AdvUILabel pLblAbilAzz;
        private AdvUISwitchButton pSwitchAzz;
        private AdvUILabel pLblDest;
        public AdvUITextBox pTxtDest;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUILabel pLblnTerm;
        private AdvUITextBox pTxtNETERMCMA;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel pLblTempolet;
        private AdvUITextBox pTxtTempolet;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUILabel pLblAbiltara;
        private AdvUISwitchButton pSwicthAbiltara;
        private AdvUILabel pLblStaut;
        private AdvUISwitchButton pSwithcStAut;
        private AdvUILabel pLblPort;
        private AdvUIComboBox pComboPort;


        /// <summary>
        /// Only the four text boxes receive the keyboard; the switches and the port combo are left
        /// without it.
        /// </summary>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            this.pTxtDest.SetVirtualKeyboard(pKey);
            this.pTxtNETERMCMA.SetVirtualKeyboard(pKey);
            this.pTxtSorg.SetVirtualKeyboard(pKey);
            this.pTxtTempolet.SetVirtualKeyboard(pKey);
        }
    }
}
