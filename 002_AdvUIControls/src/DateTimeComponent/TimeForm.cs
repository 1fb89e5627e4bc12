/*
 * A full-screen dialog that lets the user step a time by hours and minutes and, when ShowAutoDST
 * is true, set the registry AutoDST flag. Both constructors run _init, which builds the layout,
 * applies theme colors and localized button text, reads culture formats and loads the checkbox
 * from the registry. The starting time is assigned after that. Setting TimeValue refreshes every
 * label through updateTime, so the step buttons only assign a new value. OK writes the checkbox
 * back to the registry before closing with DialogResult.OK; Cancel closes without writing
 * anything.
 */
using System;
using System.Windows.Forms;

using Renvaren.UIElements;


using System.Globalization;
using Microsoft.Win32;

using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Localization;
using Log;

namespace AdvUIControls.DateTimeComponent
{
    public class TimeForm : AdvUIForm
    {
        /// <summary>
        /// Backing field for TimeValue; changing it through the property setter keeps the labels in
        /// step with it.
        /// </summary>
        DateTime pTimeValue;
        string Separator;
        /// <summary>
        /// Set by initTime from the current culture; it controls whether updateTime writes the
        /// AM/PM label.
        /// </summary>
        bool isAMPM;
        string AM, PM;

        private System.ComponentModel.IContainer components = null;
        private AdvUIElementPanelControl advUIElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel3;
        private AdvUIButton btnCancel;
        private AdvUIButton btnOK;
        private AdvUILabel lblTime;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel lblHour;
        private AdvUILabel lblMinute;
        private AdvUIButton btnHourMinus;
        private AdvUIButton btnMinuteMinus;
        private AdvUIButton btnHourPlus;
        private AdvUIButton btnMinutePlus;
        private AdvUIButton btnAMPM_1;
        private AdvUIButton btnAMPM_2;
        private AdvUILabel lblAMPM;
        private AdvUILabel lblSeparator;
        private AdvUICheckBox uiCheckAutoDST;

        /// <summary>
        /// Defaults to true; when false, the checkbox is hidden and btnOK_Click skips the registry
        /// write.
        /// </summary>
        bool pShowAutoDST = true;

        public TimeForm()
        {
            _init();

            // Must come after _init, because the TimeValue setter calls updateTime, which writes
            // to labels that only exist once InitializeComponent has run.
            TimeValue = DateTimeManager.GetLocalDateTime();
        }
        public TimeForm(DateTime time)
        {
            _init();

            TimeValue = time;
        }

        public string Time
        {
            get
            {
                // Uses the current culture's short pattern, for example 14:05 in a 24-hour culture
                // or 2:05 PM in en-US.
                return TimeValue.ToShortTimeString();
            }
        }
        public DateTime TimeValue
        {
            get
            {
                return pTimeValue;
            }
            private set
            {
                pTimeValue = value;
                updateTime();
            }
        }
        public bool ShowAutoDST
        {
            get
            {
                return pShowAutoDST;
            }
            set
            {
                pShowAutoDST = value;
                uiCheckAutoDST.Visible = pShowAutoDST;
            }
        }



        #region privates

        private void _init()
        {
            // Must run first, since the later init steps set properties on controls this call
            // creates.
            InitializeComponent();

            initColors();
            initResources();
            initTime();

            #region // Initialize - DST
            try
      		{
                // If the key is missing, or AutoDST is not stored as an int, the code below
                // throws; the exception is logged and the checkbox keeps its default state.
                RegistryKey RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Clock", false);
                // Only a stored value of exactly 1 checks the box; a missing value reads as 0.
                uiCheckAutoDST.Checked = ((int)RegKey.GetValue("AutoDST", 0) == 1) ? true : false;
                RegKey.Close();
            }
            catch (Exception e)
            {
                LogFile.ShowError(e);
            }
            #endregion
        }

        private void initResources()
        {
            btnCancel.Text = Resource.Cancel.ToUpper();
            btnOK.Text = Resource.OK.ToUpper();
        }

        private void initColors()
        {
            lblTime.BackColor = ColorSet.ThemePrimaryColor;
            lblTime.ForeColor = ColorSet.IdealTextColor(ColorSet.ThemePrimaryColor);
        }

        private void initTime()
        {
            #region Separator

            Separator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            lblSeparator.Text = Separator;

            #endregion
            #region AM PM

            // An ordinal search for " tt" in the short pattern detects a 12-hour clock, e.g. en-US
            // "h:mm tt" matches, while "HH:mm" hides the AM/PM controls.
            if (CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.IndexOf(" tt", StringComparison.Ordinal) != -1)
            {
                isAMPM = true;
                AM = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator;
                PM = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator;
            }
            else
            {
                btnAMPM_1.Visible = false;
                btnAMPM_2.Visible = false;
                lblAMPM.Visible = false;
                lblSeparator.Visible = false;
            }

            #endregion


            // Runs while pTimeValue still holds the default DateTime (00:00); the constructor then
            // assigns the real time.
            updateTime();
        }
        private void updateTime()
        {
            lblTime.Text = TimeValue.ToString("t");
            // Hour is the 0–23 value padded to two digits, so 9:05 shows "09" and "05", and 2:05
            // PM shows "14" even though lblTime reads 2:05 PM.
            lblHour.Text = Convert.ToString(TimeValue.Hour).PadLeft(2, '0');
            lblMinute.Text = Convert.ToString(TimeValue.Minute).PadLeft(2, '0');

            /* AM, PM Mark Check */
            if (isAMPM)
            {
                // The invariant culture always yields "AM" or "PM", whatever designators the
                // current culture uses.
                lblAMPM.Text = TimeValue.ToString("tt", CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region Method events
        private void btnCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void btnOK_Click(object sender, UIMouseEventArgs e)
        {
            if (ShowAutoDST)
            {
                #region // Save - DST
                // Opens the key under HKLM for writing and stores the checkbox in both AutoDST and
                // HomeDST; any failure is logged and the dialog still closes with OK.
                try
                {
                    // AutoDST - The local to auto make dst changes or not
                    RegistryKey RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Clock", true);
                    RegKey.SetValue("AutoDST", (uiCheckAutoDST.Checked) ? 1 : 0);
                    RegKey.SetValue("HomeDST", (uiCheckAutoDST.Checked) ? 1 : 0);
                    RegKey.Flush();
                    RegKey.Close();
                }
                catch (Exception ex)
                {
                    LogFile.ShowError(ex);
                }

                #endregion
            }


            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        #region HOUR, MINUTE
        private void btnHourMinus_Click(object sender, UIMouseEventArgs e)
        {
            // DateTime arithmetic carries across day boundaries: 00:30 minus one hour gives 23:30
            // on the previous date, and only the clock part is shown.
            TimeValue = TimeValue.AddHours(-1);
            updateTime();
        }
        private void btnHourPlus_Click(object sender, UIMouseEventArgs e)
        {
            TimeValue = TimeValue.AddHours(1);
            updateTime();
        }
        private void btnMinuteMinus_Click(object sender, UIMouseEventArgs e)
        {
            TimeValue = TimeValue.AddMinutes(-1);
            updateTime();
        }
        private void btnMinutePlus_Click(object sender, UIMouseEventArgs e)
        {
            // Minutes carry into hours, so 10:59 plus one minute gives 11:00.
            TimeValue = TimeValue.AddMinutes(1);
            updateTime();
        }
        private void btnAMPM_Click(object sender, UIMouseEventArgs e)
        {
            // Both AM/PM buttons share this handler, which moves the time by 12 hours within the
            // same date: 14:00 becomes 02:00, and 09:00 becomes 21:00.
            TimeValue = (TimeValue.Hour >= 12) ? TimeValue.AddHours(-12) : TimeValue.AddHours(12);
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Builds a three-row grid: the large time label in a 150 px row, the stepper grid filling
        /// the middle, and a 60 px row holding Cancel and OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeForm));
            this.advUIElementPanelControl1 = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.uiGridPanel3 = new UIGridPanel();
            this.btnCancel = new AdvUIButton();
            this.btnOK = new AdvUIButton();
            this.lblTime = new AdvUILabel();
            this.uiGridPanel2 = new UIGridPanel();
            this.lblSeparator = new AdvUILabel();
            this.lblHour = new AdvUILabel();
            this.lblMinute = new AdvUILabel();
            this.btnHourMinus = new AdvUIButton();
            this.btnMinuteMinus = new AdvUIButton();
            this.btnHourPlus = new AdvUIButton();
            this.btnMinutePlus = new AdvUIButton();
            this.btnAMPM_1 = new AdvUIButton();
            this.btnAMPM_2 = new AdvUIButton();
            this.lblAMPM = new AdvUILabel();
            this.uiCheckAutoDST = new AdvUICheckBox();
            this.advUIElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.advUIElementPanelControl1.Dock = DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            this.advUIElementPanelControl1.TabIndex = 1;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiGridPanel1.Children.Add(this.lblTime, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(150, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(60, GridLineValueType.Pixel, true));
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Thickness(5);
            this.uiGridPanel3.Children.Add(this.btnCancel, 1, 0);
            this.uiGridPanel3.Children.Add(this.btnOK, 2, 0);
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Flat = true;
            this.btnCancel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new UIMouseEventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Flat = true;
            this.btnOK.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new UIMouseEventHandler(this.btnOK_Click);
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Roboto Medium", 70F, System.Drawing.FontStyle.Regular);
            this.lblTime.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 150);
            this.lblTime.Name = "lblTime";
            this.lblTime.RoundedCornerRadius = 0;
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "12:34";
            this.lblTime.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.lblSeparator, 2, 2);
            this.uiGridPanel2.Children.Add(this.lblHour, 1, 2);
            this.uiGridPanel2.Children.Add(this.lblMinute, 3, 2);
            this.uiGridPanel2.Children.Add(this.btnHourMinus, 1, 1);
            this.uiGridPanel2.Children.Add(this.btnMinuteMinus, 3, 1);
            this.uiGridPanel2.Children.Add(this.btnHourPlus, 1, 3);
            this.uiGridPanel2.Children.Add(this.btnMinutePlus, 3, 3);
            this.uiGridPanel2.Children.Add(this.btnAMPM_1, 4, 1);
            this.uiGridPanel2.Children.Add(this.btnAMPM_2, 4, 3);
            this.uiGridPanel2.Children.Add(this.lblAMPM, 4, 2);
            this.uiGridPanel2.Children.Add(this.uiCheckAutoDST, 0, 2);
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(80, GridLineValueType.Pixel, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(20, GridLineValueType.Pixel, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(80, GridLineValueType.Pixel, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(80, GridLineValueType.Pixel, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(65, GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 270);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new GridLinePosition(70, GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
            this.uiGridPanel2.Rows.Add(new GridLinePosition(70, GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 6;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Font = new System.Drawing.Font("Roboto Medium", 30F, System.Drawing.FontStyle.Regular);
            this.lblSeparator.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 20, 61);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.TabIndex = 7;
            this.lblSeparator.Text = ":";
            this.lblSeparator.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblHour
            // 
            this.lblHour.Font = new System.Drawing.Font("Roboto Medium", 40F, System.Drawing.FontStyle.Regular);
            this.lblHour.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.lblHour.Name = "lblHour";
            this.lblHour.TabIndex = 1;
            this.lblHour.Text = "12";
            this.lblHour.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblMinute
            // 
            this.lblMinute.Font = new System.Drawing.Font("Roboto Medium", 40F, System.Drawing.FontStyle.Regular);
            this.lblMinute.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.TabIndex = 2;
            this.lblMinute.Text = "34";
            this.lblMinute.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // btnHourMinus
            // 
            this.btnHourMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnHourMinus.Flat = true;
            this.btnHourMinus.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnHourMinus.Name = "btnHourMinus";
            this.btnHourMinus.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnHourMinus.SmartImage = (System.Drawing.Image)resources.GetObject("btnHourMinus.SmartImage");
            this.btnHourMinus.TabIndex = 3;
            this.btnHourMinus.Click += new UIMouseEventHandler(this.btnHourMinus_Click);
            // 
            // btnMinuteMinus
            // 
            this.btnMinuteMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinuteMinus.Flat = true;
            this.btnMinuteMinus.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnMinuteMinus.Name = "btnMinuteMinus";
            this.btnMinuteMinus.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnMinuteMinus.SmartImage = (System.Drawing.Image)resources.GetObject("btnMinuteMinus.SmartImage");
            this.btnMinuteMinus.TabIndex = 4;
            this.btnMinuteMinus.Click += new UIMouseEventHandler(this.btnMinuteMinus_Click);
            // 
            // btnHourPlus
            // 
            this.btnHourPlus.BackColor = System.Drawing.Color.Transparent;
            this.btnHourPlus.Flat = true;
            this.btnHourPlus.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnHourPlus.Name = "btnHourPlus";
            this.btnHourPlus.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnHourPlus.SmartImage = (System.Drawing.Image)resources.GetObject("btnHourPlus.SmartImage");
            this.btnHourPlus.TabIndex = 5;
            this.btnHourPlus.Click += new UIMouseEventHandler(this.btnHourPlus_Click);
            // 
            // btnMinutePlus
            // 
            this.btnMinutePlus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinutePlus.Flat = true;
            this.btnMinutePlus.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnMinutePlus.Name = "btnMinutePlus";
            this.btnMinutePlus.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnMinutePlus.SmartImage = (System.Drawing.Image)resources.GetObject("btnMinutePlus.SmartImage");
            this.btnMinutePlus.TabIndex = 6;
            this.btnMinutePlus.Click += new UIMouseEventHandler(this.btnMinutePlus_Click);
            // 
            // btnAMPM_1
            // 
            this.btnAMPM_1.BackColor = System.Drawing.Color.Transparent;
            this.btnAMPM_1.Flat = true;
            this.btnAMPM_1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnAMPM_1.Name = "btnAMPM_1";
            this.btnAMPM_1.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnAMPM_1.SmartImage = (System.Drawing.Image)resources.GetObject("btnAMPM_1.SmartImage");
            this.btnAMPM_1.TabIndex = 4;
            this.btnAMPM_1.Click += new UIMouseEventHandler(this.btnAMPM_Click);
            // 
            // btnAMPM_2
            // 
            this.btnAMPM_2.BackColor = System.Drawing.Color.Transparent;
            this.btnAMPM_2.Flat = true;
            this.btnAMPM_2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.btnAMPM_2.Name = "btnAMPM_2";
            this.btnAMPM_2.PressedText.ForeColor = System.Drawing.Color.FromArgb(0, 100, 100);
            this.btnAMPM_2.SmartImage = (System.Drawing.Image)resources.GetObject("btnAMPM_2.SmartImage");
            this.btnAMPM_2.TabIndex = 4;
            this.btnAMPM_2.Click += new UIMouseEventHandler(this.btnAMPM_Click);
            // 
            // lblAMPM
            // 
            this.lblAMPM.Font = new System.Drawing.Font("Roboto Medium", 24F, System.Drawing.FontStyle.Regular);
            this.lblAMPM.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 80, 61);
            this.lblAMPM.Name = "lblAMPM";
            this.lblAMPM.TabIndex = 2;
            this.lblAMPM.Text = "am";
            this.lblAMPM.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiCheckAutoDST
            // 
            this.uiCheckAutoDST.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.uiCheckAutoDST.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 230, 61);
            this.uiCheckAutoDST.Name = "uiCheckAutoDST";
            this.uiCheckAutoDST.TabIndex = 8;
            this.uiCheckAutoDST.Text = "Auto DST";
            // 
            // TimeForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TimeForm";
            this.Text = "TimeForm";
            this.WindowState = FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
