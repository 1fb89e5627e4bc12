using System;
using System.Drawing;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class DataCalibrationForm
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl1;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCalibrationForm));
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.calibrationDataPanel1 = new CbScaleConfiguration.Panel.InternalScale.CalibrationDataPanel();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.calibrationDataPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.calibrationDataPanel1);
            this.uiElementPanelControl1.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // calibrationDataPanel1
            // 
            this.calibrationDataPanel1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 60, 640, 420);
            this.calibrationDataPanel1.Name = "calibrationDataPanel1";
            this.calibrationDataPanel1.TabIndex = 2;
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Right)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Bottom)), 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 3;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Keyboard;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Right)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Top)), 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Close;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // DataCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataCalibrationForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.calibrationDataPanel1.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CbScaleConfiguration.Panel.InternalScale.CalibrationDataPanel calibrationDataPanel1;
        private AdvUIButton pBtnClose;
        private AdvKeyboard pKey;
        private UITextBoxButton uiTextBoxButton1;

    }
}
