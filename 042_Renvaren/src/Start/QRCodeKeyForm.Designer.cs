using System.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
namespace Start
{
    class QRCodeKeyForm : System.Windows.Forms.Form
    {
        private string pCode;
        private string pVersion;
        Bitmap pQRCode;
        private System.ComponentModel.IContainer components = null;

        public bool KeyValid { get; private set; }
        readonly System.Diagnostics.Stopwatch pWatch = new System.Diagnostics.Stopwatch();
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UILabel lblCaption;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnBack;
        private UIButton pBtnUnlock;
        private UIGridPanel uiGridPanel3;
        private UILabel lblKey;
        private UITextBox txtKey;
        private UITextBoxButton uiTextBoxClear;
        private UIGridPanel uiGridPanel4;
        private UIButton uiButton5;
        private UIButton uiButton1;
        private UIButton uiButton2;
        private UIButton uiButton3;
        private UIButton uiButton4;
        private UIButton uiButton6;
        private UIButton uiButton7;
        private UIButton uiButton8;
        private UIButton uiButton9;
        private UIButton uiButton10;
        private UIGridPanel uiGridPanel7;
        private UIGridPanel uiGridPanel8;
        private UILabel lblProgram;
        private UILabel txtProgram;
        private UILabel lblSerialNumber;
        private UILabel txtSerialNumber;
        private UILabel lblLaw;
        private UILabel lblSeal;
        private UIComboBox comboLaw;
        private UIComboBox comboSeal;
        private UIImage imgQRCode;
        private UIButton pBtnBackspace;
        private UILabel lblInfos;

        public QRCodeKeyForm(string code, string version)
        {
            InitializeComponent();
            Bounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            pCode = code;
            pVersion = version;

            lblProgram.Text = StartResourceManager.Instance.GetString("SoftwareCode");
            lblKey.Text = StartResourceManager.Instance.GetString("Key");
            lblCaption.Text = StartResourceManager.Instance.GetString("SoftwareActivation");
            lblSerialNumber.Text = StartResourceManager.Instance.GetString("SerialNumber");
            lblLaw.Text = StartResourceManager.Instance.GetString("Law");
            lblSeal.Text = StartResourceManager.Instance.GetString("Seal");
            lblInfos.Text = StartResourceManager.Instance.GetString("ActivQRCodeDesc");
            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            pBtnUnlock.Text = StartResourceManager.Instance.GetString("Unlock");

            comboLaw.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
            comboLaw.ListView.ForeColor = Color.FromArgb(33, 60, 89);
            comboLaw.ListView.BackColor = Color.White;
            comboLaw.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
            comboLaw.ListView.SelectedForeColor = Color.White;
            comboLaw.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);

            comboSeal.ListView.Font = new Font("Roboto", 12, FontStyle.Bold);
            comboSeal.ListView.ForeColor = Color.FromArgb(33, 60, 89);
            comboSeal.ListView.BackColor = Color.White;
            comboSeal.ListView.SelectedFont = new Font("Roboto", 12, FontStyle.Bold);
            comboSeal.ListView.SelectedForeColor = Color.White;
            comboSeal.ListView.SelectedBackColor = Color.FromArgb(48, 105, 161);

            txtProgram.Text = pCode;
        }

        void QRCodeKeyForm_Load(object sender, System.EventArgs e)
        {
            VersionManager.LoadInfo();
            drawInfo();
            Refresh();
            System.Windows.Forms.Application.DoEvents();
            drawQRcode();

            comboLaw.Enabled = false;
            comboSeal.Enabled = false;
        }

        void drawInfo()
        {
            comboLaw.SelectedItem = VersionManager.Law;
            comboSeal.SelectedItem = VersionManager.Seal;
            txtSerialNumber.Text = VersionManager.SerialNumber;
            if (VersionManager.Law == "NotApproved" || string.IsNullOrEmpty(VersionManager.Law))
            {
                txtSerialNumber.ForeColor = Color.White;
            }
            else
            {
                txtSerialNumber.ForeColor = Color.LightSteelBlue;
            }
        }

        void update()
        {
            imgQRCode.Image = null;
            imgQRCode.Refresh();
            System.Windows.Forms.Application.DoEvents();
            drawQRcode();
            drawInfo();
        }

        void drawQRcode()
        {
            string pPubCode = SoftwareProtection.GetPublicCode(pCode);
            if (pPubCode.Length > 22)
            {
                pPubCode = pPubCode.Substring(0, 22);
            }
            ZXing.Common.EncodingOptions opzioni = new ZXing.Common.EncodingOptions();
            opzioni.Height = 250;
            opzioni.Width = 250;

            ZXing.BarcodeWriter oggettoQR = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE };
            oggettoQR.Options = opzioni;
            pQRCode = oggettoQR.Write(@"https://portal.scalevendor.example/bin/driver?module=commessa&program=unlock_sw_diade&codice=" + pPubCode
                + "&par_bsp=" + VersionManager.BSPInfo + "&par_patch=" + VersionManager.PatchVersion + "&par_swver=" + pVersion
                + "&par_ip=" + NetworkInfo.LocalIpAddress + "&par_sernum=" + VersionManager.SerialNumber
                + "&par_law=" + VersionManager.Law + "&par_seal=" + VersionManager.Seal + "&par_swsealcount=" + VersionManager.SealCount
                + "&par_scalea=" + VersionManager.ScaleA + "&par_scaleb=" + VersionManager.ScaleB + "&par_scalec=" + VersionManager.ScaleC
                + "&par_scaled=" + VersionManager.ScaleD + "&par_evdelix=" + VersionManager.Evdelix + "&par_weightviewer=" + VersionManager.WeightViewer
                + "&par_scaleplugin=" + VersionManager.ScalePlugin + "&par_modello=" + VersionManager.Model);
            imgQRCode.Image = pQRCode;
            imgQRCode.Refresh();
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void pBtnUnlock_Click(object sender, UIMouseEventArgs e)
        {
            KeyValid = false;
            if (string.IsNullOrEmpty(txtKey.Text))
            {
                Message.ShowMessage(StartResourceManager.Instance.GetString("msg_KeyNoValid"));
                return;
            }
            SoftwareProtection.StoreKey(pCode, txtKey.Text);
            if (SoftwareProtection.CheckKey(pCode))
            {
                KeyValid = true;
                Message.ShowMessage(StartResourceManager.Instance.GetString("msg_KeyValid"));
                System.Threading.Thread.Sleep(2000);
                Close();
            }
            else
            {
                Message.ShowMessage(StartResourceManager.Instance.GetString("msg_KeyNoValid"));
            }
        }

        private void BTN_Click(object sender, UIMouseEventArgs e)
        {
            txtKey.Text += (sender as UIButton).Text;
        }

        private void pBtnBackspace_Click(object sender, UIMouseEventArgs e)
        {
            if (string.IsNullOrEmpty(txtKey.Text))
            {
                return;
            }
            txtKey.Text = txtKey.Text.Substring(0, txtKey.Text.Length - 1);
        }

        private void imgQRCode_MouseDown(object sender, UIMouseEventArgs e)
        {
            pWatch.Restart();
        }

        private void imgQRCode_MouseUp(object sender, UIMouseEventArgs e)
        {
            pWatch.Stop();
            update();
            if (pWatch.ElapsedMilliseconds > 1500)
            {
                FullQRCodeForm pFull = new FullQRCodeForm(pQRCode);
                pFull.ShowDialog();
                pFull.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRCodeKeyForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lblCaption = new Renvaren.UIElements.UILabel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnUnlock = new Renvaren.UIElements.UIButton();
            this.lblInfos = new Renvaren.UIElements.UILabel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.lblKey = new Renvaren.UIElements.UILabel();
            this.txtKey = new Renvaren.UIElements.UITextBox();
            this.uiTextBoxClear = new Renvaren.UIElements.UITextBoxButton();
            this.pBtnBackspace = new Renvaren.UIElements.UIButton();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiButton5 = new Renvaren.UIElements.UIButton();
            this.uiButton1 = new Renvaren.UIElements.UIButton();
            this.uiButton2 = new Renvaren.UIElements.UIButton();
            this.uiButton3 = new Renvaren.UIElements.UIButton();
            this.uiButton4 = new Renvaren.UIElements.UIButton();
            this.uiButton6 = new Renvaren.UIElements.UIButton();
            this.uiButton7 = new Renvaren.UIElements.UIButton();
            this.uiButton8 = new Renvaren.UIElements.UIButton();
            this.uiButton9 = new Renvaren.UIElements.UIButton();
            this.uiButton10 = new Renvaren.UIElements.UIButton();
            this.uiGridPanel7 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel8 = new Renvaren.UIElements.UIGridPanel();
            this.lblProgram = new Renvaren.UIElements.UILabel();
            this.txtProgram = new Renvaren.UIElements.UILabel();
            this.lblSerialNumber = new Renvaren.UIElements.UILabel();
            this.txtSerialNumber = new Renvaren.UIElements.UILabel();
            this.lblLaw = new Renvaren.UIElements.UILabel();
            this.lblSeal = new Renvaren.UIElements.UILabel();
            this.comboLaw = new Renvaren.UIElements.UIComboBox();
            this.comboSeal = new Renvaren.UIElements.UIComboBox();
            this.imgQRCode = new Renvaren.UIElements.UIImage();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            this.uiElementPanelControl1.TabIndex = 4;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.lblCaption, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 9);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 5);
            this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 7);
            this.uiGridPanel1.Children.Add(this.uiGridPanel7, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(220, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(5, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = false;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(70)))), ((int)(((byte)(109)))));
            this.lblCaption.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.lblCaption.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 0, 10, 0, 620, 30);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.RoundedCornerRadius = 5;
            this.lblCaption.Text = "lblCaption";
            this.lblCaption.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnUnlock, 2, 0);
            this.uiGridPanel2.Children.Add(this.lblInfos, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderThickness = 0;
            this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.FocusedBackground.BorderThickness = 0;
            this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
            this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnBack.Name = "pBtnBack";
            this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.Text = "Indietro";
            this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pBtnBack.TextImageSpacing = 5;
            this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
            // 
            // pBtnUnlock
            // 
            this.pBtnUnlock.BackColor = System.Drawing.Color.Transparent;
            this.pBtnUnlock.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnUnlock.BorderThickness = 0;
            this.pBtnUnlock.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnUnlock.FocusedBackground.BorderThickness = 0;
            this.pBtnUnlock.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnUnlock.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnUnlock.Image = ((System.Drawing.Image)(resources.GetObject("pBtnUnlock.Image")));
            this.pBtnUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnUnlock.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnUnlock.Name = "pBtnUnlock";
            this.pBtnUnlock.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnUnlock.TabIndex = 1;
            this.pBtnUnlock.Text = "Sblocca";
            this.pBtnUnlock.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pBtnUnlock.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnUnlock.TextImageSpacing = 5;
            this.pBtnUnlock.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnUnlock_Click);
            // 
            // lblInfos
            // 
            this.lblInfos.AutoSize = false;
            this.lblInfos.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblInfos.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 240, 60);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.TabIndex = 2;
            this.lblInfos.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.lblKey, 1, 0);
            this.uiGridPanel3.Children.Add(this.txtKey, 2, 0);
            this.uiGridPanel3.Children.Add(this.pBtnBackspace, 3, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(140, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.TabIndex = 4;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = false;
            this.lblKey.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblKey.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblKey.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 140, 50);
            this.lblKey.Name = "lblKey";
            this.lblKey.TabIndex = 3;
            this.lblKey.Text = "lblKey";
            this.lblKey.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.lblKey.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // txtKey
            // 
            this.txtKey.BackColor = System.Drawing.Color.White;
            this.txtKey.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.txtKey.BorderThickness = 2;
            this.txtKey.Buttons.Add(this.uiTextBoxClear);
            this.txtKey.DefaultTextColor = System.Drawing.Color.Silver;
            this.txtKey.DefaultTextFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Italic);
            this.txtKey.EnableScroll = false;
            this.txtKey.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.txtKey.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Regular);
            this.txtKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.txtKey.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 430, 50);
            this.txtKey.MaxLength = 10;
            this.txtKey.Name = "txtKey";
            this.txtKey.RoundedCornerRadius = 5;
            this.txtKey.TabIndex = 4;
            this.txtKey.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiTextBoxClear
            // 
            this.uiTextBoxClear.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxClear.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxClear.BorderThickness = 0;
            this.uiTextBoxClear.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxClear.Name = "uiTextBoxClear";
            this.uiTextBoxClear.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxClear.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxClear.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            this.uiTextBoxClear.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // pBtnBackspace
            // 
            this.pBtnBackspace.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBackspace.BorderThickness = 0;
            this.pBtnBackspace.FocusedBackground.BorderThickness = 0;
            this.pBtnBackspace.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBackspace.Image")));
            this.pBtnBackspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnBackspace.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 50);
            this.pBtnBackspace.Name = "pBtnBackspace";
            this.pBtnBackspace.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBackspace.RoundedCornerRadius = 5;
            this.pBtnBackspace.TabIndex = 4;
            this.pBtnBackspace.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBackspace_Click);
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel4.Children.Add(this.uiButton5, 1, 0);
            this.uiGridPanel4.Children.Add(this.uiButton1, 2, 0);
            this.uiGridPanel4.Children.Add(this.uiButton2, 3, 0);
            this.uiGridPanel4.Children.Add(this.uiButton3, 4, 0);
            this.uiGridPanel4.Children.Add(this.uiButton4, 5, 0);
            this.uiGridPanel4.Children.Add(this.uiButton6, 6, 0);
            this.uiGridPanel4.Children.Add(this.uiButton7, 7, 0);
            this.uiGridPanel4.Children.Add(this.uiButton8, 8, 0);
            this.uiGridPanel4.Children.Add(this.uiButton9, 9, 0);
            this.uiGridPanel4.Children.Add(this.uiButton10, 10, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 5;
            // 
            // uiButton5
            // 
            this.uiButton5.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton5.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton5.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton5.FocusedBackground.BorderThickness = 1;
            this.uiButton5.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton5.ForeColor = System.Drawing.Color.White;
            this.uiButton5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton5.Name = "uiButton5";
            this.uiButton5.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton5.RoundedCornerRadius = 5;
            this.uiButton5.TabIndex = 4;
            this.uiButton5.Text = "1";
            this.uiButton5.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton1.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton1.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton1.FocusedBackground.BorderThickness = 1;
            this.uiButton1.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton1.ForeColor = System.Drawing.Color.White;
            this.uiButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton1.RoundedCornerRadius = 5;
            this.uiButton1.TabIndex = 4;
            this.uiButton1.Text = "2";
            this.uiButton1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton2.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton2.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton2.FocusedBackground.BorderThickness = 1;
            this.uiButton2.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton2.ForeColor = System.Drawing.Color.White;
            this.uiButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton2.RoundedCornerRadius = 5;
            this.uiButton2.TabIndex = 4;
            this.uiButton2.Text = "3";
            this.uiButton2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton3.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton3.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton3.FocusedBackground.BorderThickness = 1;
            this.uiButton3.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton3.ForeColor = System.Drawing.Color.White;
            this.uiButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton3.RoundedCornerRadius = 5;
            this.uiButton3.TabIndex = 4;
            this.uiButton3.Text = "4";
            this.uiButton3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton4
            // 
            this.uiButton4.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton4.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton4.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton4.FocusedBackground.BorderThickness = 1;
            this.uiButton4.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton4.ForeColor = System.Drawing.Color.White;
            this.uiButton4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton4.RoundedCornerRadius = 5;
            this.uiButton4.TabIndex = 4;
            this.uiButton4.Text = "5";
            this.uiButton4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton6
            // 
            this.uiButton6.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton6.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton6.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton6.FocusedBackground.BorderThickness = 1;
            this.uiButton6.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton6.ForeColor = System.Drawing.Color.White;
            this.uiButton6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton6.RoundedCornerRadius = 5;
            this.uiButton6.TabIndex = 4;
            this.uiButton6.Text = "6";
            this.uiButton6.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton7
            // 
            this.uiButton7.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton7.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton7.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton7.FocusedBackground.BorderThickness = 1;
            this.uiButton7.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton7.ForeColor = System.Drawing.Color.White;
            this.uiButton7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton7.Name = "uiButton7";
            this.uiButton7.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton7.RoundedCornerRadius = 5;
            this.uiButton7.TabIndex = 4;
            this.uiButton7.Text = "7";
            this.uiButton7.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton8
            // 
            this.uiButton8.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton8.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton8.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton8.FocusedBackground.BorderThickness = 1;
            this.uiButton8.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton8.ForeColor = System.Drawing.Color.White;
            this.uiButton8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton8.RoundedCornerRadius = 5;
            this.uiButton8.TabIndex = 4;
            this.uiButton8.Text = "8";
            this.uiButton8.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton9
            // 
            this.uiButton9.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton9.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton9.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton9.FocusedBackground.BorderThickness = 1;
            this.uiButton9.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton9.ForeColor = System.Drawing.Color.White;
            this.uiButton9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton9.Name = "uiButton9";
            this.uiButton9.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton9.RoundedCornerRadius = 5;
            this.uiButton9.TabIndex = 4;
            this.uiButton9.Text = "9";
            this.uiButton9.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiButton10
            // 
            this.uiButton10.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiButton10.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton10.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiButton10.FocusedBackground.BorderThickness = 1;
            this.uiButton10.Font = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiButton10.ForeColor = System.Drawing.Color.White;
            this.uiButton10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 56, 54);
            this.uiButton10.Name = "uiButton10";
            this.uiButton10.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            this.uiButton10.RoundedCornerRadius = 5;
            this.uiButton10.TabIndex = 4;
            this.uiButton10.Text = "0";
            this.uiButton10.Click += new Renvaren.UIElements.UIMouseEventHandler(this.BTN_Click);
            // 
            // uiGridPanel7
            // 
            this.uiGridPanel7.Children.Add(this.uiGridPanel8, 0, 0);
            this.uiGridPanel7.Children.Add(this.imgQRCode, 2, 0);
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(220, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 220);
            this.uiGridPanel7.Name = "uiGridPanel7";
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel7.TabIndex = 6;
            // 
            // uiGridPanel8
            // 
            this.uiGridPanel8.Children.Add(this.lblProgram, 0, 0);
            this.uiGridPanel8.Children.Add(this.txtProgram, 1, 0);
            this.uiGridPanel8.Children.Add(this.lblSerialNumber, 0, 2);
            this.uiGridPanel8.Children.Add(this.txtSerialNumber, 1, 2);
            this.uiGridPanel8.Children.Add(this.lblLaw, 0, 4);
            this.uiGridPanel8.Children.Add(this.lblSeal, 0, 6);
            this.uiGridPanel8.Children.Add(this.comboLaw, 1, 4);
            this.uiGridPanel8.Children.Add(this.comboSeal, 1, 6);
            this.uiGridPanel8.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel8.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 400, 220);
            this.uiGridPanel8.Name = "uiGridPanel8";
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(5, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(5, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(5, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel8.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // lblProgram
            // 
            this.lblProgram.AutoSize = false;
            this.lblProgram.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblProgram.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblProgram.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 51);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.TabIndex = 3;
            this.lblProgram.Text = "lblProgram";
            this.lblProgram.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // txtProgram
            // 
            this.txtProgram.AutoSize = false;
            this.txtProgram.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.txtProgram.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.txtProgram.ForeColor = System.Drawing.Color.White;
            this.txtProgram.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 250, 51);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.RoundedCornerRadius = 5;
            this.txtProgram.TabIndex = 4;
            this.txtProgram.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = false;
            this.lblSerialNumber.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblSerialNumber.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblSerialNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 51);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.TabIndex = 3;
            this.lblSerialNumber.Text = "lblSerialNumber";
            this.lblSerialNumber.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.AutoSize = false;
            this.txtSerialNumber.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.txtSerialNumber.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.txtSerialNumber.ForeColor = System.Drawing.Color.White;
            this.txtSerialNumber.IsHitTestVisible = true;
            this.txtSerialNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 250, 51);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.RoundedCornerRadius = 5;
            this.txtSerialNumber.TabIndex = 5;
            this.txtSerialNumber.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblLaw
            // 
            this.lblLaw.AutoSize = false;
            this.lblLaw.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblLaw.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblLaw.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 51);
            this.lblLaw.Name = "lblLaw";
            this.lblLaw.TabIndex = 3;
            this.lblLaw.Text = "lblLaw";
            this.lblLaw.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblSeal
            // 
            this.lblSeal.AutoSize = false;
            this.lblSeal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblSeal.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 51);
            this.lblSeal.Name = "lblSeal";
            this.lblSeal.TabIndex = 3;
            this.lblSeal.Text = "lblSeal";
            this.lblSeal.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // comboLaw
            // 
            this.comboLaw.ArrowElement.TriangleColor = System.Drawing.Color.White;
            this.comboLaw.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.comboLaw.BorderThickness = 0;
            this.comboLaw.DisabledBackground.BorderThickness = 0;
            this.comboLaw.DisabledText.ForeColor = System.Drawing.Color.Gainsboro;
            this.comboLaw.FocusedBackground.BorderThickness = 0;
            this.comboLaw.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.comboLaw.ForeColor = System.Drawing.Color.White;
            this.comboLaw.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 250, 51);
            this.comboLaw.Name = "comboLaw";
            this.comboLaw.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            this.comboLaw.RoundedCornerRadius = 5;
            this.comboLaw.StringData = new string[] {
        "NotApproved",
        "Europe",
        "International",
        "USA"};
            this.comboLaw.TabIndex = 6;
            this.comboLaw.Text = "NotApproved";
            // 
            // comboSeal
            // 
            this.comboSeal.ArrowElement.TriangleColor = System.Drawing.Color.White;
            this.comboSeal.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.comboSeal.BorderThickness = 0;
            this.comboSeal.DisabledBackground.BorderThickness = 0;
            this.comboSeal.DisabledText.ForeColor = System.Drawing.Color.Gainsboro;
            this.comboSeal.FocusedBackground.BorderThickness = 0;
            this.comboSeal.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.comboSeal.ForeColor = System.Drawing.Color.White;
            this.comboSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 250, 51);
            this.comboSeal.Name = "comboSeal";
            this.comboSeal.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            this.comboSeal.RoundedCornerRadius = 5;
            this.comboSeal.StringData = new string[] {
        "Hardware",
        "Software"};
            this.comboSeal.TabIndex = 7;
            this.comboSeal.Text = "Hardware";
            // 
            // imgQRCode
            // 
            this.imgQRCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.imgQRCode.BorderThickness = 2;
            this.imgQRCode.IsHitTestVisible = true;
            this.imgQRCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 220, 220);
            this.imgQRCode.Name = "imgQRCode";
            this.imgQRCode.RoundedCornerRadius = 5;
            this.imgQRCode.TabIndex = 1;
            this.imgQRCode.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.imgQRCode_MouseDown);
            this.imgQRCode.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.imgQRCode_MouseUp);
            // 
            // QRCodeKeyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QRCodeKeyForm";
            this.Text = "KeyForm";
            this.Load += new System.EventHandler(this.QRCodeKeyForm_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
