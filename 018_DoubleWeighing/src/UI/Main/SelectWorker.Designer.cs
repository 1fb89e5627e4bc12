namespace DoubleWeighing.UI.Main
{
    using System.Windows.Forms;
    using AccessLvl;
    using Renvaren.UIElements;
    using AdvUIControls;
    using System.Drawing;
    //======================================================================================================//
    public partial class SelectWorker : AdvUIForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiCaptionData = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonADR = new AccessLvl.AdvUIButton();
            this.uiButtonQUALETRO = new AccessLvl.AdvUIButton();
            this.uiButtonPDR = new AccessLvl.AdvUIButton();
            this.uiButtonPW = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiCaptionData);
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid);
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiCaptionData
            // 
            this.uiCaptionData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaptionData.Name = "uiCaptionData";
            this.uiCaptionData.TabIndex = 8;
            this.uiCaptionData.Text = "DATA";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid.Children.Add(this.uiButtonADR);
            this.uiUniformGrid.Children.Add(this.uiButtonQUALETRO);
            this.uiUniformGrid.Children.Add(this.uiButtonPDR);
            this.uiUniformGrid.Children.Add(this.uiButtonPW);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonADR
            // 
            this.uiButtonADR.ImageAlignment = (Renvaren.Drawing.Alignment)(Renvaren.Drawing.Direction.None | Renvaren.Drawing.Direction.Bottom);
            this.uiButtonADR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 177);
            this.uiButtonADR.Name = "uiButtonADR";
            this.uiButtonADR.TabIndex = 1;
            this.uiButtonADR.Text = "Automatic code data recall";
            this.uiButtonADR.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonADR.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonADR_Click);
            // 
            // uiButtonQUALETRO
            // 
            this.uiButtonQUALETRO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 177);
            this.uiButtonQUALETRO.Name = "uiButtonQUALETRO";
            this.uiButtonQUALETRO.TabIndex = 1;
            this.uiButtonQUALETRO.Text = "Registry data recall";
            this.uiButtonQUALETRO.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonQUALETRO.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonQUALETRO_Click);
            // 
            // uiButtonPDR
            // 
            this.uiButtonPDR.ImageAlignment = (Renvaren.Drawing.Alignment)(Renvaren.Drawing.Direction.None | Renvaren.Drawing.Direction.Bottom);
            this.uiButtonPDR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 177);
            this.uiButtonPDR.Name = "uiButtonPDR";
            this.uiButtonPDR.TabIndex = 1;
            this.uiButtonPDR.Text = "Preset weight data recall";
            this.uiButtonPDR.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonPDR.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPDR_Click);
            // 
            // uiButtonPW
            // 
            this.uiButtonPW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 177);
            this.uiButtonPW.Name = "uiButtonPW";
            this.uiButtonPW.TabIndex = 1;
            this.uiButtonPW.Text = "Manual tare";
            this.uiButtonPW.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonPW.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPW_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // SelectWorker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectWorker";
            this.Text = "SelectWorker";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiCaptionData;
        private UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonADR;
        private AccessLvl.AdvUIButton uiButtonQUALETRO;
        private AccessLvl.AdvUIButton uiButtonPDR;
        private AccessLvl.AdvUIButton uiButtonPW;
        #endregion
    }
    //======================================================================================================//
}
