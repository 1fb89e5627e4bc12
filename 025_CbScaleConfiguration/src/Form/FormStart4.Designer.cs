using System.Drawing;
using Renvaren.UIElements;
using System.ComponentModel;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using CbWeightViewer.GraphicControls;

namespace CbScaleConfiguration.Form
{
    /// <summary>
    /// FormStart4(Designer).
    /// </summary>
    partial class FormStart4
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl;
        private UIGridPanel uiGridPanel;
        private UIGridPanel uiGridPanel1;

        private UIWeightViewer uiWeightViewer1;
        private AdvUIButton pBtnZero1;
        private AdvUIButton pBtnChangeUM1;
        private AdvUIButton pBtnDiagnostic1;
        private UIGridPanel uiGridPanelCmd;
        private AdvUIButton pBtnSetup;
        private AdvUIButton pBtnCOM;
        private AdvUIButton pBtnExit;
        private UIGridPanel uiGridPanel2;
        
        private UIWeightViewer uiWeightViewer2;
        private AdvUIButton pBtnZero2;
        private AdvUIButton pBtnChangeUM2;
        private AdvUIButton pBtnDiagnostic2;
        private UIGridPanel uiGridPanel3;
        
        private UIWeightViewer uiWeightViewer3;
        private AdvUIButton pBtnZero3;
        private AdvUIButton pBtnChangeUM3;
        private AdvUIButton pBtnDiagnostic3;
        private UIGridPanel uiGridPanel4;
        
        private UIWeightViewer uiWeightViewer4;
        private AdvUIButton pBtnZero4;
        private AdvUIButton pBtnChangeUM4;
        private AdvUIButton pBtnDiagnostic4;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart4));
            this.uiElementPanelControl = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.pBtnZero1 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnChangeUM1 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnDiagnostic1 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanelCmd = new Renvaren.UIElements.UIGridPanel();
            this.pBtnSetup = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCOM = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnExit = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.pBtnZero2 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnChangeUM2 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnDiagnostic2 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.pBtnZero3 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnChangeUM3 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnDiagnostic3 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer4 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.pBtnZero4 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnChangeUM4 = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnDiagnostic4 = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.uiWeightViewer3.SuspendLayout();
            this.uiWeightViewer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel);
            resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiGridPanel.Children.Add(this.uiGridPanelCmd, 0, 4);
            this.uiGridPanel.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiGridPanel.Children.Add(this.uiGridPanel4, 0, 3);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(65, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel.TabIndex = 7;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer1, 0, 0, 1, 3);
            this.uiGridPanel1.Children.Add(this.pBtnZero1, 1, 0);
            this.uiGridPanel1.Children.Add(this.pBtnChangeUM1, 1, 1);
            this.uiGridPanel1.Children.Add(this.pBtnDiagnostic1, 1, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 103);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(42, 32);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.DisplayTara = true;
            resources.ApplyResources(this.uiWeightViewer1, "uiWeightViewer1");
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 484, 96);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(84, 32);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 30F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(140, 13);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(200, 60);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(335, 20);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(50, 50);
            this.uiWeightViewer1.RefreshTime = 200;
            this.uiWeightViewer1.ScaleLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(430, 0);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(120, 65);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(260, 65);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(180, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(150, 20);
            this.uiWeightViewer1.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(40, 33);
            // 
            // pBtnZero1
            // 
            resources.ApplyResources(this.pBtnZero1, "pBtnZero1");
            this.pBtnZero1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnZero1.Name = "pBtnZero1";
            this.pBtnZero1.TabIndex = 1;
            this.pBtnZero1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnZero_Click);
            // 
            // pBtnChangeUM1
            // 
            resources.ApplyResources(this.pBtnChangeUM1, "pBtnChangeUM1");
            this.pBtnChangeUM1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnChangeUM1.Name = "pBtnChangeUM1";
            this.pBtnChangeUM1.TabIndex = 1;
            this.pBtnChangeUM1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnChangeUM_Click);
            // 
            // pBtnDiagnostic1
            // 
            resources.ApplyResources(this.pBtnDiagnostic1, "pBtnDiagnostic1");
            this.pBtnDiagnostic1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnDiagnostic1.Name = "pBtnDiagnostic1";
            this.pBtnDiagnostic1.TabIndex = 1;
            this.pBtnDiagnostic1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDiagnostic_Click);
            // 
            // uiGridPanelCmd
            // 
            this.uiGridPanelCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelCmd.Children.Add(this.pBtnSetup, 0, 0);
            this.uiGridPanelCmd.Children.Add(this.pBtnCOM, 1, 0);
            this.uiGridPanelCmd.Children.Add(this.pBtnExit, 2, 0);
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 65);
            this.uiGridPanelCmd.Name = "uiGridPanelCmd";
            this.uiGridPanelCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCmd.TabIndex = 4;
            // 
            // pBtnSetup
            // 
            this.pBtnSetup.ForceCapsLockText = true;
            this.pBtnSetup.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 55);
            this.pBtnSetup.Name = "pBtnSetup";
            this.pBtnSetup.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnSetup.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSetup.SmartImage")));
            this.pBtnSetup.TabIndex = 1;
            resources.ApplyResources(this.pBtnSetup, "pBtnSetup");
            this.pBtnSetup.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSetup_Click);
            // 
            // pBtnCOM
            // 
            this.pBtnCOM.ForceCapsLockText = true;
            this.pBtnCOM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 55);
            this.pBtnCOM.Name = "pBtnCOM";
            this.pBtnCOM.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnCOM.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCOM.SmartImage")));
            this.pBtnCOM.TabIndex = 1;
            resources.ApplyResources(this.pBtnCOM, "pBtnCOM");
            this.pBtnCOM.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCOM_Click);
            // 
            // pBtnExit
            // 
            this.pBtnExit.ForceCapsLockText = true;
            this.pBtnExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 55);
            this.pBtnExit.Name = "pBtnExit";
            this.pBtnExit.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnExit.SmartImage")));
            this.pBtnExit.TabIndex = 1;
            resources.ApplyResources(this.pBtnExit, "pBtnExit");
            this.pBtnExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnExit_Click);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel2.Children.Add(this.uiWeightViewer2, 0, 0, 1, 3);
            this.uiGridPanel2.Children.Add(this.pBtnZero2, 1, 0);
            this.uiGridPanel2.Children.Add(this.pBtnChangeUM2, 1, 1);
            this.uiGridPanel2.Children.Add(this.pBtnDiagnostic2, 1, 2);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 103);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.TabIndex = 5;
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(42, 32);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.DisplayTara = true;
            resources.ApplyResources(this.uiWeightViewer2, "uiWeightViewer2");
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 484, 96);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(84, 32);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 30F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(140, 13);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(200, 60);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(335, 20);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(50, 50);
            this.uiWeightViewer2.RefreshTime = 200;
            this.uiWeightViewer2.ScaleLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(430, 0);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(120, 65);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(260, 65);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(180, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(150, 20);
            this.uiWeightViewer2.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(40, 33);
            // 
            // pBtnZero2
            // 
            resources.ApplyResources(this.pBtnZero2, "pBtnZero2");
            this.pBtnZero2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnZero2.Name = "pBtnZero2";
            this.pBtnZero2.TabIndex = 1;
            this.pBtnZero2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnZero_Click);
            // 
            // pBtnChangeUM2
            // 
            resources.ApplyResources(this.pBtnChangeUM2, "pBtnChangeUM2");
            this.pBtnChangeUM2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnChangeUM2.Name = "pBtnChangeUM2";
            this.pBtnChangeUM2.TabIndex = 1;
            this.pBtnChangeUM2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnChangeUM_Click);
            // 
            // pBtnDiagnostic2
            // 
            resources.ApplyResources(this.pBtnDiagnostic2, "pBtnDiagnostic2");
            this.pBtnDiagnostic2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnDiagnostic2.Name = "pBtnDiagnostic2";
            this.pBtnDiagnostic2.TabIndex = 1;
            this.pBtnDiagnostic2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDiagnostic_Click);
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel3.Children.Add(this.uiWeightViewer3, 0, 0, 1, 3);
            this.uiGridPanel3.Children.Add(this.pBtnZero3, 1, 0);
            this.uiGridPanel3.Children.Add(this.pBtnChangeUM3, 1, 1);
            this.uiGridPanel3.Children.Add(this.pBtnDiagnostic3, 1, 2);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 103);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.TabIndex = 6;
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(42, 32);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.DisplayTara = true;
            resources.ApplyResources(this.uiWeightViewer3, "uiWeightViewer3");
            this.uiWeightViewer3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 484, 96);
            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(84, 32);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 30F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(140, 13);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(200, 60);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(335, 20);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(50, 50);
            this.uiWeightViewer3.RefreshTime = 200;
            this.uiWeightViewer3.ScaleLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(430, 0);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(120, 65);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(260, 65);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(180, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(150, 20);
            this.uiWeightViewer3.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(40, 33);
            // 
            // pBtnZero3
            // 
            resources.ApplyResources(this.pBtnZero3, "pBtnZero3");
            this.pBtnZero3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnZero3.Name = "pBtnZero3";
            this.pBtnZero3.TabIndex = 1;
            this.pBtnZero3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnZero_Click);
            // 
            // pBtnChangeUM3
            // 
            resources.ApplyResources(this.pBtnChangeUM3, "pBtnChangeUM3");
            this.pBtnChangeUM3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnChangeUM3.Name = "pBtnChangeUM3";
            this.pBtnChangeUM3.TabIndex = 1;
            this.pBtnChangeUM3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnChangeUM_Click);
            // 
            // pBtnDiagnostic3
            // 
            resources.ApplyResources(this.pBtnDiagnostic3, "pBtnDiagnostic3");
            this.pBtnDiagnostic3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnDiagnostic3.Name = "pBtnDiagnostic3";
            this.pBtnDiagnostic3.TabIndex = 1;
            this.pBtnDiagnostic3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDiagnostic_Click);
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel4.Children.Add(this.uiWeightViewer4, 0, 0, 1, 3);
            this.uiGridPanel4.Children.Add(this.pBtnZero4, 1, 0);
            this.uiGridPanel4.Children.Add(this.pBtnChangeUM4, 1, 1);
            this.uiGridPanel4.Children.Add(this.pBtnDiagnostic4, 1, 2);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 103);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.TabIndex = 7;
            // 
            // uiWeightViewer4
            // 
            this.uiWeightViewer4.CenterZeroLabelLocation = new System.Drawing.Point(42, 32);
            this.uiWeightViewer4.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.DisplayTara = true;
            resources.ApplyResources(this.uiWeightViewer4, "uiWeightViewer4");
            this.uiWeightViewer4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 484, 96);
            this.uiWeightViewer4.MinWeightLabelLocation = new System.Drawing.Point(84, 32);
            this.uiWeightViewer4.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.Name = "uiWeightViewer4";
            this.uiWeightViewer4.NetWeightLabelFont = new System.Drawing.Font("Roboto", 30F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightLabelLocation = new System.Drawing.Point(140, 13);
            this.uiWeightViewer4.NetWeightLabelSize = new System.Drawing.Size(200, 60);
            this.uiWeightViewer4.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 24F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightUnitLabelLocation = new System.Drawing.Point(335, 20);
            this.uiWeightViewer4.NetWeightUnitLabelSize = new System.Drawing.Size(50, 50);
            this.uiWeightViewer4.RefreshTime = 200;
            this.uiWeightViewer4.ScaleLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.ScaleLabelLocation = new System.Drawing.Point(430, 0);
            this.uiWeightViewer4.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TabIndex = 5;
            this.uiWeightViewer4.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare1WeightLabelLocation = new System.Drawing.Point(120, 65);
            this.uiWeightViewer4.Tare1WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer4.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare2WeightLabelLocation = new System.Drawing.Point(260, 65);
            this.uiWeightViewer4.Tare2WeightLabelSize = new System.Drawing.Size(140, 20);
            this.uiWeightViewer4.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer4.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.TareWeightLabelLocation = new System.Drawing.Point(180, 0);
            this.uiWeightViewer4.TareWeightLabelSize = new System.Drawing.Size(150, 20);
            this.uiWeightViewer4.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer4.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.WRangeLabelSize = new System.Drawing.Size(40, 33);
            // 
            // pBtnZero4
            // 
            resources.ApplyResources(this.pBtnZero4, "pBtnZero4");
            this.pBtnZero4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnZero4.Name = "pBtnZero4";
            this.pBtnZero4.TabIndex = 1;
            this.pBtnZero4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnZero_Click);
            // 
            // pBtnChangeUM4
            // 
            resources.ApplyResources(this.pBtnChangeUM4, "pBtnChangeUM4");
            this.pBtnChangeUM4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnChangeUM4.Name = "pBtnChangeUM4";
            this.pBtnChangeUM4.TabIndex = 1;
            this.pBtnChangeUM4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnChangeUM_Click);
            // 
            // pBtnDiagnostic4
            // 
            resources.ApplyResources(this.pBtnDiagnostic4, "pBtnDiagnostic4");
            this.pBtnDiagnostic4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 144, 28);
            this.pBtnDiagnostic4.Name = "pBtnDiagnostic4";
            this.pBtnDiagnostic4.TabIndex = 1;
            this.pBtnDiagnostic4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDiagnostic_Click);
            // 
            // FormStart4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStart4";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FormStart4_Activated);
            this.Deactivate += new System.EventHandler(this.FormStart4_Deactivate);
            this.Load += new System.EventHandler(this.FormStart4_Load);
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.uiWeightViewer4.ResumeLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
