/*
 * Shows one scale's statistics for the year typed in the year box: how many days have data, the
 * total number of loads, and how many days reach a count threshold. loadData fills the shared
 * pDataTable and pLoads. The constructor runs it once, and pressing Enter in the year box runs it
 * again. Pressing Enter in the threshold box only recounts rows on the table already loaded. Reset
 * deletes the selected year's data and then reloads, while the details and events buttons open
 * modal dialogs for the same scale.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;
using DorteTor.Path;
using Renvaren.UIElements;

namespace CbWeightViewer.ScaleEventList
{
    internal class ScaleStatisticForm : Form
    {
        #region Private Members

        /// <summary>
        /// The reset handler asks for a password only when this file exists.
        /// </summary>
        private static readonly string CFG_FILE = System.IO.Path.Combine(
            EnvironmentInfo.Instance.HiddenSystemFolder, "cfgpwd.txt");
        /// <summary>
        /// Stays null until a load returns a table; it is passed as is to the details dialog.
        /// </summary>
        private DataTable pDataTable = null;
        private string pScale = null;
        /// <summary>
        /// Filled through the ref argument of StatisticManager.LoadDataSource.
        /// </summary>
        private int pLoads = 0;

        #endregion

        #region Controls

        private IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl;
        private AdvUICaption uiLabelCaption;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel pLabelTotalLoad;
        private AdvUILabel pTxtLoads;
        private UITextBoxButton uiTextBoxButton3;
        private UITextBoxButton uiTextBoxButton1;
        private UIGridPanel uiGridPanel4;
        private AdvUIButton pBtnEvents;
        private UIGridPanel uiGridPanel3;
        private AdvUILabel pLabelDaysOverTH;
        private AdvUITextBox pTxtTH;
        private AdvUIButton pBtnLoadDetails;
        private UIGridPanel uiGridPanel5;
        private AdvUILabel pLabelTotalDays;
        private AdvUILabel pTxtDays;
        private AdvUILabel uiLabel1;
        private AdvUILabel pTxtOverTH;
        private UIGridPanel uiGridPanel6;
        private AdvUILabel pLabelYear;
        private AdvUITextBox pTextYear;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUIButton pBtnReset;
        private AdvUIButton uiButtonClose;

        #endregion

        #region Constructor

        public ScaleStatisticForm(string scale)
        {
            InitializeComponent();
            this.pScale = scale;
            // Appends the scale to the caption text taken from resources.
            uiLabelCaption.Text += scale;
            AdvKeyboard keyboard = new AdvKeyboard(this);

            pTxtTH.SetVirtualKeyboard(keyboard);
            pTextYear.SetVirtualKeyboard(keyboard);
            pTextYear.Text = DateTime.Today.Year.ToString();
            // Checked once, at construction, so a later change to the manager's state does not
            // affect this button.
            pBtnEvents.Enabled = ScaleDiagnosticManager.Enabled;
            // Must come after the year text is set, because loadData reads it.
            loadData();
        }

        #endregion

        #region Methods

        private void loadData()
        {
            pDataTable = StatisticManager.LoadDataSource(pScale, pTextYear.Text, ref pLoads);

            // On a null table the labels keep the values they already show.
            if (pDataTable != null)
            {
                pTxtDays.Text = pDataTable.Rows.Count.ToString();
                pTxtLoads.Text = pLoads.ToString();

                // The threshold text is joined into a DataTable filter expression, so "200" gives
                // "Count >= 200" and counts days whose Count column is at least 200.
                DataRow[] rows = pDataTable.Select("Count >= " + pTxtTH.Text);
                pTxtOverTH.Text = rows == null ? "0" : rows.Length.ToString();
            }
        }

        #endregion

        #region Event Handlers

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }


        private void pBtnLoadDetails_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                StatisticDetailsForm form = new StatisticDetailsForm(pScale, pDataTable);

                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }

        private void pTxtTH_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key 13 is Enter; this recounts against the current table and does not reload.
                if (e.KeyValue == 13 && pDataTable != null)
                {
                    DataRow[] rows = pDataTable.Select("Count >= " + pTxtTH.Text);
                    pTxtOverTH.Text = rows == null ? "0" : rows.Length.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }

        private void pTextYear_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter reloads for the typed year, replacing pDataTable, pLoads and all three
                // result labels.
                if (e.KeyValue == 13)
                {
                    loadData();
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }
        private void pBtnReset_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                GraphicCommand.Login accessLevel = GraphicCommand.Login.Yearly;

                // Without the file, the delete goes ahead with no prompt. When the password form
                // returns false, nothing is deleted.
                if (File.Exists(CFG_FILE) && !GraphicCommand.ShowYearPwdForm(ref accessLevel, GraphicCommand.ModeForm.All))
                {
                    return;
                }

                StatisticManager.Delete(pScale, pTextYear.Text);
                // Reloads so the labels show the data left after the delete.
                loadData();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }

        private void pBtnEvents_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ScaleEventsForm form = new ScaleEventsForm(pScale);

                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }

        #endregion

        #region InitializeComponents

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container before the base form cleans up.
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ScaleStatisticForm));
            uiElementPanelControl = new AdvUIElementPanelControl();
            uiLabelCaption = new DorteTor.AdvUIControls.AdvUICaption();
            uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            pLabelTotalLoad = new DorteTor.AdvUIControls.AdvUILabel();
            pTxtLoads = new DorteTor.AdvUIControls.AdvUILabel();
            uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            pLabelDaysOverTH = new DorteTor.AdvUIControls.AdvUILabel();
            pTxtTH = new DorteTor.AdvUIControls.AdvUITextBox();
            uiLabel1 = new DorteTor.AdvUIControls.AdvUILabel();
            pTxtOverTH = new DorteTor.AdvUIControls.AdvUILabel();
            uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            pBtnEvents = new DorteTor.AdvUIControls.AdvUIButton();
            pBtnLoadDetails = new DorteTor.AdvUIControls.AdvUIButton();
            pBtnReset = new DorteTor.AdvUIControls.AdvUIButton();
            uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            pLabelTotalDays = new DorteTor.AdvUIControls.AdvUILabel();
            pTxtDays = new DorteTor.AdvUIControls.AdvUILabel();
            uiGridPanel6 = new Renvaren.UIElements.UIGridPanel();
            pLabelYear = new DorteTor.AdvUIControls.AdvUILabel();
            pTextYear = new DorteTor.AdvUIControls.AdvUITextBox();
            uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            uiButtonClose = new DorteTor.AdvUIControls.AdvUIButton();
            uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            uiElementPanelControl.SuspendElementLayout();
            SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            uiElementPanelControl.Children.Add(uiLabelCaption);
            uiElementPanelControl.Children.Add(uiGridPanel1);
            resources.ApplyResources(uiElementPanelControl, "uiElementPanelControl");
            uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiLabelCaption
            // 
            uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            uiLabelCaption.Name = "uiLabelCaption";
            resources.ApplyResources(uiLabelCaption, "uiLabelCaption");
            // 
            // uiGridPanel1
            // 
            uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            uiGridPanel1.Children.Add(uiGridPanel2, 0, 1);
            uiGridPanel1.Children.Add(uiGridPanel3, 0, 3);
            uiGridPanel1.Children.Add(uiGridPanel4, 0, 4);
            uiGridPanel1.Children.Add(uiGridPanel5, 0, 2);
            uiGridPanel1.Children.Add(uiGridPanel6, 0, 0);
            uiGridPanel1.Children.Add(uiButtonClose, 0, 5);
            uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 40, 0, 0, 640, 440);
            uiGridPanel1.Name = "uiGridPanel1";
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            uiGridPanel1.TabIndex = 2;
            // 
            // uiGridPanel2
            // 
            uiGridPanel2.Children.Add(pLabelTotalLoad, 0, 0);
            uiGridPanel2.Children.Add(pTxtLoads, 1, 0);
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(180D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 66);
            uiGridPanel2.Name = "uiGridPanel2";
            uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // pLabelTotalLoad
            // 
            pLabelTotalLoad.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 480, 66);
            pLabelTotalLoad.Name = "pLabelTotalLoad";
            resources.ApplyResources(pLabelTotalLoad, "pLabelTotalLoad");
            pLabelTotalLoad.TextAlignment = Renvaren.Drawing.Alignment.Right;
            pLabelTotalLoad.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            // 
            // pTxtLoads
            // 
            pTxtLoads.BorderThickness = 2;
            pTxtLoads.Enabled = false;
            resources.ApplyResources(pTxtLoads, "pTxtLoads");
            pTxtLoads.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 150, 66);
            pTxtLoads.Name = "pTxtLoads";
            pTxtLoads.TabIndex = 5;
            pTxtLoads.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiGridPanel3
            // 
            uiGridPanel3.Children.Add(pLabelDaysOverTH, 0, 0);
            uiGridPanel3.Children.Add(pTxtTH, 1, 0);
            uiGridPanel3.Children.Add(uiLabel1, 2, 0);
            uiGridPanel3.Children.Add(pTxtOverTH, 3, 0);
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(149D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 66);
            uiGridPanel3.Name = "uiGridPanel3";
            uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.TabIndex = 1;
            // 
            // pLabelDaysOverTH
            // 
            pLabelDaysOverTH.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 280, 66);
            pLabelDaysOverTH.Name = "pLabelDaysOverTH";
            resources.ApplyResources(pLabelDaysOverTH, "pLabelDaysOverTH");
            pLabelDaysOverTH.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // pTxtTH
            // 
            pTxtTH.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            pTxtTH.DefaultText = "200";
            pTxtTH.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 5, 5, 5, 110, 56);
            pTxtTH.MaxLength = 5;
            pTxtTH.MinValue = 0;
            pTxtTH.Name = "pTxtTH";
            pTxtTH.TabIndex = 5;
            resources.ApplyResources(pTxtTH, "pTxtTH");
            pTxtTH.TextAlignment = Renvaren.Drawing.Alignment.Left;
            pTxtTH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pTxtTH_KeyUp);
            // 
            // uiLabel1
            // 
            uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 80, 66);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.TabIndex = 6;
            resources.ApplyResources(uiLabel1, "uiLabel1");
            // 
            // pTxtOverTH
            // 
            pTxtOverTH.BorderThickness = 2;
            pTxtOverTH.Enabled = false;
            resources.ApplyResources(pTxtOverTH, "pTxtOverTH");
            pTxtOverTH.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 149, 66);
            pTxtOverTH.Name = "pTxtOverTH";
            pTxtOverTH.TabIndex = 5;
            pTxtOverTH.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiGridPanel4
            // 
            uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            uiGridPanel4.Children.Add(pBtnEvents, 1, 0);
            uiGridPanel4.Children.Add(pBtnLoadDetails, 2, 0);
            uiGridPanel4.Children.Add(pBtnReset, 0, 0);
            uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 66);
            uiGridPanel4.Name = "uiGridPanel4";
            uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.TabIndex = 2;
            // 
            // pBtnEvents
            // 
            pBtnEvents.Accent = true;
            pBtnEvents.BorderColor = System.Drawing.Color.FromArgb(23, 202, 158);
            pBtnEvents.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 56);
            pBtnEvents.Name = "pBtnEvents";
            pBtnEvents.TabIndex = 3;
            resources.ApplyResources(pBtnEvents, "pBtnEvents");
            pBtnEvents.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnEvents_Click);
            // 
            // pBtnLoadDetails
            // 
            pBtnLoadDetails.Accent = true;
            pBtnLoadDetails.BorderColor = System.Drawing.Color.FromArgb(23, 202, 158);
            pBtnLoadDetails.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 56);
            pBtnLoadDetails.Name = "pBtnLoadDetails";
            pBtnLoadDetails.TabIndex = 3;
            resources.ApplyResources(pBtnLoadDetails, "pBtnLoadDetails");
            pBtnLoadDetails.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnLoadDetails_Click);
            // 
            // pBtnReset
            // 
            pBtnReset.Accent = true;
            pBtnReset.BorderColor = System.Drawing.Color.FromArgb(23, 202, 158);
            pBtnReset.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 56);
            pBtnReset.Name = "pBtnReset";
            pBtnReset.TabIndex = 3;
            resources.ApplyResources(pBtnReset, "pBtnReset");
            pBtnReset.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnReset_Click);
            // 
            // uiGridPanel5
            // 
            uiGridPanel5.Children.Add(pLabelTotalDays, 0, 0);
            uiGridPanel5.Children.Add(pTxtDays, 1, 0);
            uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(180D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 66);
            uiGridPanel5.Name = "uiGridPanel5";
            uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel5.TabIndex = 3;
            // 
            // pLabelTotalDays
            // 
            pLabelTotalDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 480, 66);
            pLabelTotalDays.Name = "pLabelTotalDays";
            pLabelTotalDays.TabIndex = 6;
            resources.ApplyResources(pLabelTotalDays, "pLabelTotalDays");
            pLabelTotalDays.TextAlignment = Renvaren.Drawing.Alignment.Right;
            pLabelTotalDays.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            // 
            // pTxtDays
            // 
            pTxtDays.BorderThickness = 2;
            pTxtDays.Enabled = false;
            resources.ApplyResources(pTxtDays, "pTxtDays");
            pTxtDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 150, 66);
            pTxtDays.Name = "pTxtDays";
            pTxtDays.TabIndex = 5;
            pTxtDays.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiGridPanel6
            // 
            uiGridPanel6.Children.Add(pLabelYear, 0, 0);
            uiGridPanel6.Children.Add(pTextYear, 1, 0);
            uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(180D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            uiGridPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 66);
            uiGridPanel6.Name = "uiGridPanel6";
            uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel6.TabIndex = 4;
            // 
            // pLabelYear
            // 
            pLabelYear.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 480, 66);
            pLabelYear.Name = "pLabelYear";
            resources.ApplyResources(pLabelYear, "pLabelYear");
            pLabelYear.TextAlignment = Renvaren.Drawing.Alignment.Right;
            pLabelYear.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            // 
            // pTextYear
            // 
            pTextYear.Buttons.Add(uiTextBoxButton4);
            pTextYear.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            pTextYear.DefaultText = "200";
            resources.ApplyResources(pTextYear, "pTextYear");
            pTextYear.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 5, 5, 5, 140, 56);
            pTextYear.MaxLength = 4;
            pTextYear.MaxValue = 2030;
            pTextYear.MinValue = 2015;
            pTextYear.Name = "pTextYear";
            pTextYear.TabIndex = 5;
            pTextYear.TextAlignment = Renvaren.Drawing.Alignment.Left;
            pTextYear.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pTextYear_KeyUp);
            // 
            // uiTextBoxButton4
            // 
            uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.CloseKeyboard;
            uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton4.BorderThickness = 0;
            uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            uiTextBoxButton4.Name = "uiTextBoxButton4";
            uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // uiButtonClose
            // 
            uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            uiButtonClose.Flat = true;
            uiButtonClose.ForeColor = System.Drawing.Color.FromArgb(26, 35, 126);
            uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 50);
            uiButtonClose.MaterialBackColor = System.Drawing.Color.Transparent;
            uiButtonClose.Name = "uiButtonClose";
            uiButtonClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            uiButtonClose.TabIndex = 1;
            resources.ApplyResources(uiButtonClose, "uiButtonClose");
            uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiTextBoxButton3
            // 
            uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.CloseKeyboard;
            uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton3.BorderThickness = 0;
            uiTextBoxButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            uiTextBoxButton3.Name = "uiTextBoxButton3";
            uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // uiTextBoxButton1
            // 
            uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.CloseKeyboard;
            uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton1.BorderThickness = 0;
            uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            uiTextBoxButton1.Name = "uiTextBoxButton1";
            uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focused;
            // 
            // ScaleStatisticForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(uiElementPanelControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ScaleStatisticForm";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            uiElementPanelControl.ResumeElementLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
