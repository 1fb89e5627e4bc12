/*
 * A month calendar dialog that lets the user pick a date and then close with OK or Cancel. Two
 * dates drive it: pSelectedDate is the chosen day, and pCurrentMonth is the month on display.
 * drawCalendar rebuilds the day buttons from pCurrentMonth and checks the one that matches
 * pSelectedDate. The month and year buttons move only pCurrentMonth and redraw, while a day click
 * sets pSelectedDate inside the shown month and refreshes the header labels. The result is read
 * through Date, DateValue or DateTimeValue.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Renvaren.Drawing;
using Renvaren.UIElements;

using AdvUIControls.Drawing;

using AdvUIControls.Localization;

namespace AdvUIControls.DateTimeComponent
{
    public partial class DateForm : AdvUIForm
    {
        /// <summary>
        /// The chosen date returned by every property; Cancel overwrites it with today.
        /// </summary>
        DateTime pSelectedDate;
        /// <summary>
        /// The displayed month; drawCalendar uses only its Year and Month, and the day part is
        /// whatever was carried over from the selection.
        /// </summary>
        DateTime pCurrentMonth;

        #region Constructors
        public DateForm()
        {
            _init();
            // Must follow _init, because the DateValue setter writes labels that
            // InitializeComponent creates.
            DateValue = DateTimeManager.GetLocalDateTime(); ;
        }
        public DateForm(DateTime date)
        {
            _init();
            // default(DateTime), which is 1 January of year 1, is treated as no date and replaced
            // by the local current time.
            if (date == default(DateTime))
            {
                date = DateTimeManager.GetLocalDateTime(); ;
            }
            DateValue = date;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter ignores null or empty text; otherwise DateTime.Parse reads it in the current
        /// culture and throws on text it cannot parse.
        /// </summary>
        public string Date
        {
            get
            {
                return pSelectedDate.ToShortDateString();
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // Rebuilding from Ticks yields a value with Kind Unspecified, whatever kind
                    // the parsed text produced.
                    pSelectedDate = new DateTime(DateTime.Parse(value).Ticks);
                    pCurrentMonth = pSelectedDate;
                    lblSelectedYear.Text = Convert.ToString(pSelectedDate.Year);
                    lblSelectedDate.Text = pSelectedDate.ToLongDateString();
                    drawCalendar();
                }
            }
        }
        public DateTime DateValue
        {
            get
            {
                return pSelectedDate;
            }
            private set
            {
                // Setting both fields makes the calendar open on the month of the new selection.
                pSelectedDate = pCurrentMonth = value;
                lblSelectedYear.Text = Convert.ToString(pSelectedDate.Year);
                lblSelectedDate.Text = pSelectedDate.ToLongDateString();
                drawCalendar();
            }
        }
        public DateTime DateTimeValue
        {
            get
            {
                return DateValue;
            }
            private set
            {
                DateValue = value;
            }
        }
        #endregion

        #region GUI logic
        /// <summary>
        /// InitializeComponent must run first, since the colour and text setup touch the controls
        /// it creates.
        /// </summary>
        void _init()
        {
            InitializeComponent();
            initColors();
            initResources();
        }

        void initColors()
        {
            uiGridColor.BackColor = ColorSet.ThemePrimaryColor;
            lblSelectedDate.ForeColor = ColorSet.IdealTextColor(ColorSet.ThemePrimaryColor);
            lblSelectedYear.ForeColor = ColorSet.IdealTextColor(ColorSet.ThemePrimaryColor);
            lblDD1.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD2.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD3.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD4.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD5.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD6.ForeColor = ColorSet.ThemeDetailsColor;
            lblDD7.ForeColor = ColorSet.ThemeDetailsColor;
        }

        void initResources ()
        {
            btnCancel.Text = Resource.Cancel.ToUpper();
            btnOK.Text = Resource.OK.ToUpper();
            btnDecrementYear.Text = Resource.YearDecrement.ToUpper();
            btnIncrementYear.Text = Resource.YearIncrement.ToUpper();
            // DayNames starts at Sunday, so indices 1 to 6 fill the first six columns and index 0
            // goes last. This gives a Monday-to-Sunday header that matches the column maths in
            // drawCalendar.
            lblDD1.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[1].Substring(0, 1).ToUpper();
            lblDD2.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[2].Substring(0, 1).ToUpper();
            lblDD3.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[3].Substring(0, 1).ToUpper();
            lblDD4.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[4].Substring(0, 1).ToUpper();
            lblDD5.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[5].Substring(0, 1).ToUpper();
            lblDD6.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[6].Substring(0, 1).ToUpper();
            lblDD7.Text = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[0].Substring(0, 1).ToUpper();
        }

        void drawCalendar()
        {
            try
            {
                uiGridSelect.Children.Clear();
                lblCurrentMonth.Text = String.Format("{0} {1}", CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(pCurrentMonth.Month), pCurrentMonth.Year);
                DateTime d = new DateTime(pCurrentMonth.Year, pCurrentMonth.Month, 1);
                // Row starts at -1 when the 1st is a Monday, so that the Monday increment below
                // lands it on row 0. Example: a month starting on Wednesday puts day 1 at column
                // 2, row 0, and Monday the 6th moves to row 1.
                int row = (d.DayOfWeek == DayOfWeek.Monday) ? -1 : 0;
                for (int i = 0; i < DateTime.DaysInMonth(pCurrentMonth.Year, pCurrentMonth.Month); i++)
                {
                    AdvUIButton bl = new AdvUIButton();
                    bl.PressedContentOffset = 0;
                    bl.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
                    bl.Text = string.Format("{0}", i + 1);
                    bl.Size = new System.Drawing.Size(40, 40);
                    bl.RoundedCornerRadius = 20;
                    bl.AutoCheck = true;
                    bl.AutoColors = false;
                    bl.BackColor = System.Drawing.Color.Transparent;
                    bl.ForeColor = ColorSet.ThemeTextColor;
                    bl.PressedBackground.BackColor = ColorSet.ThemePrimaryColor;
                    bl.PressedText.ForeColor = ColorSet.IdealTextColor(ColorSet.ThemePrimaryColor);
                    bl.Click += new Renvaren.UIElements.UIMouseEventHandler(btnDay_Click);
                    // Only the selected day is checked, and only while its own month is on
                    // display.
                    if (pSelectedDate.Year == pCurrentMonth.Year && pSelectedDate.Month == pCurrentMonth.Month && pSelectedDate.Day == i+1)
                    {
                        bl.Check = true;
                    }
                    
                    if (d.DayOfWeek == DayOfWeek.Monday)
                    {
                        row++;
                    }
                    // Monday maps to column 0 and Sunday to 6. The grid's six rows fit the worst
                    // case, a 31-day month starting on Sunday, which uses rows 0 to 5.
                    uiGridSelect.Children.Add(bl, (d.DayOfWeek == DayOfWeek.Sunday) ? 6 : (int)d.DayOfWeek -1, row);
                    d = d.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the grid may stay partly filled.
                Log.LogFile.StoreError(ex);
            }
        }

        private void btnPrevMonth_Click(object sender, UIMouseEventArgs e)
        {
            // AddMonths clamps the day to the target month's length, so 31 March steps back to 28
            // or 29 February; drawing ignores the day.
            pCurrentMonth = pCurrentMonth.AddMonths(-1);
            drawCalendar();
        }

        private void btnNextMonth_Click(object sender, UIMouseEventArgs e)
        {
            pCurrentMonth = pCurrentMonth.AddMonths(1);
            drawCalendar();
        }

        void btnDay_Click(object sender, UIMouseEventArgs e)
        {
            AdvUIButton btn = sender as AdvUIButton;
            if (btn == null)
            {
                return;
            }

            // Every other day button is unchecked by matching its text, which works because each
            // day number appears once in the grid. The clicked button itself is not changed here.
            foreach (AdvUIButton bt in uiGridSelect.Children)
            {
                if (bt.Text != btn.Text)
                {
                    bt.Check = false;
                }
            }

            // The day number is parsed back from the button text, so that text must stay the plain
            // number set in drawCalendar.
            pSelectedDate = new DateTime(pCurrentMonth.Year, pCurrentMonth.Month, int.Parse(btn.Text));
            lblSelectedYear.Text = Convert.ToString(pSelectedDate.Year);
            lblSelectedDate.Text = pSelectedDate.ToLongDateString();
        }
        #endregion

        #region Main buttons
        private void btnOK_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }
        private void btnCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // Cancel replaces the pick with today's date at midnight, so DateValue no longer holds
            // the abandoned choice.
            pSelectedDate = DateTime.Today;
            Close();
        }
        #endregion

        #region Year buttons
        private void btnDecrementYear_Click(object sender, UIMouseEventArgs e)
        {
            // The displayed year cannot go below 1980; this check runs before AddYears.
            if (pCurrentMonth.Year <= 1980)
            {
                return;
            }
            try {
                pCurrentMonth = pCurrentMonth.AddYears(-1); 
            }
            catch (Exception ex) {
                Log.LogFile.StoreError(ex);
                return;
            }
            drawCalendar();
        }

        private void btnIncrementYear_Click(object sender, UIMouseEventArgs e)
        {
            // Past DateTime's maximum year, AddYears throws; the error is logged and the view is
            // left unchanged.
            try
            {
                pCurrentMonth = pCurrentMonth.AddYears(1);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return;
            }
            drawCalendar();
        }
        #endregion
    }
}
