using System;
using Renvaren.UIElements;
using CbWeightViewer.ScaleDevice;
using DorteTor.AdvUIControls;
using CbWeightViewer.Resources;

namespace CbWeightViewer.Graphic
{
    partial class DiagnosticForm
    {

        /// <summary>
        /// Init the Components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticForm));
            this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
            this.pGridInfo = new Renvaren.UIElements.UIGridPanel();
            this.pLblCounts = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblHR = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblShowCount = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblShowHR = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnInfo = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCells = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnError = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnScale = new DorteTor.AdvUIControls.AdvUIButton();
            this.pTimerWeight = new System.Windows.Forms.Timer();
            this.scaleErroListPanel1 = new CbWeightViewer.Graphic.Panel.ScaleErroListPanel();
            this.cellDiagnosticPanel1 = new CbWeightViewer.Graphic.Panel.CellDiagnosticPanel();
            this.pWeightViewer = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.scaleErroListPanel1.SuspendLayout();
            this.cellDiagnosticPanel1.SuspendLayout();
            this.pWeightViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPagePanel1
            // 
            this.uiPagePanel1.Children.Add(this.pGridInfo);
            this.uiPagePanel1.Children.Add(this.cellDiagnosticPanel1);
            this.uiPagePanel1.Children.Add(this.scaleErroListPanel1);
            this.uiPagePanel1.EnableScroll = false;
            this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 320);
            this.uiPagePanel1.Name = "uiPagePanel1";
            this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel1.TabIndex = 2;
            // 
            // pGridInfo
            // 
            this.pGridInfo.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridInfo.Children.Add(this.pLblCounts, 0, 0);
            this.pGridInfo.Children.Add(this.pLblHR, 0, 1);
            this.pGridInfo.Children.Add(this.pLblShowCount, 1, 0);
            this.pGridInfo.Children.Add(this.pLblShowHR, 1, 1);
            this.pGridInfo.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridInfo.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 320);
            this.pGridInfo.Name = "pGridInfo";
            this.pGridInfo.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridInfo.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridInfo.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            // 
            // pLblCounts
            // 
            resources.ApplyResources(this.pLblCounts, "pLblCounts");
            this.pLblCounts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 230, 150);
            this.pLblCounts.Name = "pLblCounts";
            this.pLblCounts.TabIndex = 4;
            this.pLblCounts.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblCounts.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblHR
            // 
            resources.ApplyResources(this.pLblHR, "pLblHR");
            this.pLblHR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 230, 150);
            this.pLblHR.Name = "pLblHR";
            this.pLblHR.TabIndex = 8;
            this.pLblHR.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.pLblHR.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
            // 
            // pLblShowCount
            // 
            this.pLblShowCount.BorderThickness = 1;
            resources.ApplyResources(this.pLblShowCount, "pLblShowCount");
            this.pLblShowCount.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 390, 150);
            this.pLblShowCount.Name = "pLblShowCount";
            this.pLblShowCount.TabIndex = 4;
            this.pLblShowCount.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblShowHR
            // 
            this.pLblShowHR.BorderThickness = 1;
            resources.ApplyResources(this.pLblShowHR, "pLblShowHR");
            this.pLblShowHR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 390, 150);
            this.pLblShowHR.Name = "pLblShowHR";
            this.pLblShowHR.TabIndex = 4;
            this.pLblShowHR.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiPagePanel1, 0, 2);
            this.uiGridPanel1.Children.Add(this.pWeightViewer, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 50, 640, 430);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.AbsoluteMinimum, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.AbsoluteMinimum, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pBtnInfo);
            this.pGrid.Children.Add(this.pBtnCells);
            this.pGrid.Children.Add(this.pBtnError);
            this.pGrid.Children.Add(this.pBtnScale);
            this.pGrid.Columns = 5;
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 50);
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            // 
            // pBtnClose
            // 
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 122, 44);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.TextImageSpacing = 3;
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pBtnInfo
            // 
            this.pBtnInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 122, 44);
            this.pBtnInfo.Name = "pBtnInfo";
            this.pBtnInfo.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnInfo.SmartImage")));
            this.pBtnInfo.TabIndex = 1;
            resources.ApplyResources(this.pBtnInfo, "pBtnInfo");
            this.pBtnInfo.TextImageSpacing = 3;
            this.pBtnInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnInfo_Click);
            // 
            // pBtnCells
            // 
            this.pBtnCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 124, 44);
            this.pBtnCells.Name = "pBtnCells";
            this.pBtnCells.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCells.SmartImage")));
            this.pBtnCells.TabIndex = 2;
            resources.ApplyResources(this.pBtnCells, "pBtnCells");
            this.pBtnCells.TextImageSpacing = 3;
            this.pBtnCells.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCells_Click);
            // 
            // pBtnError
            // 
            this.pBtnError.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 124, 44);
            this.pBtnError.Name = "pBtnError";
            this.pBtnError.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnError.SmartImage")));
            this.pBtnError.TabIndex = 3;
            resources.ApplyResources(this.pBtnError, "pBtnError");
            this.pBtnError.TextImageSpacing = 3;
            this.pBtnError.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnError_Click);
            // 
            // pBtnScale
            // 
            this.pBtnScale.ImageAlignment = Renvaren.Drawing.Alignment.Left;
            this.pBtnScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 122, 44);
            this.pBtnScale.Name = "pBtnScale";
            this.pBtnScale.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnScale.SmartImage")));
            this.pBtnScale.TabIndex = 4;
            resources.ApplyResources(this.pBtnScale, "pBtnScale");
            this.pBtnScale.TextImageSpacing = 3;
            this.pBtnScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnScale_Click);
            // 
            // pTimerWeight
            // 
            this.pTimerWeight.Interval = 500;
            this.pTimerWeight.Tick += new System.EventHandler(this.pTimer_Tick);
            // 
            // scaleErroListPanel1
            // 
            this.scaleErroListPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 320);
            this.scaleErroListPanel1.Name = "scaleErroListPanel1";
            this.scaleErroListPanel1.TabIndex = 2;
            // 
            // cellDiagnosticPanel1
            // 
            this.cellDiagnosticPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 320);
            this.cellDiagnosticPanel1.Name = "cellDiagnosticPanel1";
            this.cellDiagnosticPanel1.TabIndex = 1;
            // 
            // pWeightViewer
            // 
            this.pWeightViewer.AutoColors = false;
            this.pWeightViewer.CenterZeroLabelLocation = new System.Drawing.Point(0, 27);
            this.pWeightViewer.CenterZeroLabelSize = new System.Drawing.Size(26, 26);
            this.pWeightViewer.DisplayTara = true;
            this.pWeightViewer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 64);
            this.pWeightViewer.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.MinWeightLabelLocation = new System.Drawing.Point(27, 27);
            this.pWeightViewer.MinWeightLabelSize = new System.Drawing.Size(26, 26);
            this.pWeightViewer.Name = "pWeightViewer";
            this.pWeightViewer.NetWeightLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.NetWeightLabelLocation = new System.Drawing.Point(170, 0);
            this.pWeightViewer.NetWeightLabelSize = new System.Drawing.Size(360, 60);
            this.pWeightViewer.NetWeightUnitLabelLocation = new System.Drawing.Point(520, 8);
            this.pWeightViewer.NetWeightUnitLabelSize = new System.Drawing.Size(50, 60);
            this.pWeightViewer.ScaleInstanceName = null;
            this.pWeightViewer.ScaleLabelLocation = new System.Drawing.Point(595, 0);
            this.pWeightViewer.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.pWeightViewer.StandstillLabelLocation = new System.Drawing.Point(54, 0);
            this.pWeightViewer.StandstillLabelSize = new System.Drawing.Size(26, 26);
            this.pWeightViewer.TabIndex = 4;
            this.pWeightViewer.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.Tare1WeightLabelLocation = new System.Drawing.Point(60, 18);
            this.pWeightViewer.Tare1WeightLabelSize = new System.Drawing.Size(160, 18);
            this.pWeightViewer.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.Tare2WeightLabelLocation = new System.Drawing.Point(60, 36);
            this.pWeightViewer.Tare2WeightLabelSize = new System.Drawing.Size(160, 18);
            this.pWeightViewer.TareTypeLabelLocation = new System.Drawing.Point(54, 27);
            this.pWeightViewer.TareTypeLabelSize = new System.Drawing.Size(26, 26);
            this.pWeightViewer.TareWeightLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.TareWeightLabelLocation = new System.Drawing.Point(60, 0);
            this.pWeightViewer.TareWeightLabelSize = new System.Drawing.Size(160, 18);
            this.pWeightViewer.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.WeightTypeLabelLocation = new System.Drawing.Point(0, 0);
            this.pWeightViewer.WeightTypeLabelSize = new System.Drawing.Size(26, 26);
            this.pWeightViewer.WRangeLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.pWeightViewer.WRangeLabelLocation = new System.Drawing.Point(27, 0);
            this.pWeightViewer.WRangeLabelSize = new System.Drawing.Size(26, 26);
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Erase;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Inactive;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnlyFocused;
            // 
            // DiagnosticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DiagnosticForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.DiagnosticForm_Deactivate);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DiagnosticForm_Closing);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.scaleErroListPanel1.ResumeLayout();
            this.cellDiagnosticPanel1.ResumeLayout();
            this.pWeightViewer.ResumeLayout();
            this.ResumeLayout(false);

        }

        #region Contrusted Data

        private System.ComponentModel.IContainer components = null;

        #region Panel
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIPagePanel uiPagePanel1;
        private UIGridPanel pGridInfo;
        private UIUniformGrid pGrid;
        #endregion

        #region Caption
        private AdvUICaption pLblTitle;     // Title
        #endregion

        #region Label
        private AdvUILabel pLblCounts;      // Lable for report imformation of "Counts".
        private AdvUILabel pLblHR;          // Lable for report imformation of "HIRes Gross".
        private AdvUILabel pLblShowCount;   // Lable for showing imformation of "Counts".
        private AdvUILabel pLblShowHR;      // Lable for showing imformation of "HIRes Gross".
        #endregion

        #region Button
        private AdvUIButton pBtnClose;      // Button for close DiagnosticForm.
        private AdvUIButton pBtnInfo;       // Button for view "Info" Page.
        private AdvUIButton pBtnCells;      // Button for view "Cells" Page.
        private AdvUIButton pBtnError;      // Button for view "Error List" Page.
        private AdvUIButton pBtnScale;      // Button for view Scales.
        private UITextBoxButton uiTextBoxButton1;
        #endregion

        #region Timer
        private System.Windows.Forms.Timer pTimerWeight;    // Timer for update weight.
        #endregion

        #region MyPrivateDataPanel
        private CbWeightViewer.Graphic.Panel.CellDiagnosticPanel cellDiagnosticPanel1;      // DiagnosticPanel
        private CbWeightViewer.Graphic.Panel.ScaleErroListPanel scaleErroListPanel1;        // ScaleErroListPanel
        private CbWeightViewer.GraphicControls.UIWeightViewer pWeightViewer;                // WeighctViewe
        #endregion

        #endregion
    }
}
