/*
 * Shows the second detail card for a QUALETRO record in a five-row grid of caption and value
 * labels. Setting DataContext hands the record to setData, which moves to the UI thread when
 * needed. setData first fills the weighing date and maximum weight from the record itself, then
 * fills first date, first time and first weight from a weighing found in two queries: the
 * QUALETROWeighing row whose RecallCode equals the record's code, then the Weighing row with that
 * row's Id. toSqlLiteral turns the code into the literal used in the first query.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;
using DBLib.DataManager;
using DoubleWeighingCatalogue.Localization;
using DoubleWeighingCatalogue.Weighing;

using DoubleWeighingCatalogue.QUALETRO;
using Log;

namespace DoubleWeighingCatalogue.QUALETRO
{
    public class QUALETROListZoomInTemplate2 : UIUserPanel
    {
        #region Private variables
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelMaxWeightText;
        private AdvUILabel uiLabelWeighingDateText;
        private AdvUILabel uiLabelMaxWeight;
        private AdvUILabel uiLabelWeighingDate;
        private AdvUILabel uiLabelFirstDateText;
        private AdvUILabel uiLabelFirstDate;
        private AdvUILabel uiLabelFirstTimeText;
        private AdvUILabel uiLabelFirstTime;
        private AdvUILabel uiLabelFirstWeightText;
        private AdvUILabel uiLabelFirstWeight; 
        #endregion



        #region Public interface
        /// <summary>
        /// Creates a new instance of the <see cref="QUALETROListZoomInTemplate2"></see> class.
        /// </summary>
        public QUALETROListZoomInTemplate2()
        {
            // The labels exist only after InitializeComponent has run. initResource must therefore
            // come after this call, and it replaces the designer's fixed caption texts.
            InitializeComponent();

            //Background
            this.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;

            initResource();
        }

        /// <summary>
        /// Initializes the resource.
        /// </summary>
        private void initResource()
        {
            uiLabelMaxWeightText.Text = Resource.txt_MaxWeight;
            uiLabelWeighingDateText.Text = Resource.txt_WeighingDate;
            uiLabelFirstDateText.Text = Resource.txt_FirstWeighingDate;
            uiLabelFirstTimeText.Text = Resource.txt_FirstWeighingTime;
            uiLabelFirstWeightText.Text = Resource.txt_WeighingOperationIn;
        }
        #endregion



        #region Overrode interface
        /// <summary>
        /// Gets or sets a datasource object that this control should present.
        /// </summary>
        /// <value>The data source object that this control should present.</value>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }

            set
            {
                base.DataContext = value;

                // The cast is direct, so assigning anything other than a QUALETRO or null throws; null
                // passes through and leaves every label unchanged.
                setData(this, (QUALETRO)value);
            }
        }

        #endregion



        #region Private mechanism
        /// <summary>
        /// User defined delegate.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="item">Item.</param>
        private delegate void setDataDelegate(object sender, QUALETRO item);

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="item">Item.</param>
        private void setData(object sender, QUALETRO item)
        {
            // When called from another thread, the call is replayed through Invoke on the
            // control's thread and this call returns. Every label write below then happens on the
            // UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            if (item != null)
            {
                // A record with no weighing date, max weight or linked weighing clears those
                // labels, so a reused card never shows a previous record's values.
                if (item.WeighingDate != null)
                {
                    // The "d" format gives the current culture's short date pattern.
                    uiLabelWeighingDate.Text = item.WeighingDate.Value.ToString("d");
                }
                else uiLabelWeighingDate.Text = string.Empty;
                // Leading blanks are trimmed so a padded weight string lines up with the other
                // values.
                if (!string.IsNullOrEmpty(item.MaxWeight))
                {
                    uiLabelMaxWeight.Text = item.MaxWeight.TrimStart();
                }
                else uiLabelMaxWeight.Text = string.Empty;
                // All three lookup labels are cleared in one step before the queries run. If a
                // record has no linked weighing, they stay blank.
                uiLabelFirstDate.Text = uiLabelFirstTime.Text = uiLabelFirstWeight.Text = string.Empty;
                
                //Find the weighing linked to the recall code to populate first date, first time and first weight
                try
                {
                    // One command object is created here and passed to both Select calls. The
                    // using block disposes it after the second lookup.
                    using (var conn = QUALETRODbManager.QUALETRODbMgr.ConnectionManager.CreateCommand())
                    {
                        // The code goes through toSqlLiteral before it is placed in the filter.
                        // Code 123 gives "WHERE RecallCode=123", and code A'1 gives "WHERE
                        // RecallCode='A''1'".
                        QUALETROWeighing qualetroWeighingMaxWeight = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Select(string.Format("WHERE RecallCode={0}", toSqlLiteral(Convert.ToString(item.Code))), conn);
                        if (qualetroWeighingMaxWeight != null)
                        {
                            // The Id of the matched QUALETROWeighing row is used directly as the
                            // Weighing key. If either row is missing, the labels stay blank.
                            DoubleWeighingCatalogue.Weighing.Weighing weighingMaxWeight = WeighingDbManager.WeighingDbMgr.Repository.Select(string.Format("WHERE Id={0}", qualetroWeighingMaxWeight.Id), conn);
                            if (weighingMaxWeight != null)
                            {
                                uiLabelFirstDate.Text = weighingMaxWeight.FirstDate;
                                uiLabelFirstTime.Text = weighingMaxWeight.FirstTime;
                                // The first weight is trimmed at both ends, while the maximum
                                // weight above loses only leading blanks. First date and first
                                // time are shown exactly as stored.
                                uiLabelFirstWeight.Text = weighingMaxWeight.FirstWeight.Trim();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the lookups is logged and swallowed, so the card still shows
                    // the record's own fields and leaves the first-weighing labels empty.
                    Log.LogFile.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Returns a code as a SQL literal: plain digits as they are, any other text as a quoted string.
        /// </summary>
        /// <param name="value">Code.</param>
        private static string toSqlLiteral(string value)
        {
            // A null or empty value starts as not-digits, so it gets quoted. Null becomes ''
            // rather than an unquoted empty literal.
            bool digitsOnly = !string.IsNullOrEmpty(value);
            if (digitsOnly)
            {
                foreach (char c in value)
                {
                    // Only ASCII 0 to 9 count as digits. "0042" is returned unquoted with its
                    // zeros kept, while "-5" or "4.2" is quoted.
                    if (c < '0' || c > '9')
                    {
                        digitsOnly = false;
                        break;
                    }
                }
            }
            if (digitsOnly)
            {
                return value;
            }
            // Each single quote is doubled inside the quotes. O'Neil becomes 'O''Neil'.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
        #endregion

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            // The grid covers the whole card, so mouse-up is forwarded to the panel's own
            // OnMouseUp. Otherwise the panel would not see releases made over the grid.
            this.OnMouseUp(e);
        }

        private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
        {
            // A press anywhere on the grid only plays the beep. The release is handled separately
            // by the mouse-up handler.
            Beeper.Instance.Play();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:Renvaren.UIElements.UIElement"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The labels and grid are children and
            // are left to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelMaxWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDateText = new AdvUIControls.AdvUILabel();
            this.uiLabelMaxWeight = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDate = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstDateText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstDate = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstTimeText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstTime = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstWeight = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelMaxWeightText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeighingDateText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelMaxWeight, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeighingDate, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelFirstDateText, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelFirstDate, 1, 2);
            this.uiGridPanel.Children.Add(this.uiLabelFirstTimeText, 0, 3);
            this.uiGridPanel.Children.Add(this.uiLabelFirstTime, 1, 3);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeightText, 0, 4);
            this.uiGridPanel.Children.Add(this.uiLabelFirstWeight, 1, 4);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 529, 339);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.MouseDown += new UIMouseEventHandler(uiGridPanel_MouseDown);
            this.uiGridPanel.MouseUp += new UIMouseEventHandler(uiGridPanel_MouseUp);
            // 
            // uiLabelMaxWeightText
            // 
            this.uiLabelMaxWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 67);
            this.uiLabelMaxWeightText.Name = "uiLabelMaxWeightText";
            this.uiLabelMaxWeightText.TabIndex = 1;
            this.uiLabelMaxWeightText.Text = "Max weight";
            // 
            // uiLabelWeighingDateText
            // 
            this.uiLabelWeighingDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 67);
            this.uiLabelWeighingDateText.Name = "uiLabelWeighingDateText";
            this.uiLabelWeighingDateText.TabIndex = 1;
            this.uiLabelWeighingDateText.Text = "Weighing date";
            // 
            // uiLabelMaxWeight
            // 
            this.uiLabelMaxWeight.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelMaxWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 67);
            this.uiLabelMaxWeight.Name = "uiLabelMaxWeight";
            this.uiLabelMaxWeight.TabIndex = 1;
            // 
            // uiLabelWeighingDate
            // 
            this.uiLabelWeighingDate.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelWeighingDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 67);
            this.uiLabelWeighingDate.Name = "uiLabelWeighingDate";
            this.uiLabelWeighingDate.TabIndex = 1;
            // 
            // uiLabelFirstDateText
            // 
            this.uiLabelFirstDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 67);
            this.uiLabelFirstDateText.Name = "uiLabelFirstDateText";
            this.uiLabelFirstDateText.TabIndex = 1;
            this.uiLabelFirstDateText.Text = "First date";
            // 
            // uiLabelFirstDate
            // 
            this.uiLabelFirstDate.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 67);
            this.uiLabelFirstDate.Name = "uiLabelFirstDate";
            this.uiLabelFirstDate.TabIndex = 1;
            // 
            // uiLabelFirstTimeText
            // 
            this.uiLabelFirstTimeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 67);
            this.uiLabelFirstTimeText.Name = "uiLabelFirstTimeText";
            this.uiLabelFirstTimeText.TabIndex = 1;
            this.uiLabelFirstTimeText.Text = "First time";
            // 
            // uiLabelFirstTime
            // 
            this.uiLabelFirstTime.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 67);
            this.uiLabelFirstTime.Name = "uiLabelFirstTime";
            this.uiLabelFirstTime.TabIndex = 1;
            // 
            // uiLabelFirstWeightText
            // 
            this.uiLabelFirstWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 67);
            this.uiLabelFirstWeightText.Name = "uiLabelFirstWeightText";
            this.uiLabelFirstWeightText.TabIndex = 1;
            this.uiLabelFirstWeightText.Text = "First weight";
            // 
            // uiLabelFirstWeight
            // 
            this.uiLabelFirstWeight.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFirstWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 67);
            this.uiLabelFirstWeight.Name = "uiLabelFirstWeight";
            this.uiLabelFirstWeight.TabIndex = 1;
            // 
            // QUALETROListZoomInTemplate2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(535, 345);
            this.ResumeLayout();

        }
        #endregion
    }
}
