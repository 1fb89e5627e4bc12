/*
 * Form for choosing which device's error messages to manage. A 640 by 480 panel holds a caption, a
 * three-row grid with Scale and Printer buttons, and a Close button at the bottom right. Each
 * device button opens an ErrorForm with its own pattern string and localized title. The designer
 * texts are replaced by localized resources once the controls are built.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DBLib;
using Renvaren.UIElements;
using AccessLvl;
using AdvUIControls;

namespace Catalogue.ErrorManager.Configuration
{
    class ErrorCategoryForm : AdvUIForm
    {
        #region FIELDS
        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonScale;
        private AccessLvl.AdvUIButton uiButtonPrinter;
        #endregion

        #region CONSTRUCTORS
        public ErrorCategoryForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, since the controls it relabels are created there
            // and are null before.
            initResources();
        }
        #endregion

        #region PRIVATE METHODS
        private void initResources()
        {
            uiLabelCaption.Text = Catalogue.Localization.Resource.uiLabelCaption;
            uiButtonScale.Text = Catalogue.Localization.Resource.uiButtonScale;
            uiButtonPrinter.Text = Catalogue.Localization.Resource.uiButtonPrinter;
            uiButtonClose.Text = Catalogue.Localization.Resource.uiButtonClose;
        }
        #endregion

        #region EVENT HANDLERS
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void uiButtonScale_Click(object sender, UIMouseEventArgs e)
        {
            // The two buttons differ only in the pattern and title passed to ErrorForm; a new form
            // is created on each click.
            ErrorForm frm = new ErrorForm(@"scale_%", Catalogue.Localization.Resource.txt_ScaleErrorManager);
            frm.Show();
        }

        private void uiButtonPrinter_Click(object sender, UIMouseEventArgs e)
        {
            ErrorForm frm = new ErrorForm("pt_%", Catalogue.Localization.Resource.txt_PrinterErrorManager);
            frm.Show();
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorCategoryForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonScale = new AccessLvl.AdvUIButton();
            this.uiButtonPrinter = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid);
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "ERROR MESSAGES MANAGER";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonScale);
            this.uiUniformGrid.Children.Add(this.uiButtonPrinter);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 3;
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonScale
            // 
            this.uiButtonScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiButtonScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 115);
            this.uiButtonScale.Name = "uiButtonScale";
            this.uiButtonScale.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScale.SmartImage")));
            this.uiButtonScale.TabIndex = 4;
            this.uiButtonScale.Text = "Scale";
            this.uiButtonScale.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScale_Click);
            // 
            // uiButtonPrinter
            // 
            this.uiButtonPrinter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uiButtonPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 115);
            this.uiButtonPrinter.Name = "uiButtonPrinter";
            this.uiButtonPrinter.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrinter.SmartImage")));
            this.uiButtonPrinter.TabIndex = 4;
            this.uiButtonPrinter.Text = "Printer";
            this.uiButtonPrinter.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrinter_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.BorderColor = System.Drawing.Color.FromArgb(26, 35, 126);
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 10;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // ErrorCategoryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.uiElementPanelControl);
            this.Name = "ErrorCategoryForm";
            this.Text = "Error messages manager";
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
