/*
 * Shows an info page with a caption and a grid of eight buttons, each of which starts one action
 * when clicked. Seven handlers call Execute(null) on a command taken from the shared
 * Command.Manager.Instance. The Info button instead calls
 * CbScaleConfiguration.GraphicCommand.ShowSystemInfo directly. The constructor builds the controls
 * with designer texts and then replaces those texts with localized strings. The hosting Tools form
 * calls CheckItem each time it is activated, and CheckItem does nothing here.
 */
using Renvaren.UIElements;
using System.Windows.Forms;
using AdvUIControls;
using AccessLvl;

namespace DoubleWeighing.UI
{
    class InfoPanel : UIUserPanel
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUICaption uiCaptionInfo;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonLogFile;
        private AccessLvl.AdvUIButton uiButtonAlibiMemory;
        private AccessLvl.AdvUIButton uiButtonDeleteAlibiMem;
        private AccessLvl.AdvUIButton uiButtonHardware;
        private AccessLvl.AdvUIButton uiButtonScaleInfo;
        private AccessLvl.AdvUIButton uiButtonTest;
        private AccessLvl.AdvUIButton uiButtonInfo;
        private AccessLvl.AdvUIButton uiButtonBarcodeFilterTest;

        //===========================================================================================
        public InfoPanel()
        //-------------------------------------------------------------------------------------------
        {
            // This has to run first, because the button and caption fields stay null until
            // InitializeComponent creates them, and initResource writes to them.
            InitializeComponent();
            // Replaces the designer texts, such as "Info" and "Log file", with localized strings.
            initResource();
        }

        //===========================================================================================
        private void initResource()
        //-------------------------------------------------------------------------------------------
        {
            uiButtonAlibiMemory.Text = Localization.Resource.txt_AlibyMemory;
            uiButtonDeleteAlibiMem.Text = Localization.Resource.txt_DeleteAlibyMemory;
            uiButtonLogFile.Text = Localization.Resource.txt_LogFile;
            uiButtonHardware.Text = Localization.Resource.txt_Hardware;
            // The scale-info button gets the txt_Diagnostic label. The Info button and the caption
            // both use txt_Info.
            uiButtonScaleInfo.Text = Localization.Resource.txt_Diagnostic;
            uiButtonTest.Text = Localization.Resource.txt_Test;
            uiButtonInfo.Text = Localization.Resource.txt_Info;
            uiCaptionInfo.Text = Localization.Resource.txt_Info;
            // Only this text comes from Catalogue.Localization rather than from
            // Localization.Resource.
            uiButtonBarcodeFilterTest.Text = Catalogue.Localization.Resource.txt_BarcodeFilterTest;
        }

        #region Log
        //===========================================================================================
        public void CheckItem()
        //-------------------------------------------------------------------------------------------
        {
        }
        #endregion Log

        #region Button Event Handlers
        //===========================================================================================
        private void uiButtonLogFile_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            // Every command-based handler passes null as the command parameter and ignores the
            // sender and the mouse arguments.
            Command.Manager.Instance.Log.Execute(null);
        }

        //===========================================================================================
        private void uiButtonAlibiMemory_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            Command.Manager.Instance.ShowEvdelix.Execute(null);
        }

        //===========================================================================================
        private void uiButtonDeleteAlibiMem_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            Command.Manager.Instance.DeleteEvdelix.Execute(null);
        }

        //===========================================================================================
        private void uiButtonHardware_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            Command.Manager.Instance.Hardware.Execute(null);
        }

        //===========================================================================================
        private void uiButtonScaleInfo_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            Command.Manager.Instance.ScaleInfo.Execute(null);
        }

        //===========================================================================================
        private void uiButtonTest_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            Command.Manager.Instance.TestMenu.Execute(null);
        }

        //===========================================================================================
        private void uiButtonInfo_Click(object sender, UIMouseEventArgs e)
        //-------------------------------------------------------------------------------------------
        {
            // This is the one button that does not go through Command.Manager; it calls a static
            // method directly.
            CbScaleConfiguration.GraphicCommand.ShowSystemInfo();
        }

        #endregion

        /// <summary>
        /// InitializeComponent wires this handler like the others, even though it sits outside the
        /// button-handler region.
        /// </summary>
        private void uiButtonBarcodeFilterTest_Click(object sender, UIMouseEventArgs e)
        {
            Command.Manager.Instance.DW_BarcodeFilterTest.Execute(null);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose with a container present, and
            // the base class is always called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the buttons to the grid in this order: Info, Scale info, Test, Hardware, Alibi
        /// memory, Delete alibi memory, Log file, Barcode filter test. That order is the order the
        /// grid receives them, not the field order. Images load from the resource manager under
        /// keys of the form name.SmartImage. The grid's numbers add up to the panel's 640 by 380
        /// size: 5 + 630 + 5 across and 45 + 330 + 5 down.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoPanel));
            this.uiCaptionInfo = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonInfo = new AccessLvl.AdvUIButton();
            this.uiButtonScaleInfo = new AccessLvl.AdvUIButton();
            this.uiButtonTest = new AccessLvl.AdvUIButton();
            this.uiButtonHardware = new AccessLvl.AdvUIButton();
            this.uiButtonAlibiMemory = new AccessLvl.AdvUIButton();
            this.uiButtonDeleteAlibiMem = new AccessLvl.AdvUIButton();
            this.uiButtonLogFile = new AccessLvl.AdvUIButton();
            this.uiButtonBarcodeFilterTest = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiCaptionInfo
            // 
            this.uiCaptionInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaptionInfo.Name = "uiCaptionInfo";
            this.uiCaptionInfo.TabIndex = 8;
            this.uiCaptionInfo.Text = "INFO";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonInfo);
            this.uiUniformGrid.Children.Add(this.uiButtonScaleInfo);
            this.uiUniformGrid.Children.Add(this.uiButtonTest);
            this.uiUniformGrid.Children.Add(this.uiButtonHardware);
            this.uiUniformGrid.Children.Add(this.uiButtonAlibiMemory);
            this.uiUniformGrid.Children.Add(this.uiButtonDeleteAlibiMem);
            this.uiUniformGrid.Children.Add(this.uiButtonLogFile);
            this.uiUniformGrid.Children.Add(this.uiButtonBarcodeFilterTest);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonInfo
            // 
            this.uiButtonInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonInfo.Name = "uiButtonInfo";
            this.uiButtonInfo.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonInfo.SmartImage")));
            this.uiButtonInfo.TabIndex = 1;
            this.uiButtonInfo.Text = "Info";
            this.uiButtonInfo.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonInfo_Click);
            // 
            // uiButtonScaleInfo
            // 
            this.uiButtonScaleInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonScaleInfo.Name = "uiButtonScaleInfo";
            this.uiButtonScaleInfo.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleInfo.SmartImage")));
            this.uiButtonScaleInfo.TabIndex = 1;
            this.uiButtonScaleInfo.Text = "Scale info";
            this.uiButtonScaleInfo.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonScaleInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleInfo_Click);
            // 
            // uiButtonTest
            // 
            this.uiButtonTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonTest.Name = "uiButtonTest";
            this.uiButtonTest.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTest.SmartImage")));
            this.uiButtonTest.TabIndex = 1;
            this.uiButtonTest.Text = "Test";
            this.uiButtonTest.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTest_Click);
            // 
            // uiButtonHardware
            // 
            this.uiButtonHardware.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonHardware.Name = "uiButtonHardware";
            this.uiButtonHardware.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonHardware.SmartImage")));
            this.uiButtonHardware.TabIndex = 2;
            this.uiButtonHardware.Text = "Hardware";
            this.uiButtonHardware.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonHardware.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHardware_Click);
            // 
            // uiButtonAlibiMemory
            // 
            this.uiButtonAlibiMemory.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonAlibiMemory.Name = "uiButtonAlibiMemory";
            this.uiButtonAlibiMemory.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAlibiMemory.SmartImage")));
            this.uiButtonAlibiMemory.TabIndex = 1;
            this.uiButtonAlibiMemory.Text = "Alibi memory";
            this.uiButtonAlibiMemory.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonAlibiMemory.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAlibiMemory_Click);
            // 
            // uiButtonDeleteAlibiMem
            // 
            this.uiButtonDeleteAlibiMem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonDeleteAlibiMem.Name = "uiButtonDeleteAlibiMem";
            this.uiButtonDeleteAlibiMem.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteAlibiMem.SmartImage")));
            this.uiButtonDeleteAlibiMem.TabIndex = 1;
            this.uiButtonDeleteAlibiMem.Text = "Delete alibi memory";
            this.uiButtonDeleteAlibiMem.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonDeleteAlibiMem.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteAlibiMem_Click);
            // 
            // uiButtonLogFile
            // 
            this.uiButtonLogFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonLogFile.Name = "uiButtonLogFile";
            this.uiButtonLogFile.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonLogFile.SmartImage")));
            this.uiButtonLogFile.TabIndex = 1;
            this.uiButtonLogFile.Text = "Log file";
            this.uiButtonLogFile.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonLogFile.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLogFile_Click);
            // 
            // uiButtonBarcodeFilterTest
            // 
            this.uiButtonBarcodeFilterTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonBarcodeFilterTest.Name = "uiButtonBarcodeFilterTest";
            this.uiButtonBarcodeFilterTest.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonBarcodeFilterTest.SmartImage")));
            this.uiButtonBarcodeFilterTest.TabIndex = 1;
            this.uiButtonBarcodeFilterTest.Text = "Barcode filter test";
            this.uiButtonBarcodeFilterTest.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonBarcodeFilterTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBarcodeFilterTest_Click);
            // 
            // InfoPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiCaptionInfo);
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();
        }
    }
}
