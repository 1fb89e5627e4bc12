/*
 * Edits one stored PDF spool configuration record per instance on a three-page panel: file name,
 * device, overwrite, print driver and retention days on the first page; email notification on the
 * second; FTP on the third. The constructor fills the device and print-driver combos and adds the
 * switch bindings. Init then loads or creates the record and puts it in the page panel's
 * DataContext, where the bound controls read and write it. Save hands that same object back to the
 * repository, so Init must run before Save. The two switch handlers enable the dependent text
 * boxes, or clear and disable them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Renvaren.UIElements;
using AdvUIControls;
using SyneRia.ExtensionPoint;
using DesignPatterns;
using PluginSyneRia.DBStore.PluginSyneRia;

namespace SyneRia.Configuration
{
    /// <summary>
    /// Configurazione spool Pdf
    /// </summary>
    public class ConfigPdfPanel : UIUserPanel
    {
        #region Components

        private IContainer components;
       
        private AdvUICaption pLblTitle;
        private UITextBoxButton uiTextBoxButton1;
        private UITextBoxButton uiTextBoxButton2;
        private UITextBoxButton uiTextBoxButton3;
        private UITextBoxButton uiTextBoxButton4;
        private UITextBoxButton uiTextBoxButton5;
        private UIPagePanel uiPagePanel1;
        private UIGridPanel uiGridPanel2;
        private UIGridPanel uiGridPanel1;
        private AdvUILabel pLblFileName;
        private AdvUITextBox pTxtFile;
        private AdvUILabel pLblPath;
        private AdvUILabel pLblOverwrite;
        private AdvUICheckBox pCheckOverwrite;
        private AdvUIButton pBtnNext;
        private UIGridPanel uiGridPanel3;
        private UIGridPanel uiGridPanel4;
        private AdvUILabel advUILabel5;
        private AdvUISwitchButton pSwitchEnableEmail;
        private AdvUILabel advUILabel6;
        private AdvUITextBox pTxtMailTo;
        private AdvUILabel advUILabel7;
        private AdvUITextBox pTxtMailCc;
        private AdvUILabel advUILabel8;
        private AdvUITextBox pTxtMailBcc;
        private AdvUIButton pBtnPrev;
        private AdvUILabel pLblSubj;
        private AdvUITextBox pTxtSubject;
        private AdvUILabel pLblText;
        private AdvUITextBox pTxtText;
        private AdvUIComboBox pComboDevice;
        private AdvUIButton pBtnNext2;
        private UIGridPanel uiGridPanel5;
        private AdvUIButton btnPrev2;
        private UIGridPanel uiGridPanel6;
        private AdvUILabel uiLabelSendFtp;
        private AdvUISwitchButton uiSwitchButtonSendFtp;
        private AdvUILabel uiLabelHostFolder;
        private AdvUITextBox uiTextBoxHostFolder;
		private AdvUILabel uiLabelDelTxPdfAfterDays;
		private AdvUITextBox uiTextBoxDelTxPdfAfterDays;
        private AdvUIButton uiButtonFtpConfig;
        private AdvUIComboBox pComboPrintDriver;
        private AdvUILabel pLblPrintDriver;

        #endregion Components

        #region Fields



        #endregion Fields

        #region Properties



        #endregion Properties

        #region Methods

        /// <summary>
        /// Shared by Init, which reads or creates the record, and Save, which writes it back.
        /// </summary>
        private readonly ConfigPdfRepository repository = new ConfigPdfRepository();

        public ConfigPdfPanel()
        {
            InitializeComponent();
            // ++ risorse
            initResources();
            // --

            List<string> devices = Path.StorageDevice.GetDeviceList();
            // Combo items for the device selector. The extern folder is always the first entry.
            // Any other device is added only if it is neither the root folder nor the extern
            // folder. For example, devices [root, extern, X] yield [extern, X], so the extern
            // folder appears once and the root folder never appears.
            List<PDFMemoryDevice> list = new List<PDFMemoryDevice>();

            // Both constructor arguments get the same folder string. The combo shows the
            // "Translated" member and stores the "Value" member.
            list.Add(new PluginSyneRia.DBStore.PluginSyneRia.PDFMemoryDevice(Path.EnvironmentInfo.Instance.ExternFolder,
                                                                             Path.EnvironmentInfo.Instance.ExternFolder));
            foreach (string txt in devices)
            {
                if ((txt != Path.EnvironmentInfo.Instance.RootFolder) &&
                    (txt != Path.EnvironmentInfo.Instance.ExternFolder))
                {
                    list.Add(new PDFMemoryDevice(txt, txt));
                }
            }

            PDFMemoryDevice[] arrayStruct = list.ToArray();



            // These bindings use property names of the object that Init later puts in
            // uiPagePanel1.DataContext. Until Init runs they have nothing to bind to.
            this.pCheckOverwrite.DataBindings.Add(new ElementBinding("Checked", "Overwrite",
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pSwitchEnableEmail.DataBindings.Add(new ElementBinding("Checked", "param_EnableMail",
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiSwitchButtonSendFtp.DataBindings.Add(new ElementBinding("Checked", "param_EnableFtp",
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // pComboDevice.SelectedValue is bound to MemoryDevice, so a stored value selects an
            // entry only if it equals one device's Value.
            this.pComboDevice.DataSource = arrayStruct;

            // SelectedItem is bound to param_PrintDriver, so the stored driver name must be one of
            // these names to show as selected.
            this.pComboPrintDriver.DataSource = Singleton<PrintManager>.Instance.DriversName;
        }

        /// <summary>
        /// Replaces the English design-time texts with resource strings. The constructor runs this
        /// before Init, so Init appends the instance name to the localized title.
        /// </summary>
        private void initResources()
        {
            this.advUILabel5.Text = Resource.Resource.advUILabel5;
            this.advUILabel6.Text = Resource.Resource.advUILabel6;
            this.advUILabel7.Text = Resource.Resource.advUILabel7;
            this.advUILabel8.Text = Resource.Resource.advUILabel8;
            this.pLblFileName.Text = Resource.Resource.pLblFileName;
            this.pLblOverwrite.Text = Resource.Resource.pLblOverwrite;
            this.pLblPath.Text = Resource.Resource.pLblPath;
            this.pLblPrintDriver.Text = Resource.Resource.pLblPrintDriver;
            this.pLblSubj.Text = Resource.Resource.pLblSubj;
            this.pLblText.Text = Resource.Resource.pLblText;
            this.pLblTitle.Text = Resource.Resource.pLblTitleCfgPdfPanel;
            this.uiButtonFtpConfig.Text = Resource.Resource.uiButtonFtpConfig;
            this.uiLabelDelTxPdfAfterDays.Text = Resource.Resource.uiLabelDelTxPdfAfterDays;
            this.uiLabelHostFolder.Text = Resource.Resource.uiLabelHostFolder;
            this.uiLabelSendFtp.Text = Resource.Resource.uiLabelSendFtp;
        }

        /// <summary>
        /// Loads the configuration for the given instance. If the repository returns null or an
        /// empty list, a default record is created and the list is read again. That default uses
        /// "Document.pdf", the extern folder and overwrite on, with the email and FTP flags off.
        /// Only the first record of the list is used.
        /// </summary>
        internal void Init(string instance)
        {
            List<ConfigPdf> list = repository.SelectByInstance(instance);
            if ((list == null) || (list.Count == 0))
            {
                repository.Create(instance, "Document.pdf", Path.EnvironmentInfo.Instance.ExternFolder, true, string.Empty, string.Empty, string.Empty, false, String.Empty, String.Empty, false, string.Empty, null, "Default");
                list = repository.SelectByInstance(instance);
            }

            this.pLblTitle.Text += " " + instance;
            // From this point the bound controls show and edit this object. Save later writes the
            // same object back.
            this.uiPagePanel1.DataContext = list[0];
            // Setting the DataContext gives no guarantee that CheckedChanged fires, so both
            // handlers are run once to match the enabled state to the loaded flags. If a flag is
            // off, this also empties the related text boxes.
            this.pSwitchEnableEmail_CheckedChanged(null, null);
            this.uiSwitchButtonSendFtp_CheckedChanged(null, null);
        }
        internal void Save()
        {
            // Init must have set the DataContext first. The as cast yields null when the
            // DataContext is not a ConfigPdf.
            repository.Update(this.uiPagePanel1.DataContext as ConfigPdf);
        }
        #endregion Methods

        #region Events

        /// <summary>
        /// Turning email off clears the five text boxes before disabling them. Turning it back on
        /// only re-enables the boxes; the old text does not come back.
        /// </summary>
        private void pSwitchEnableEmail_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pSwitchEnableEmail.Checked)
            {
                this.pTxtMailBcc.Enabled = true;
                this.pTxtMailCc.Enabled = true;
                this.pTxtMailTo.Enabled = true;
                this.pTxtSubject.Enabled = true;
                this.pTxtText.Enabled = true;
            }
            else
            {

                this.pTxtMailBcc.Text = string.Empty;
                this.pTxtMailCc.Text = string.Empty;
                this.pTxtMailTo.Text = string.Empty;
                this.pTxtSubject.Text = string.Empty;
                this.pTxtText.Text = string.Empty;

                this.pTxtMailBcc.Enabled = false;
                this.pTxtMailCc.Enabled = false;
                this.pTxtMailTo.Enabled = false;
                this.pTxtSubject.Enabled = false;
                this.pTxtText.Enabled = false;
            }
        }

        /// <summary>
        /// The switch has AutoCheck set to false, so this toggle is the only way a click changes
        /// it. The change then raises CheckedChanged.
        /// </summary>
        private void pSwitchEnableEmail_Click(object sender, UIMouseEventArgs e)
        {
            this.pSwitchEnableEmail.Checked = !this.pSwitchEnableEmail.Checked;
        }

        /// <summary>
        /// pBtnNext and pBtnNext2 both use this handler. The pages are uiGridPanel2, uiGridPanel3
        /// and uiGridPanel5, in that order.
        /// </summary>
        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel1.ShowNextPage();
        }
        /// <summary>
        /// pBtnPrev and btnPrev2 both use this handler.
        /// </summary>
        private void pBtnPrev_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel1.ShowPreviousPage();
        }
        /// <summary>
        /// Same manual toggle as for the email switch, since AutoCheck is false here too.
        /// </summary>
        private void uiSwitchButtonSendFtp_Click(object sender, UIMouseEventArgs e)
        {
            this.uiSwitchButtonSendFtp.Checked = !this.uiSwitchButtonSendFtp.Checked;
        }
        /// <summary>
        /// Turning FTP off empties the host folder and disables it. Turning it on only re-enables
        /// the box.
        /// </summary>
        private void uiSwitchButtonSendFtp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uiSwitchButtonSendFtp.Checked)
            {
                this.uiTextBoxHostFolder.Enabled = true;
            }
            else
            {
                this.uiTextBoxHostFolder.Text = string.Empty;
                this.uiTextBoxHostFolder.Enabled = false;
            }
        }
        /// <summary>
        /// Opens the FTP client's own configuration. Nothing here reads or stores its result.
        /// </summary>
        private void uiButtonFtpConfig_Click(object sender, UIMouseEventArgs e)
        {
            FtpClient.FTP.ShowConfiguration();
        }
        #endregion Events

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPdfPanel));
			this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
			this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
			this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
			this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
			this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
			this.pLblTitle = new AdvUIControls.AdvUICaption();
			this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.pLblFileName = new AdvUIControls.AdvUILabel();
			this.pTxtFile = new AdvUIControls.AdvUITextBox();
			this.pLblPath = new AdvUIControls.AdvUILabel();
			this.pLblOverwrite = new AdvUIControls.AdvUILabel();
			this.pCheckOverwrite = new AdvUIControls.AdvUICheckBox();
			this.pComboDevice = new AdvUIControls.AdvUIComboBox();
			this.uiLabelDelTxPdfAfterDays = new AdvUIControls.AdvUILabel();
			this.uiTextBoxDelTxPdfAfterDays = new AdvUIControls.AdvUITextBox();
			this.pComboPrintDriver = new AdvUIControls.AdvUIComboBox();
			this.pLblPrintDriver = new AdvUIControls.AdvUILabel();
			this.pBtnNext = new AdvUIControls.AdvUIButton();
			this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
			this.advUILabel5 = new AdvUIControls.AdvUILabel();
			this.pSwitchEnableEmail = new AdvUIControls.AdvUISwitchButton();
			this.advUILabel6 = new AdvUIControls.AdvUILabel();
			this.pTxtMailTo = new AdvUIControls.AdvUITextBox();
			this.advUILabel7 = new AdvUIControls.AdvUILabel();
			this.pTxtMailCc = new AdvUIControls.AdvUITextBox();
			this.advUILabel8 = new AdvUIControls.AdvUILabel();
			this.pTxtMailBcc = new AdvUIControls.AdvUITextBox();
			this.pLblSubj = new AdvUIControls.AdvUILabel();
			this.pTxtSubject = new AdvUIControls.AdvUITextBox();
			this.pLblText = new AdvUIControls.AdvUILabel();
			this.pTxtText = new AdvUIControls.AdvUITextBox();
			this.pBtnPrev = new AdvUIControls.AdvUIButton();
			this.pBtnNext2 = new AdvUIControls.AdvUIButton();
			this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
			this.btnPrev2 = new AdvUIControls.AdvUIButton();
			this.uiGridPanel6 = new Renvaren.UIElements.UIGridPanel();
			this.uiLabelSendFtp = new AdvUIControls.AdvUILabel();
			this.uiSwitchButtonSendFtp = new AdvUIControls.AdvUISwitchButton();
			this.uiLabelHostFolder = new AdvUIControls.AdvUILabel();
			this.uiTextBoxHostFolder = new AdvUIControls.AdvUITextBox();
			this.uiButtonFtpConfig = new AdvUIControls.AdvUIButton();
			this.SuspendLayout();
			// 
			// uiTextBoxButton1
			// 
			this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.OpenValueEdit;
			this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton1.BorderThickness = 0;
			this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton1.Name = "uiTextBoxButton1";
			this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Down;
			this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfEditable;
			// 
			// uiTextBoxButton2
			// 
			this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.OpenValueEdit;
			this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton2.BorderThickness = 0;
			this.uiTextBoxButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton2.Name = "uiTextBoxButton2";
			this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Down;
			this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfEditable;
			// 
			// uiTextBoxButton3
			// 
			this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.OpenValueEdit;
			this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton3.BorderThickness = 0;
			this.uiTextBoxButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton3.Name = "uiTextBoxButton3";
			this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Down;
			this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfEditable;
			// 
			// uiTextBoxButton4
			// 
			this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.OpenValueEdit;
			this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton4.BorderThickness = 0;
			this.uiTextBoxButton4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton4.Name = "uiTextBoxButton4";
			this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Down;
			this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfEditable;
			// 
			// uiTextBoxButton5
			// 
			this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.OpenValueEdit;
			this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton5.BorderThickness = 0;
			this.uiTextBoxButton5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton5.Name = "uiTextBoxButton5";
			this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.Down;
			this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfEditable;
			// 
			// pLblTitle
			// 
			this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.TabIndex = 3;
			this.pLblTitle.Text = "NET AND PDF PRINTERS > PDF PRINTERS >";
			// 
			// uiPagePanel1
			// 
			this.uiPagePanel1.Children.Add(this.uiGridPanel2);
			this.uiPagePanel1.Children.Add(this.uiGridPanel3);
			this.uiPagePanel1.Children.Add(this.uiGridPanel5);
			this.uiPagePanel1.EnableScroll = false;
			this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 5, 40, 5, 5, 630, 435);
			this.uiPagePanel1.Name = "uiPagePanel1";
			this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.uiPagePanel1.TabIndex = 4;
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.uiGridPanel1, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnNext, 1, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 435);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel1.Children.Add(this.pLblFileName, 0, 0);
			this.uiGridPanel1.Children.Add(this.pTxtFile, 1, 0);
			this.uiGridPanel1.Children.Add(this.pLblPath, 0, 1);
			this.uiGridPanel1.Children.Add(this.pLblOverwrite, 0, 2);
			this.uiGridPanel1.Children.Add(this.pCheckOverwrite, 1, 2);
			this.uiGridPanel1.Children.Add(this.pComboDevice, 1, 1);
			this.uiGridPanel1.Children.Add(this.uiLabelDelTxPdfAfterDays, 0, 4);
			this.uiGridPanel1.Children.Add(this.uiTextBoxDelTxPdfAfterDays, 1, 4);
			this.uiGridPanel1.Children.Add(this.pComboPrintDriver, 1, 3);
			this.uiGridPanel1.Children.Add(this.pLblPrintDriver, 0, 3);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 560, 435);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.TabIndex = 2;
			// 
			// pLblFileName
			// 
			this.pLblFileName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pLblFileName.Name = "pLblFileName";
			this.pLblFileName.TabIndex = 12;
			this.pLblFileName.Text = "File name";
			// 
			// pTxtFile
			// 
			this.pTxtFile.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_FileName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pTxtFile.MaxLength = 15;
			this.pTxtFile.Name = "pTxtFile";
			this.pTxtFile.TabIndex = 5;
			// 
			// pLblPath
			// 
			this.pLblPath.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pLblPath.Name = "pLblPath";
			this.pLblPath.TabIndex = 12;
			this.pLblPath.Text = "Device";
			// 
			// pLblOverwrite
			// 
			this.pLblOverwrite.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pLblOverwrite.Name = "pLblOverwrite";
			this.pLblOverwrite.TabIndex = 12;
			this.pLblOverwrite.Text = "Overwrite";
			// 
			// pCheckOverwrite
			// 
			this.pCheckOverwrite.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pCheckOverwrite.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pCheckOverwrite.Name = "pCheckOverwrite";
			this.pCheckOverwrite.TabIndex = 14;
			// 
			// pComboDevice
			// 
			this.pComboDevice.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "MemoryDevice", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pComboDevice.DisplayMember = "Translated";
			this.pComboDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pComboDevice.Name = "pComboDevice";
			this.pComboDevice.TabIndex = 13;
			this.pComboDevice.ValueMember = "Value";
			// 
			// uiLabelDelTxPdfAfterDays
			// 
			this.uiLabelDelTxPdfAfterDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.uiLabelDelTxPdfAfterDays.Name = "uiLabelDelTxPdfAfterDays";
			this.uiLabelDelTxPdfAfterDays.TabIndex = 12;
			this.uiLabelDelTxPdfAfterDays.Text = "Delete transmitted pdf after days number";
			// 
			// uiTextBoxDelTxPdfAfterDays
			// 
			this.uiTextBoxDelTxPdfAfterDays.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_DelTxPdfAfterDays", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uiTextBoxDelTxPdfAfterDays.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
			this.uiTextBoxDelTxPdfAfterDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.uiTextBoxDelTxPdfAfterDays.MaxLength = 15;
			this.uiTextBoxDelTxPdfAfterDays.Name = "uiTextBoxDelTxPdfAfterDays";
			this.uiTextBoxDelTxPdfAfterDays.TabIndex = 5;
			// 
			// pComboPrintDriver
			// 
			this.pComboPrintDriver.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "param_PrintDriver", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pComboPrintDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pComboPrintDriver.Name = "pComboPrintDriver";
			this.pComboPrintDriver.TabIndex = 13;
			// 
			// pLblPrintDriver
			// 
			this.pLblPrintDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 274, 81);
			this.pLblPrintDriver.Name = "pLblPrintDriver";
			this.pLblPrintDriver.TabIndex = 1;
			this.pLblPrintDriver.Text = "Print driver";
			// 
			// pBtnNext
			// 
			this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.Flat = true;
			this.pBtnNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 70, 435);
			this.pBtnNext.Name = "pBtnNext";
			this.pBtnNext.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnNext.SmartImage")));
			this.pBtnNext.TabIndex = 3;
			this.pBtnNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
			// 
			// uiGridPanel3
			// 
			this.uiGridPanel3.Children.Add(this.uiGridPanel4, 1, 0);
			this.uiGridPanel3.Children.Add(this.pBtnPrev, 0, 0);
			this.uiGridPanel3.Children.Add(this.pBtnNext2, 2, 0);
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 435);
			this.uiGridPanel3.Name = "uiGridPanel3";
			this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel3.TabIndex = 1;
			// 
			// uiGridPanel4
			// 
			this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel4.Children.Add(this.advUILabel5, 0, 0);
			this.uiGridPanel4.Children.Add(this.pSwitchEnableEmail, 1, 0);
			this.uiGridPanel4.Children.Add(this.advUILabel6, 0, 1);
			this.uiGridPanel4.Children.Add(this.pTxtMailTo, 1, 1);
			this.uiGridPanel4.Children.Add(this.advUILabel7, 0, 2);
			this.uiGridPanel4.Children.Add(this.pTxtMailCc, 1, 2);
			this.uiGridPanel4.Children.Add(this.advUILabel8, 0, 3);
			this.uiGridPanel4.Children.Add(this.pTxtMailBcc, 1, 3);
			this.uiGridPanel4.Children.Add(this.pLblSubj, 0, 4);
			this.uiGridPanel4.Children.Add(this.pTxtSubject, 1, 4);
			this.uiGridPanel4.Children.Add(this.pLblText, 0, 5);
			this.uiGridPanel4.Children.Add(this.pTxtText, 1, 5);
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 490, 435);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel4.TabIndex = 2;
			// 
			// advUILabel5
			// 
			this.advUILabel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.advUILabel5.Name = "advUILabel5";
			this.advUILabel5.TabIndex = 12;
			this.advUILabel5.Text = "Email notification";
			// 
			// pSwitchEnableEmail
			// 
			this.pSwitchEnableEmail.AutoCheck = false;
			this.pSwitchEnableEmail.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pSwitchEnableEmail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pSwitchEnableEmail.Name = "pSwitchEnableEmail";
			this.pSwitchEnableEmail.TabIndex = 15;
			this.pSwitchEnableEmail.CheckedChanged += new System.EventHandler(this.pSwitchEnableEmail_CheckedChanged);
			this.pSwitchEnableEmail.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSwitchEnableEmail_Click);
			// 
			// advUILabel6
			// 
			this.advUILabel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.advUILabel6.Name = "advUILabel6";
			this.advUILabel6.TabIndex = 12;
			this.advUILabel6.Text = "Mail To";
			// 
			// pTxtMailTo
			// 
			this.pTxtMailTo.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_MailTo", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtMailTo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pTxtMailTo.MaxLength = 400;
			this.pTxtMailTo.Name = "pTxtMailTo";
			this.pTxtMailTo.TabIndex = 5;
			// 
			// advUILabel7
			// 
			this.advUILabel7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.advUILabel7.Name = "advUILabel7";
			this.advUILabel7.TabIndex = 12;
			this.advUILabel7.Text = "Mail CC";
			// 
			// pTxtMailCc
			// 
			this.pTxtMailCc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_MailCc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtMailCc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pTxtMailCc.MaxLength = 400;
			this.pTxtMailCc.Name = "pTxtMailCc";
			this.pTxtMailCc.TabIndex = 5;
			// 
			// advUILabel8
			// 
			this.advUILabel8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.advUILabel8.Name = "advUILabel8";
			this.advUILabel8.TabIndex = 12;
			this.advUILabel8.Text = "Mail Bcc";
			// 
			// pTxtMailBcc
			// 
			this.pTxtMailBcc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_MailBcc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtMailBcc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pTxtMailBcc.MaxLength = 400;
			this.pTxtMailBcc.Name = "pTxtMailBcc";
			this.pTxtMailBcc.TabIndex = 5;
			// 
			// pLblSubj
			// 
			this.pLblSubj.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.pLblSubj.Name = "pLblSubj";
			this.pLblSubj.TabIndex = 12;
			this.pLblSubj.Text = "Subject";
			// 
			// pTxtSubject
			// 
			this.pTxtSubject.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Subject", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtSubject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pTxtSubject.MaxLength = 100;
			this.pTxtSubject.Name = "pTxtSubject";
			this.pTxtSubject.TabIndex = 5;
			// 
			// pLblText
			// 
			this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 211, 66);
			this.pLblText.Name = "pLblText";
			this.pLblText.TabIndex = 12;
			this.pLblText.Text = "Text";
			// 
			// pTxtText
			// 
			this.pTxtText.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Text", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.pTxtText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 266, 66);
			this.pTxtText.MaxLength = 400;
			this.pTxtText.Name = "pTxtText";
			this.pTxtText.TabIndex = 5;
			// 
			// pBtnPrev
			// 
			this.pBtnPrev.BackColor = System.Drawing.Color.Transparent;
			this.pBtnPrev.Flat = true;
			this.pBtnPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 70, 435);
			this.pBtnPrev.Name = "pBtnPrev";
			this.pBtnPrev.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnPrev.SmartImage")));
			this.pBtnPrev.TabIndex = 3;
			this.pBtnPrev.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPrev_Click);
			// 
			// pBtnNext2
			// 
			this.pBtnNext2.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext2.Flat = true;
			this.pBtnNext2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 70, 435);
			this.pBtnNext2.Name = "pBtnNext2";
			this.pBtnNext2.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnNext2.SmartImage")));
			this.pBtnNext2.TabIndex = 3;
			this.pBtnNext2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
			// 
			// uiGridPanel5
			// 
			this.uiGridPanel5.Children.Add(this.btnPrev2, 0, 0);
			this.uiGridPanel5.Children.Add(this.uiGridPanel6, 1, 0);
			this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 435);
			this.uiGridPanel5.Name = "uiGridPanel5";
			this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel5.TabIndex = 2;
			// 
			// btnPrev2
			// 
			this.btnPrev2.BackColor = System.Drawing.Color.Transparent;
			this.btnPrev2.Flat = true;
			this.btnPrev2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 70, 435);
			this.btnPrev2.Name = "btnPrev2";
			this.btnPrev2.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnPrev2.SmartImage")));
			this.btnPrev2.TabIndex = 3;
			this.btnPrev2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPrev_Click);
			// 
			// uiGridPanel6
			// 
			this.uiGridPanel6.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel6.Children.Add(this.uiLabelSendFtp, 0, 0);
			this.uiGridPanel6.Children.Add(this.uiSwitchButtonSendFtp, 1, 0);
			this.uiGridPanel6.Children.Add(this.uiLabelHostFolder, 0, 1);
			this.uiGridPanel6.Children.Add(this.uiTextBoxHostFolder, 1, 1);
			this.uiGridPanel6.Children.Add(this.uiButtonFtpConfig, 1, 4);
			this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 560, 435);
			this.uiGridPanel6.Name = "uiGridPanel6";
			this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel6.TabIndex = 4;
			// 
			// uiLabelSendFtp
			// 
			this.uiLabelSendFtp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 242, 81);
			this.uiLabelSendFtp.Name = "uiLabelSendFtp";
			this.uiLabelSendFtp.TabIndex = 12;
			this.uiLabelSendFtp.Text = "Send by ftp";
			// 
			// uiSwitchButtonSendFtp
			// 
			this.uiSwitchButtonSendFtp.AutoCheck = false;
			this.uiSwitchButtonSendFtp.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchButtonSendFtp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 81);
			this.uiSwitchButtonSendFtp.Name = "uiSwitchButtonSendFtp";
			this.uiSwitchButtonSendFtp.TabIndex = 15;
			this.uiSwitchButtonSendFtp.CheckedChanged += new System.EventHandler(this.uiSwitchButtonSendFtp_CheckedChanged);
			this.uiSwitchButtonSendFtp.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiSwitchButtonSendFtp_Click);
			// 
			// uiLabelHostFolder
			// 
			this.uiLabelHostFolder.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 242, 81);
			this.uiLabelHostFolder.Name = "uiLabelHostFolder";
			this.uiLabelHostFolder.TabIndex = 12;
			this.uiLabelHostFolder.Text = "Host folder";
			// 
			// uiTextBoxHostFolder
			// 
			this.uiTextBoxHostFolder.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_HostFolder", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uiTextBoxHostFolder.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 81);
			this.uiTextBoxHostFolder.MaxLength = 400;
			this.uiTextBoxHostFolder.Name = "uiTextBoxHostFolder";
			this.uiTextBoxHostFolder.TabIndex = 5;
			// 
			// uiButtonFtpConfig
			// 
			this.uiButtonFtpConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 81);
			this.uiButtonFtpConfig.Name = "uiButtonFtpConfig";
			this.uiButtonFtpConfig.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonFtpConfig.SmartImage")));
			this.uiButtonFtpConfig.TabIndex = 16;
			this.uiButtonFtpConfig.Text = "FTP configuration";
			this.uiButtonFtpConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonFtpConfig_Click);
			// 
			// ConfigPdfPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.pLblTitle);
			this.Children.Add(this.uiPagePanel1);
			this.Size = new System.Drawing.Size(640, 480);
			this.ResumeLayout();

        }

        #endregion Component Designer generated code
        #region Accessors

        /// <summary>
        /// Write-only. It attaches the given on-screen keyboard to each of the eight editable text
        /// boxes; the combos and switches do not get it.
        /// </summary>
        public AdvKeyboard Keyboard
        {
            set
            {
                this.pTxtFile.SetVirtualKeyboard(value);
                this.pTxtMailBcc.SetVirtualKeyboard(value);
                this.pTxtMailCc.SetVirtualKeyboard(value);
                this.pTxtMailTo.SetVirtualKeyboard(value);
                this.pTxtSubject.SetVirtualKeyboard(value);
                this.pTxtText.SetVirtualKeyboard(value);
                this.uiTextBoxHostFolder.SetVirtualKeyboard(value);
                this.uiTextBoxDelTxPdfAfterDays.SetVirtualKeyboard(value);
            }
        }
        #endregion Accessors
    }
}
