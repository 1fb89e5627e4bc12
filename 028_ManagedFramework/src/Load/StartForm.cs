/*
 * Splash form that fills the primary screen's working area with a logo, an indeterminate circular
 * progress indicator and an upper-case status line. After the designer layout is built, the
 * constructor picks the logo: a custom startup image file if one exists, otherwise one of two
 * built-in images chosen by theme. Status text is set only through ProcessName, which also copies
 * it into the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Renvaren.Controls;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;

namespace ManagedFramework.Load
{
    internal class StartForm : Form
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl advUIElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUIImage pictureBox;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.Controls.ImageListEx logoImageList;
        private AdvUIControls.AdvUICircularProgressBar advUICircularProgressBar1;
        private AdvUIControls.AdvUILabel label;

        public StartForm()
        {
            InitializeComponent();

            default_initializer();
        }

        #region METHODS

        private void default_initializer()
        {
            // Sets the form's bounds to the screen's working area.
            this.Bounds = Screen.PrimaryScreen.WorkingArea;

            try
            {
                if (System.IO.File.Exists(Path.EnvironmentInfo.Instance.CustomStartupImage))
                {
                    pictureBox.SetAlphaImage(Path.EnvironmentInfo.Instance.CustomStartupImage);
                }
                else
                {
                    // Index 0 is used for the light theme and 1 for any other theme, matching the
                    // order in which InitializeComponent adds the two images.
                    Image img = logoImageList.Images[AdvUIControls.Drawing.ColorSet.Theme == ColorSet.ThemeShade.Light ? 0 : 1];
                    pictureBox.SmartImage = img;
                }
                
            }
            catch(Exception ex) { Log.LogFile.StoreError(ex); }

            // Shifts the theme text colour by 0.2 on the light theme and by -0.2 otherwise, so the
            // status line stands apart from the standard text colour.
            label.ForeColor = AdvUIControls.Utility.ChangeColorBrightness(ColorSet.ThemeTextColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? .2f : -.2f);

            ProcessName = "Booting...";
        }
        
        
        #endregion

        #region PROPERTIES
        public string ProcessName
        {
            set
            {
                // Title and label get the same upper-cased text, so "Booting..." shows as
                // "BOOTING...".
                this.Text = label.Text = value.ToUpper();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
            this.advUIElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pictureBox = new AdvUIControls.AdvUIImage();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.advUICircularProgressBar1 = new AdvUIControls.AdvUICircularProgressBar();
            this.label = new AdvUIControls.AdvUILabel();
            this.logoImageList = new Renvaren.Controls.ImageListEx();
            this.advUIElementPanelControl1.SuspendElementLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoImageList)).BeginInit();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.advUIElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pictureBox, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 2);
            this.uiGridPanel1.Children.Add(this.label, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 15, 15, 15, 15, 610, 450);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(280, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // pictureBox
            // 
            this.pictureBox.ImageSizeMode = Renvaren.UIElements.ImageSizeMode.Zoom;
            this.pictureBox.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 610, 280);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabIndex = 2;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.advUICircularProgressBar1, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(80, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 610, 80);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // advUICircularProgressBar1
            // 
            this.advUICircularProgressBar1.Indeterminate = true;
            this.advUICircularProgressBar1.InnerCircleWidth = 4;
            this.advUICircularProgressBar1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 80, 80);
            this.advUICircularProgressBar1.MainCircleWidth = 6;
            this.advUICircularProgressBar1.Name = "advUICircularProgressBar1";
            this.advUICircularProgressBar1.Text = "advUICircularProgressBar1";
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Roboto", 13F, System.Drawing.FontStyle.Regular);
            this.label.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 610, 45);
            this.label.Name = "label";
            this.label.TabIndex = 1;
            this.label.Text = "Booting...";
            this.label.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // logoImageList
            // 
            this.logoImageList.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.logoImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("logoImageList.Images"))));
            this.logoImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("logoImageList.Images1"))));
            this.logoImageList.ImageSize = new System.Drawing.Size(211, 276);
            // 
            // StartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartForm";
            this.Text = "BOOT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoImageList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
