using AccessLvl;
using Renvaren.UIElements;
namespace PrintedDataString.Configuration
{
    partial class ConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AdvUIButton();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonNetwork = new AdvUIButton();
            this.uiButtonSerial = new AdvUIButton();
            this.uiButtonDeleteItems = new AdvUIButton();
            this.uiButtonDWeighing = new AdvUIButton();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.StretchBestFit;
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid);
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonNetwork);
            this.uiUniformGrid.Children.Add(this.uiButtonSerial);
            this.uiUniformGrid.Children.Add(this.uiButtonDeleteItems);
            this.uiUniformGrid.Children.Add(this.uiButtonDWeighing);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 3;
            // 
            // uiButtonNetwork
            // 
            this.uiButtonNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonNetwork.Name = "uiButtonNetwork";
            this.uiButtonNetwork.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNetwork.SmartImage")));
            this.uiButtonNetwork.TabIndex = 2;
            this.uiButtonNetwork.Text = "Network";
            this.uiButtonNetwork.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            this.uiButtonNetwork.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNetwork_Click);
            // 
            // uiButtonSerial
            // 
            this.uiButtonSerial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonSerial.Name = "uiButtonSerial";
            this.uiButtonSerial.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSerial.SmartImage")));
            this.uiButtonSerial.TabIndex = 2;
            this.uiButtonSerial.Text = "Serial";
            this.uiButtonSerial.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            this.uiButtonSerial.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSerial_Click);
            // 
            // uiButtonDeleteItems
            // 
            this.uiButtonDeleteItems.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonDeleteItems.Name = "uiButtonDeleteItems";
            this.uiButtonDeleteItems.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteItems.SmartImage")));
            this.uiButtonDeleteItems.TabIndex = 2;
            this.uiButtonDeleteItems.Text = "Delete items";
            this.uiButtonDeleteItems.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            this.uiButtonDeleteItems.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteItems_Click);
            // 
            // uiButtonDWeighing
            // 
            this.uiButtonDWeighing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonDWeighing.Name = "uiButtonDWeighing";
            this.uiButtonDWeighing.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDWeighing.SmartImage")));
            this.uiButtonDWeighing.TabIndex = 2;
            this.uiButtonDWeighing.Text = "General";
            this.uiButtonDWeighing.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            this.uiButtonDWeighing.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonGeneral_Click);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "PRINTED DATA STRING TRANSMISSION";
            // 
            // ConfigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.Text = "Printed data string transmission";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIButton uiButtonClose;
        private UIUniformGrid uiUniformGrid;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private AdvUIButton uiButtonNetwork;
        private AdvUIButton uiButtonSerial;
        private AdvUIButton uiButtonDeleteItems;
        private AdvUIButton uiButtonDWeighing;
    }
}
