using System.Drawing;
using System.Windows.Forms;


using Log;
using DorteTor.Path;

namespace CbScaleConfiguration
{
    partial class MetroMenuForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (MetroMenuForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl ();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel ();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid ();
            this.pBtnScale = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pBtnSeal = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pMetroInfo = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pBtnSystemInfo = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pWeightViewerCfg = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pBtnEventLogger = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pBtnDiagnosticCfg = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pDiagnosticLog = new DorteTor.AdvUIControls.AdvUIButton ();
            this.pLblCaption = new DorteTor.AdvUIControls.AdvUICaption ();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton ();
            ((Renvaren.UIElements.Controls.UIElementControl) (this.uiElementPanelControl1)).SuspendElementLayout ();
            this.SuspendLayout ();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementPanelControl) (this.uiElementPanelControl1)).Children.Add (this.uiGridPanel1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl) (this.uiElementPanelControl1)).Children.Add (this.pBtnClose);
            resources.ApplyResources (this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add (this.uiUniformGrid1, 0, 1);
            this.uiGridPanel1.Children.Add (this.pLblCaption, 0, 0);
            this.uiGridPanel1.Columns.Add (new Renvaren.UIElements.GridLinePosition (100, Renvaren.UIElements.GridLineValueType.Factor, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 55, 640, 425);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add (new Renvaren.UIElements.GridLinePosition (40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add (new Renvaren.UIElements.GridLinePosition (100, Renvaren.UIElements.GridLineValueType.Factor, true));
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness (5);
            this.uiUniformGrid1.Children.Add (this.pBtnScale);
            this.uiUniformGrid1.Children.Add (this.pBtnSeal);
            this.uiUniformGrid1.Children.Add (this.pMetroInfo);
            this.uiUniformGrid1.Children.Add (this.pBtnSystemInfo);
            this.uiUniformGrid1.Children.Add (this.pWeightViewerCfg);
            this.uiUniformGrid1.Children.Add (this.pBtnEventLogger);
            this.uiUniformGrid1.Children.Add (this.pBtnDiagnosticCfg);
            this.uiUniformGrid1.Children.Add (this.pDiagnosticLog);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 5, 5, 5, 630, 375);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 2;
            // 
            // pBtnScale
            // 
            resources.ApplyResources (this.pBtnScale, "pBtnScale");
            this.pBtnScale.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pBtnScale.Name = "pBtnScale";
            this.pBtnScale.Padding = new Renvaren.UIElements.Thickness (0);
            this.pBtnScale.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pBtnScale.SmartImage")));
            this.pBtnScale.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnScale.TextImageSpacing = 3;
            this.pBtnScale.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnScale_Click);
            // 
            // pBtnSeal
            // 
            resources.ApplyResources (this.pBtnSeal, "pBtnSeal");
            this.pBtnSeal.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pBtnSeal.Name = "pBtnSeal";
            this.pBtnSeal.Padding = new Renvaren.UIElements.Thickness (0);
            this.pBtnSeal.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pBtnSeal.SmartImage")));
            this.pBtnSeal.TabIndex = 1;
            this.pBtnSeal.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnSeal.TextImageSpacing = 3;
            this.pBtnSeal.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnSeal_Click);
            // 
            // pMetroInfo
            // 
            resources.ApplyResources (this.pMetroInfo, "pMetroInfo");
            this.pMetroInfo.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pMetroInfo.Name = "pMetroInfo";
            this.pMetroInfo.Padding = new Renvaren.UIElements.Thickness (0);
            this.pMetroInfo.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pMetroInfo.SmartImage")));
            this.pMetroInfo.TabIndex = 2;
            this.pMetroInfo.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pMetroInfo.TextImageSpacing = 3;
            this.pMetroInfo.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pMetroInfo_Click);
            // 
            // pBtnSystemInfo
            // 
            resources.ApplyResources (this.pBtnSystemInfo, "pBtnSystemInfo");
            this.pBtnSystemInfo.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pBtnSystemInfo.Name = "pBtnSystemInfo";
            this.pBtnSystemInfo.Padding = new Renvaren.UIElements.Thickness (0);
            this.pBtnSystemInfo.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pBtnSystemInfo.SmartImage")));
            this.pBtnSystemInfo.TabIndex = 2;
            this.pBtnSystemInfo.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnSystemInfo.TextImageSpacing = 3;
            this.pBtnSystemInfo.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnSystemInfo_Click);
            // 
            // pWeightViewerCfg
            // 
            resources.ApplyResources (this.pWeightViewerCfg, "pWeightViewerCfg");
            this.pWeightViewerCfg.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pWeightViewerCfg.Name = "pWeightViewerCfg";
            this.pWeightViewerCfg.Padding = new Renvaren.UIElements.Thickness (0);
            this.pWeightViewerCfg.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pWeightViewerCfg.SmartImage")));
            this.pWeightViewerCfg.TabIndex = 2;
            this.pWeightViewerCfg.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pWeightViewerCfg.TextImageSpacing = 3;
            this.pWeightViewerCfg.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pWeightViewerCfg_Click);
            // 
            // pBtnEventLogger
            // 
            resources.ApplyResources (this.pBtnEventLogger, "pBtnEventLogger");
            this.pBtnEventLogger.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pBtnEventLogger.Name = "pBtnEventLogger";
            this.pBtnEventLogger.Padding = new Renvaren.UIElements.Thickness (0);
            this.pBtnEventLogger.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pBtnEventLogger.SmartImage")));
            this.pBtnEventLogger.TabIndex = 2;
            this.pBtnEventLogger.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnEventLogger.TextImageSpacing = 3;
            this.pBtnEventLogger.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnEventLogger_Click);
            // 
            // pBtnDiagnosticCfg
            // 
            resources.ApplyResources (this.pBtnDiagnosticCfg, "pBtnDiagnosticCfg");
            this.pBtnDiagnosticCfg.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pBtnDiagnosticCfg.Name = "pBtnDiagnosticCfg";
            this.pBtnDiagnosticCfg.Padding = new Renvaren.UIElements.Thickness (0);
            this.pBtnDiagnosticCfg.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pBtnDiagnosticCfg.SmartImage")));
            this.pBtnDiagnosticCfg.TabIndex = 3;
            this.pBtnDiagnosticCfg.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnDiagnosticCfg.TextImageSpacing = 3;
            this.pBtnDiagnosticCfg.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnDiagnosticCfg_Click);
            // 
            // pDiagnosticLog
            // 
            resources.ApplyResources (this.pDiagnosticLog, "pDiagnosticLog");
            this.pDiagnosticLog.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 83);
            this.pDiagnosticLog.Name = "pDiagnosticLog";
            this.pDiagnosticLog.Padding = new Renvaren.UIElements.Thickness (0);
            this.pDiagnosticLog.SmartImage = ((System.Drawing.Image) (resources.GetObject ("pDiagnosticLog.SmartImage")));
            this.pDiagnosticLog.TabIndex = 3;
            this.pDiagnosticLog.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pDiagnosticLog.TextImageSpacing = 3;
            this.pDiagnosticLog.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pDiagnosticLog_Click);
            // 
            // pLblCaption
            // 
            this.pLblCaption.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.pLblCaption.Name = "pLblCaption";
            this.pLblCaption.TabIndex = 3;
            resources.ApplyResources (this.pLblCaption, "pLblCaption");
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb (((int) (((byte) (26)))), ((int) (((byte) (35)))), ((int) (((byte) (126)))));
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout (Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.TabIndex = 1;
            resources.ApplyResources (this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler (this.pBtnClose_Click);
            // 
            // MetroMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources (this, "$this");
            this.ControlBox = false;
            this.Controls.Add (this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MetroMenuForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl) (this.uiElementPanelControl1)).ResumeElementLayout (false);
            this.ResumeLayout (false);
        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private  Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private  Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnScale;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSeal;
        private DorteTor.AdvUIControls.AdvUIButton pMetroInfo;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSystemInfo;
        private DorteTor.AdvUIControls.AdvUIButton pWeightViewerCfg;
        private DorteTor.AdvUIControls.AdvUICaption pLblCaption;
        private DorteTor.AdvUIControls.AdvUIButton pBtnEventLogger;
        private DorteTor.AdvUIControls.AdvUIButton pBtnDiagnosticCfg;
        private DorteTor.AdvUIControls.AdvUIButton pDiagnosticLog;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
    }
}
