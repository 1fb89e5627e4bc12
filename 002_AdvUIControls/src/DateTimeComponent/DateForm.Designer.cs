using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.Drawing;
using Renvaren.UIElements;


namespace AdvUIControls.DateTimeComponent
{
    partial class DateForm
    {
        private IContainer components;
        private AdvUIElementPanelControl advUIElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridSelect;
        private UIGridPanel uiGridMonth;
        private AdvUIButton btnPrevMonth;
        private AdvUIButton btnNextMonth;
        private AdvUILabel lblCurrentMonth;
        private UIGridPanel uiGridColor;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel lblDD1;
        private AdvUILabel lblDD2;
        private AdvUILabel lblDD3;
        private AdvUILabel lblDD4;
        private AdvUILabel lblDD5;
        private AdvUILabel lblDD6;
        private AdvUILabel lblDD7;
        private AdvUILabel lblSelectedYear;
        private AdvUILabel lblSelectedDate;
        private UIGridPanel uiGridPanel3;
        private AdvUIButton btnCancel;
        private AdvUIButton btnOK;
        private AdvUIButton btnIncrementYear;
        private AdvUIButton btnDecrementYear;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateForm));
            this.advUIElementPanelControl1 = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.uiGridSelect = new UIGridPanel();
            this.uiGridMonth = new UIGridPanel();
            this.btnPrevMonth = new AdvUIButton();
            this.btnNextMonth = new AdvUIButton();
            this.lblCurrentMonth = new AdvUILabel();
            this.uiGridColor = new UIGridPanel();
            this.lblSelectedYear = new AdvUILabel();
            this.lblSelectedDate = new AdvUILabel();
            this.uiGridPanel2 = new UIGridPanel();
            this.lblDD1 = new AdvUILabel();
            this.lblDD2 = new AdvUILabel();
            this.lblDD3 = new AdvUILabel();
            this.lblDD4 = new AdvUILabel();
            this.lblDD5 = new AdvUILabel();
            this.lblDD6 = new AdvUILabel();
            this.lblDD7 = new AdvUILabel();
            this.uiGridPanel3 = new UIGridPanel();
            this.btnCancel = new AdvUIButton();
            this.btnOK = new AdvUIButton();
            this.btnIncrementYear = new AdvUIButton();
            this.btnDecrementYear = new AdvUIButton();
            this.advUIElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.advUIElementPanelControl1.Dock = DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridSelect, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiGridMonth, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridColor, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 4);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(80D, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(60D, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(25D, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(60D, GridLineValueType.Pixel, true));
            // 
            // uiGridSelect
            // 
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 255);
            this.uiGridSelect.Name = "uiGridSelect";
            this.uiGridSelect.Padding = new Thickness(0, 0, 0, 10);
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridSelect.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            // 
            // uiGridMonth
            // 
            this.uiGridMonth.Children.Add(this.btnPrevMonth, 0, 0);
            this.uiGridMonth.Children.Add(this.btnNextMonth, 2, 0);
            this.uiGridMonth.Children.Add(this.lblCurrentMonth, 1, 0);
            this.uiGridMonth.Columns.Add(new GridLinePosition(100D, GridLineValueType.Pixel, true));
            this.uiGridMonth.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridMonth.Columns.Add(new GridLinePosition(100D, GridLineValueType.Pixel, true));
            this.uiGridMonth.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridMonth.Name = "uiGridMonth";
            this.uiGridMonth.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridMonth.TabIndex = 1;
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.BackColor = Color.Transparent;
            this.btnPrevMonth.Flat = true;
            this.btnPrevMonth.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 100, 60);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.SmartImage = ((Image)(resources.GetObject("btnPrevMonth.SmartImage")));
            this.btnPrevMonth.Click += new UIMouseEventHandler(this.btnPrevMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.BackColor = Color.Transparent;
            this.btnNextMonth.Flat = true;
            this.btnNextMonth.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 100, 60);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.SmartImage = ((Image)(resources.GetObject("btnNextMonth.SmartImage")));
            this.btnNextMonth.TabIndex = 1;
            this.btnNextMonth.Click += new UIMouseEventHandler(this.btnNextMonth_Click);
            // 
            // lblCurrentMonth
            // 
            this.lblCurrentMonth.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 440, 60);
            this.lblCurrentMonth.Name = "lblCurrentMonth";
            this.lblCurrentMonth.TabIndex = 2;
            this.lblCurrentMonth.TextAlignment = Alignment.MiddleCenter;
            // 
            // uiGridColor
            // 
            this.uiGridColor.Children.Add(this.lblSelectedYear, 0, 0);
            this.uiGridColor.Children.Add(this.lblSelectedDate, 0, 1);
            this.uiGridColor.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridColor.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 80);
            this.uiGridColor.Name = "uiGridColor";
            this.uiGridColor.Padding = new Thickness(10, 5, 10, 5);
            this.uiGridColor.Rows.Add(new GridLinePosition(70D, GridLineValueType.Percent, true));
            this.uiGridColor.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridColor.TabIndex = 2;
            // 
            // lblSelectedYear
            // 
            this.lblSelectedYear.AutoColors = false;
            this.lblSelectedYear.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 620, 28);
            this.lblSelectedYear.Name = "lblSelectedYear";
            // 
            // lblSelectedDate
            // 
            this.lblSelectedDate.AutoColors = false;
            this.lblSelectedDate.Font = new Font("Roboto Medium", 18F, FontStyle.Regular);
            this.lblSelectedDate.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 620, 41);
            this.lblSelectedDate.Name = "lblSelectedDate";
            this.lblSelectedDate.TabIndex = 1;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.lblDD1, 0, 0);
            this.uiGridPanel2.Children.Add(this.lblDD2, 1, 0);
            this.uiGridPanel2.Children.Add(this.lblDD3, 2, 0);
            this.uiGridPanel2.Children.Add(this.lblDD4, 3, 0);
            this.uiGridPanel2.Children.Add(this.lblDD5, 4, 0);
            this.uiGridPanel2.Children.Add(this.lblDD6, 5, 0);
            this.uiGridPanel2.Children.Add(this.lblDD7, 6, 0);
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // lblDD1
            // 
            this.lblDD1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD1.Name = "lblDD1";
            this.lblDD1.Text = "lblDD1";
            this.lblDD1.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD2
            // 
            this.lblDD2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD2.Name = "lblDD2";
            this.lblDD2.TabIndex = 1;
            this.lblDD2.Text = "lblDD2";
            this.lblDD2.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD3
            // 
            this.lblDD3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD3.Name = "lblDD3";
            this.lblDD3.TabIndex = 2;
            this.lblDD3.Text = "lblDD3";
            this.lblDD3.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD4
            // 
            this.lblDD4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD4.Name = "lblDD4";
            this.lblDD4.TabIndex = 3;
            this.lblDD4.Text = "lblDD4";
            this.lblDD4.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD5
            // 
            this.lblDD5.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD5.Name = "lblDD5";
            this.lblDD5.TabIndex = 4;
            this.lblDD5.Text = "lblDD5";
            this.lblDD5.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD6
            // 
            this.lblDD6.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD6.Name = "lblDD6";
            this.lblDD6.TabIndex = 5;
            this.lblDD6.Text = "lblDD6";
            this.lblDD6.TextAlignment = Alignment.MiddleCenter;
            // 
            // lblDD7
            // 
            this.lblDD7.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 91, 25);
            this.lblDD7.Name = "lblDD7";
            this.lblDD7.TabIndex = 6;
            this.lblDD7.Text = "lblDD7";
            this.lblDD7.TextAlignment = Alignment.MiddleCenter;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Thickness(5);
            this.uiGridPanel3.Children.Add(this.btnCancel, 3, 0);
            this.uiGridPanel3.Children.Add(this.btnOK, 4, 0);
            this.uiGridPanel3.Children.Add(this.btnIncrementYear, 1, 0);
            this.uiGridPanel3.Children.Add(this.btnDecrementYear, 0, 0);
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130D, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130D, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130D, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(130D, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new GridLinePosition(100D, GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Flat = true;
            this.btnCancel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new UIMouseEventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Flat = true;
            this.btnOK.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new UIMouseEventHandler(this.btnOK_Click);
            // 
            // btnIncrementYear
            // 
            this.btnIncrementYear.BackColor = Color.Transparent;
            this.btnIncrementYear.Flat = true;
            this.btnIncrementYear.Font = new Font("Roboto", 12F, FontStyle.Bold);
            this.btnIncrementYear.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnIncrementYear.Name = "btnIncrementYear";
            this.btnIncrementYear.Padding = new Thickness(0);
            this.btnIncrementYear.TabIndex = 2;
            this.btnIncrementYear.Text = "INCREMENT YEAR";
            this.btnIncrementYear.Click += new UIMouseEventHandler(this.btnIncrementYear_Click);
            // 
            // btnDecrementYear
            // 
            this.btnDecrementYear.BackColor = Color.Transparent;
            this.btnDecrementYear.Flat = true;
            this.btnDecrementYear.Font = new Font("Roboto", 12F, FontStyle.Bold);
            this.btnDecrementYear.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnDecrementYear.Name = "btnDecrementYear";
            this.btnDecrementYear.Padding = new Thickness(0);
            this.btnDecrementYear.TabIndex = 3;
            this.btnDecrementYear.Text = "DECREMENT YEAR";
            this.btnDecrementYear.Click += new UIMouseEventHandler(this.btnDecrementYear_Click);
            // 
            // DateForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DateForm";
            this.Text = "DateForm";
            this.WindowState = FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
