/*
 * Shows the local date and time and lets the user change the date or time, or fetch both from an
 * NTP server. Edits go into a working copy, pTemp, until OK or CANCEL closes the dialog. Each edit
 * rebuilds pTemp and calls updateDateTime, which refreshes both labels and the public
 * DateTimeValue, Date and Time properties. The constructor flag decides whether the NTP buttons
 * are visible, which caption is shown and whether the time editor offers the automatic DST option.
 */
using System;
using System.Windows.Forms;
using AdvUIControls.Drawing;
using AdvUIControls.Localization;
using Renvaren.UIElements;
using AdvUIControls.DateTimeComponent.TimeZones;


namespace AdvUIControls.DateTimeComponent
{
    public partial class DateTimeForm : AdvUIForm
    {
        public string Time { get; private set; }
        public string Date { get; private set; }
        public DateTime DateTimeValue { get; set; }

        private bool _SaveSystemTime = true;

        /// <summary>
        /// Working copy of the chosen value; it is seeded from the local clock in _init and
        /// replaced by each edit or NTP sync.
        /// </summary>
        private DateTime pTemp;

        public DateTimeForm(bool SaveSystemTime)
        {
            _SaveSystemTime = SaveSystemTime;
            _init();
        }

        private void _init()
        {
            InitializeComponent();
            initColors();
            initResources();

            btnSyncNTP.Visible = btnEditNTP.Visible = _SaveSystemTime;

            // pTemp keeps the seconds read from the clock here; the date and time edits below
            // reset seconds to 0.
            DateTimeValue = pTemp = DateTimeManager.GetLocalDateTime();
            updateDateTime();
        }

        private void initResources()
        {
            btnCancel.Text = Resource.Cancel.ToUpper();
            btnOK.Text = Resource.OK.ToUpper();
            advUICaption.Text = _SaveSystemTime ? Resource.ChangeDateTime : Resource.EditDateTime;
            btnEditDate.Text = Resource.EditDate;
            btnEditTime.Text = Resource.EditTime;
            btnSyncNTP.Text = Resource.SyncDateTime;
            btnEditNTP.Text = Resource.NTPConfiguration;
        }

        private void initColors()
        {
            lblDate.ForeColor = ColorSet.ThemePrimaryDarkColor;
            lblTime.ForeColor = ColorSet.ThemePrimaryDarkColor;
        }

        private void updateDateTime()
        {
            lblDate.Text = pTemp.ToLongDateString().ToUpper();
            lblTime.Text = pTemp.ToShortTimeString();

            DateTimeValue = pTemp;
            // Date holds the full date and time in the current culture's default format, not only
            // the date.
            Date = pTemp.ToString();
            Time = pTemp.ToShortTimeString();
        }

        #region Form events

        private void btnCancel_Click(object sender, UIMouseEventArgs e)
        {
            // DateTimeValue is not reset here, so it still holds the last edit; callers must check
            // DialogResult.
            Date = null;
            Time = null;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, UIMouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnEditDate_Click(object sender, UIMouseEventArgs e)
        {
            using (var DF = new DateForm(pTemp))
            {
                DF.ShowDialog();
                if (DF.DialogResult == DialogResult.OK)
                {                    
                    // Keeps hour and minute from the working copy: picking 5 March with pTemp at
                    // 14:07:33 gives 5 March 14:07:00.
                    pTemp = new DateTime(DF.DateValue.Year, DF.DateValue.Month, DF.DateValue.Day, pTemp.Hour, pTemp.Minute, 0);
                    updateDateTime();
                }
            }
        }

        private void btnEditTime_Click(object sender, UIMouseEventArgs e)
        {
            using(var TF = new TimeForm(pTemp))
            {
                TF.ShowAutoDST = _SaveSystemTime;
                
                TF.ShowDialog();
                if (TF.DialogResult == DialogResult.OK)
                {
                    // Keeps the date and takes hour and minute from the time editor, again with
                    // seconds set to 0.
                    pTemp = new DateTime(pTemp.Year, pTemp.Month, pTemp.Day, TF.TimeValue.Hour, TF.TimeValue.Minute, 0);
                    updateDateTime();
                }
            }            
        }

        private void btnSyncNTP_Click(object sender, UIMouseEventArgs e)
        {            
            DateTime dt;
            using (new LoadingObject())
            {
                dt = SyncNTP.Sync();
            }
            // Sync returns DateTime.MinValue on failure, and then the working copy and labels stay
            // unchanged.
            if (dt > DateTime.MinValue)
            {
                DateTimeValue = pTemp = dt;
                updateDateTime();
            }
        }

        private void btnEditNTP_Click(object sender, UIMouseEventArgs e)
        {
            NTPCfgManager.Instance.ShowCfg();
        }
        #endregion
    }
}
