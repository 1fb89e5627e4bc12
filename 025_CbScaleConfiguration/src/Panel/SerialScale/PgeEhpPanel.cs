/*
 * Shows a two-page panel for editing serial scale settings, where each control is tied by name to
 * a PARAM_ key through ElementBinding. The first page holds two numeric fields bound to PARAM_SORG
 * (1 to 99) and PARAM_NCANALEPGE (1 to 28) and the COM port combo. The second page holds tare
 * mode, tare lock, unit, range count, division, capacity and the MAX1/MAX2 fields. The constructor
 * fills the fixed combo lists, Init must run afterwards to load the ports and apply the lock-down,
 * and InitKeyboard attaches the on-screen keyboard.
 */
using CbScaleConfiguration.Resource;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System;
using Renvaren.Drawing;
using CbHardwareConfiguration;
using CbWeightViewer;
using Log;
using System.Windows.Forms;

namespace CbScaleConfiguration.Panel.SerialScale
{
    internal class PgeEhpPanel : UIUserPanel
    {
        #region Variabili private
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanelBack;
        public AdvUICaption pLblTitle;
        #endregion
        #region Variabili pubbliche
        #endregion
        #region Metodi pubblici

        private UIPagePanel uiPagePanel1;
        private UIGridPanel pGridFeatures1;
        private AdvUILabel pLblNTermPgeEhp;
        private AdvUILabel pLblNCanalePgeEhp;
        private AdvUILabel pLblCom;
        private AdvUIComboBox pComboPort;
        private AdvUITextBox pTxtSorg;
        private UITextBoxButton uiTextBoxButton12;
        private AdvUITextBox pTxtCanale;
        private UITextBoxButton uiTextBoxButton3;
        private UIGridPanel uiGridFeatures2;
        private AdvUILabel pLblDD;
        private AdvUIComboBox pComboDD;
        private AdvUILabel pLblMAX2;
        private AdvUITextBox pTxtMAX2;
        private UITextBoxButton uiTextBoxButton6;
        private AdvUILabel pLblCapacity;
        private AdvUITextBox pTxtCapacity;
        private UITextBoxButton uiTextBoxButton7;
        private AdvUILabel pLblMAX1;
        private AdvUITextBox pTxtMAX1;
        private UITextBoxButton uiTextBoxButton8;
        private AdvUILabel pLblNranng;
        private AdvUIComboBox pComboNrang;
        private AdvUILabel pLblTareDevice;
        private AdvUIComboBox pComboTareDevice;
        private AdvUILabel pLblTareLock;
        private AdvUISwitchButton pSwitchTareLock;
        private AdvUILabel pLblUM;
        private AdvUIComboBox pComboUM;
        private AdvUIButton uiButtonNext;
        private AdvUIButton uiButtonPrev;
        public AdvUICaption advUICaption1;
        public AdvUICaption advUICaption2;
        public PgeEhpPanel()
        {
            InitializeComponent();
            // DisplayMember "Translated" shows the localized text while ValueMember "Value" feeds
            // the SelectedValue binding to PARAM_DISTARA, so the parameter holds a code such as
            // "AUTOP" rather than the displayed label.
            pComboTareDevice.DataSource = new ComboResource[]{
                new ComboResource("SI", Resource.Resource.val_DISTARA_Activate),new ComboResource("AUTOP", Resource.Resource.val_DISTARA_OnlyAuto)   //Tara automatica con bilancia a 0
                , new ComboResource("PREDET", Resource.Resource.val_DISTARA_OnlyPred)                                       //Solo con predeterminata inserita, non con automatica
                , new ComboResource("NO", Resource.Resource.val_DISTARA_Deactivate)                                       //Tara disattiva
            };

            // These strings are bound through SelectedItem, so the stored unit is the exact
            // string, including the leading space in " g" and " t".
            pComboUM.StringData = new string[] { "kg", " g", " t", "lb", "oz" };
            // ManageFileds switches on exactly these texts to decide which range maximum fields
            // are shown.
            pComboNrang.StringData = new string[] { "1", "2MD", "2ME", "3MD", "3ME" };
            // "0.010" and "0.01" are separate items, so a stored PARAM_DD value is matched only
            // against the spelling it was saved with.
            pComboDD.StringData = new string[] { "0.001", "0.002", "0.005"
                ,"0.010", "0.020", "0.050"
                ,"0.01", "0.02", "0.05"
                ,"0.1", "0.2", "0.5"
                , "1", "2", "5"
                , "10", "20", "50"
                , "100", "200" };

            pSwitchTareLock.DataBindings.Add(new ElementBinding("Checked", "PARAM_TBLOC_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            // The page panel opens on its first page, where only forward navigation applies.
            uiButtonPrev.Visible = false;
            uiButtonNext.Visible = true;

        }
        public void Init()
        {
            // The port list is filled before the PARAM_PORT binding is attached, and it is rebuilt
            // from the ports reported at each call.
            pComboPort.StringData = CbHardwareConfiguration.Command.GetCOMList().ToArray();
            pComboPort.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_PORT", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));

            // When the instrument is flagged as legal, the inputs listed below are disabled so
            // their bound values cannot be edited here.
            bool isInternational = MetroVersionManager.IsLegalInstrument;
            pTxtSorg.Enabled = !isInternational;
            pTxtCanale.Enabled = !isInternational;

            pComboPort.Enabled = !isInternational;
            pComboTareDevice.Enabled = !isInternational;
            pSwitchTareLock.Enabled = !isInternational;;
            pComboUM.Enabled = !isInternational;

            pComboNrang.Enabled = !isInternational;
            pComboDD.Enabled = !isInternational;
            pTxtCapacity.Enabled = !isInternational;
            pTxtMAX1.Enabled = !isInternational;
            pTxtMAX1.Enabled = !isInternational;

            // Runs last so the MAX field visibility reflects the range count already shown in
            // pComboNrang.
            ManageFileds();
        }
        /// <summary>
        /// Example: "1" hides both MAX rows, "2MD" shows only MAX1 and "3ME" shows both, unless the
        /// instrument is legal, in which case every MAX row is hidden. Any other text, including an
        /// empty one, leaves visibility as it was.
        /// </summary>
        private void ManageFileds()
        {
            bool isInternational = MetroVersionManager.IsLegalInstrument;
            //Gestione abilitazione MAX1 e MAX2
            switch (pComboNrang.Text)
            {
                case "1":
                    pLblMAX1.Visible = false; pLblMAX2.Visible = false;
                    pTxtMAX1.Visible = false; pTxtMAX2.Visible = false;
                    break;
                case "2MD":
                case "2ME":
                    pLblMAX1.Visible = !isInternational; pLblMAX2.Visible = false;
                    pTxtMAX1.Visible = !isInternational; pTxtMAX2.Visible = false;
                    break;
                case "3MD":
                case "3ME":
                    pLblMAX1.Visible = !isInternational; pLblMAX2.Visible = !isInternational;
                    pTxtMAX1.Visible = !isInternational; pTxtMAX2.Visible = !isInternational;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// The page panel holds two pages, so stepping back always lands on the first page, where
        /// only Next is offered.
        /// </summary>
        private void uiButtonPrev_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel1.ShowPreviousPage();
            uiButtonPrev.Visible = false;
            uiButtonNext.Visible = true;
        }

        /// <summary>
        /// Moving forward reaches the second page, the last one, so Next is hidden and Prev is
        /// shown.
        /// </summary>
        private void uiButtonNext_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel1.ShowNextPage();
            uiButtonNext.Visible = false;
            uiButtonPrev.Visible = true;
        }

        #endregion     

        /// <summary>
        /// Releases the designer container's components before the base panel is disposed.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgeEhpPanel));
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
            this.pGridFeatures1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblNTermPgeEhp = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblNCanalePgeEhp = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblCom = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pTxtSorg = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtCanale = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiGridFeatures2 = new Renvaren.UIElements.UIGridPanel();
            this.pLblDD = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblMAX2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtMAX2 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton6 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblCapacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtCapacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton7 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblMAX1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtMAX1 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton8 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblNranng = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboNrang = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblTareDevice = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboTareDevice = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblTareLock = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwitchTareLock = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblUM = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboUM = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.uiButtonNext = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonPrev = new DorteTor.AdvUIControls.AdvUIButton();
            this.advUICaption1 = new DorteTor.AdvUIControls.AdvUICaption();
            this.advUICaption2 = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.pLblTitle, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiPagePanel1, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiButtonNext, 2, 1);
            this.uiGridPanelBack.Children.Add(this.uiButtonPrev, 0, 1);
            this.uiGridPanelBack.Children.Add(this.advUICaption1, 0, 0);
            this.uiGridPanelBack.Children.Add(this.advUICaption2, 2, 0);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Units, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Units, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 480);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Units, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 540, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // uiPagePanel1
            // 
            this.uiPagePanel1.Children.Add(this.pGridFeatures1);
            this.uiPagePanel1.Children.Add(this.uiGridFeatures2);
            this.uiPagePanel1.EnableScroll = false;
            this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 540, 440);
            this.uiPagePanel1.Name = "uiPagePanel1";
            this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel1.TabIndex = 2;
            // 
            // pGridFeatures1
            // 
            this.pGridFeatures1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.pGridFeatures1.Children.Add(this.pLblNTermPgeEhp, 0, 0);
            this.pGridFeatures1.Children.Add(this.pLblNCanalePgeEhp, 0, 1);
            this.pGridFeatures1.Children.Add(this.pLblCom, 0, 2);
            this.pGridFeatures1.Children.Add(this.pComboPort, 1, 2);
            this.pGridFeatures1.Children.Add(this.pTxtSorg, 1, 0);
            this.pGridFeatures1.Children.Add(this.pTxtCanale, 1, 1);
            this.pGridFeatures1.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 540, 440);
            this.pGridFeatures1.Name = "pGridFeatures1";
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.pGridFeatures1.TabIndex = 1;
            // 
            // pLblNTermPgeEhp
            // 
            this.pLblNTermPgeEhp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblNTermPgeEhp.Name = "pLblNTermPgeEhp";
            this.pLblNTermPgeEhp.TabIndex = 2;
            resources.ApplyResources(this.pLblNTermPgeEhp, "pLblNTermPgeEhp");
            this.pLblNTermPgeEhp.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // pLblNCanalePgeEhp
            // 
            this.pLblNCanalePgeEhp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblNCanalePgeEhp.Name = "pLblNCanalePgeEhp";
            this.pLblNCanalePgeEhp.TabIndex = 2;
            resources.ApplyResources(this.pLblNCanalePgeEhp, "pLblNCanalePgeEhp");
            this.pLblNCanalePgeEhp.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // pLblCom
            // 
            this.pLblCom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblCom.Name = "pLblCom";
            this.pLblCom.TabIndex = 4;
            resources.ApplyResources(this.pLblCom, "pLblCom");
            this.pLblCom.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // pComboPort
            // 
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // pTxtSorg
            // 
            this.pTxtSorg.Buttons.Add(this.uiTextBoxButton12);
            this.pTxtSorg.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_SORG", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSorg.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtSorg.DefaultText = "0";
            this.pTxtSorg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pTxtSorg.MaxLength = 3;
            this.pTxtSorg.MaxValue = 99;
            this.pTxtSorg.MinValue = 1;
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
            this.uiTextBoxButton12.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton12.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextChanged;
            // 
            // pTxtCanale
            // 
            this.pTxtCanale.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtCanale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NCANALEPGE", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCanale.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtCanale.DefaultText = "0";
            this.pTxtCanale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pTxtCanale.MaxLength = 3;
            this.pTxtCanale.MaxValue = 28;
            this.pTxtCanale.MinValue = 1;
            this.pTxtCanale.Name = "pTxtCanale";
            this.pTxtCanale.TabIndex = 5;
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
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextChanged;
            // 
            // uiGridFeatures2
            // 
            this.uiGridFeatures2.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridFeatures2.Children.Add(this.pLblDD, 0, 4);
            this.uiGridFeatures2.Children.Add(this.pComboDD, 1, 4);
            this.uiGridFeatures2.Children.Add(this.pLblMAX2, 0, 7);
            this.uiGridFeatures2.Children.Add(this.pTxtMAX2, 1, 7);
            this.uiGridFeatures2.Children.Add(this.pLblCapacity, 0, 5);
            this.uiGridFeatures2.Children.Add(this.pTxtCapacity, 1, 5);
            this.uiGridFeatures2.Children.Add(this.pLblMAX1, 0, 6);
            this.uiGridFeatures2.Children.Add(this.pTxtMAX1, 1, 6);
            this.uiGridFeatures2.Children.Add(this.pLblNranng, 0, 3);
            this.uiGridFeatures2.Children.Add(this.pComboNrang, 1, 3);
            this.uiGridFeatures2.Children.Add(this.pLblTareDevice, 0, 0);
            this.uiGridFeatures2.Children.Add(this.pComboTareDevice, 1, 0);
            this.uiGridFeatures2.Children.Add(this.pLblTareLock, 0, 1);
            this.uiGridFeatures2.Children.Add(this.pSwitchTareLock, 1, 1);
            this.uiGridFeatures2.Children.Add(this.pLblUM, 0, 2);
            this.uiGridFeatures2.Children.Add(this.pComboUM, 1, 2);
            this.uiGridFeatures2.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 540, 440);
            this.uiGridFeatures2.Name = "uiGridFeatures2";
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridFeatures2.TabIndex = 1;
            // 
            // pLblDD
            // 
            this.pLblDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblDD.Name = "pLblDD";
            resources.ApplyResources(this.pLblDD, "pLblDD");
            this.pLblDD.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblDD.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pComboDD
            // 
            this.pComboDD.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDD.IsFocusable = false;
            this.pComboDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pComboDD.Name = "pComboDD";
            this.pComboDD.TabIndex = 1;
            // 
            // pLblMAX2
            // 
            this.pLblMAX2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblMAX2.Name = "pLblMAX2";
            this.pLblMAX2.TabIndex = 4;
            resources.ApplyResources(this.pLblMAX2, "pLblMAX2");
            this.pLblMAX2.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblMAX2.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pTxtMAX2
            // 
            this.pTxtMAX2.Buttons.Add(this.uiTextBoxButton6);
            this.pTxtMAX2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMAX2.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtMAX2.DefaultText = "0";
            this.pTxtMAX2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pTxtMAX2.MaxLength = 20;
            this.pTxtMAX2.MinValue = 0;
            this.pTxtMAX2.Name = "pTxtMAX2";
            this.pTxtMAX2.TabIndex = 5;
            // 
            // uiTextBoxButton6
            // 
            this.uiTextBoxButton6.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton6.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.BorderThickness = 0;
            this.uiTextBoxButton6.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton6.Name = "uiTextBoxButton6";
            this.uiTextBoxButton6.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton6.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton6.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextChanged;
            // 
            // pLblCapacity
            // 
            this.pLblCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblCapacity.Name = "pLblCapacity";
            this.pLblCapacity.TabIndex = 8;
            resources.ApplyResources(this.pLblCapacity, "pLblCapacity");
            this.pLblCapacity.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblCapacity.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pTxtCapacity
            // 
            this.pTxtCapacity.Buttons.Add(this.uiTextBoxButton7);
            this.pTxtCapacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCapacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtCapacity.DefaultText = "20000";
            this.pTxtCapacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pTxtCapacity.MaxLength = 20;
            this.pTxtCapacity.MinValue = 0;
            this.pTxtCapacity.Name = "pTxtCapacity";
            this.pTxtCapacity.TabIndex = 9;
            // 
            // uiTextBoxButton7
            // 
            this.uiTextBoxButton7.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton7.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.BorderThickness = 0;
            this.uiTextBoxButton7.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton7.Name = "uiTextBoxButton7";
            this.uiTextBoxButton7.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton7.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton7.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextChanged;
            // 
            // pLblMAX1
            // 
            this.pLblMAX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblMAX1.Name = "pLblMAX1";
            this.pLblMAX1.TabIndex = 8;
            resources.ApplyResources(this.pLblMAX1, "pLblMAX1");
            this.pLblMAX1.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // pTxtMAX1
            // 
            this.pTxtMAX1.Buttons.Add(this.uiTextBoxButton8);
            this.pTxtMAX1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMAX1.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtMAX1.DefaultText = "0";
            this.pTxtMAX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pTxtMAX1.MaxLength = 20;
            this.pTxtMAX1.MinValue = 0;
            this.pTxtMAX1.Name = "pTxtMAX1";
            this.pTxtMAX1.TabIndex = 9;
            // 
            // uiTextBoxButton8
            // 
            this.uiTextBoxButton8.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton8.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.BorderThickness = 0;
            this.uiTextBoxButton8.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton8.Name = "uiTextBoxButton8";
            this.uiTextBoxButton8.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton8.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton8.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.TextChanged;
            // 
            // pLblNranng
            // 
            this.pLblNranng.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblNranng.Name = "pLblNranng";
            this.pLblNranng.TabIndex = 2;
            resources.ApplyResources(this.pLblNranng, "pLblNranng");
            this.pLblNranng.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblNranng.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pComboNrang
            // 
            this.pComboNrang.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_N_RANG", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboNrang.IsFocusable = false;
            this.pComboNrang.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pComboNrang.Name = "pComboNrang";
            this.pComboNrang.TabIndex = 3;
            // 
            // pLblTareDevice
            // 
            this.pLblTareDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblTareDevice.Name = "pLblTareDevice";
            this.pLblTareDevice.TabIndex = 4;
            resources.ApplyResources(this.pLblTareDevice, "pLblTareDevice");
            this.pLblTareDevice.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblTareDevice.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pComboTareDevice
            // 
            this.pComboTareDevice.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_DISTARA", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboTareDevice.DisplayMember = "Translated";
            this.pComboTareDevice.IsFocusable = false;
            this.pComboTareDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pComboTareDevice.Name = "pComboTareDevice";
            this.pComboTareDevice.TabIndex = 1;
            this.pComboTareDevice.ValueMember = "Value";
            // 
            // pLblTareLock
            // 
            this.pLblTareLock.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblTareLock.Name = "pLblTareLock";
            this.pLblTareLock.TabIndex = 4;
            resources.ApplyResources(this.pLblTareLock, "pLblTareLock");
            this.pLblTareLock.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblTareLock.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pSwitchTareLock
            // 
            this.pSwitchTareLock.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 75, 24);
            this.pSwitchTareLock.Name = "pSwitchTareLock";
            this.pSwitchTareLock.TabIndex = 7;
            // 
            // pLblUM
            // 
            this.pLblUM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 49);
            this.pLblUM.Name = "pLblUM";
            this.pLblUM.TabIndex = 4;
            resources.ApplyResources(this.pLblUM, "pLblUM");
            this.pLblUM.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblUM.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pComboUM
            // 
            this.pComboUM.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_UNITM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboUM.IsFocusable = false;
            this.pComboUM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 251, 49);
            this.pComboUM.Name = "pComboUM";
            this.pComboUM.TabIndex = 1;
            // 
            // uiButtonNext
            // 
            this.uiButtonNext.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 440);
            this.uiButtonNext.Name = "uiButtonNext";
            this.uiButtonNext.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNext.SmartImage")));
            this.uiButtonNext.TabIndex = 3;
            this.uiButtonNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNext_Click);
            // 
            // uiButtonPrev
            // 
            this.uiButtonPrev.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 440);
            this.uiButtonPrev.Name = "uiButtonPrev";
            this.uiButtonPrev.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrev.SmartImage")));
            this.uiButtonPrev.TabIndex = 4;
            this.uiButtonPrev.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrev_Click);
            // 
            // advUICaption1
            // 
            this.advUICaption1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 40);
            this.advUICaption1.Name = "advUICaption1";
            this.advUICaption1.TabIndex = 5;
            // 
            // advUICaption2
            // 
            this.advUICaption2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 40);
            this.advUICaption2.Name = "advUICaption2";
            this.advUICaption2.TabIndex = 6;
            // 
            // PgeEhpPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }
        
        /// <summary>
        /// Only the five text boxes take the keyboard, because the combos and the switch are edited
        /// by selection.
        /// </summary>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            pTxtSorg.SetVirtualKeyboard(pKey);
            pTxtCanale.SetVirtualKeyboard(pKey);
            pTxtCapacity.SetVirtualKeyboard(pKey);
            pTxtMAX1.SetVirtualKeyboard(pKey);
            pTxtMAX2.SetVirtualKeyboard(pKey);
        }
        #endregion
    }
}
