/*
 * Draws one entry in the image list dialog: a picture on top and a label bound to the item's Name
 * below it. When the bound name changes, the label's text-change handler loads that file from the
 * custom image folder into the picture. The template's size comes from a static field shared by
 * every instance. A sized constructor stores its size there, and later parameterless instances
 * reuse it; until then they use 250×250.
 */
using DesignPatterns;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;
using AdvUIControls;

namespace AdvUIDataManager.Items.Image
{
    /// <summary>
    /// User panel that defines template for single list item in the <see cref="AdvUIDataManager.List.EditableObjectListManager{T}"/> form. Is used only for Image items.
    /// </summary>
    internal class ImageTemplate : UIUserPanel
    {
        /// <summary>
        /// Static, so one template created with a size changes the default for every later
        /// parameterless template in the process.
        /// </summary>
        private static System.Nullable<Size> pSize;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;
        private AdvUIControls.AdvUILabel advUILabel;
        private AdvUIControls.AdvUIImage uiImage;

        /// <summary>
        /// Creates new instance of the <see cref="AdvUIDataManager.Items.Image.ImageTemplate"/> control.
        /// </summary>
        public ImageTemplate()
        {
            InitializeComponent();
            // For example, after ImageTemplate(new Size(180, 120)) has run once, the next
            // ImageTemplate() is also 180×120.
            if (!pSize.HasValue)
            {
                base.Size = new System.Drawing.Size(250, 250);
            }
            else
            {
                base.Size = pSize.Value;
            }
        }//ImageTemplate

        public ImageTemplate(System.Drawing.Size size)
        {
            // Stored before InitializeComponent so that the size applies to this instance and to
            // later default ones.
            pSize = new Nullable<Size>(size);
            InitializeComponent();
            if (!pSize.HasValue)
            {
                base.Size = new System.Drawing.Size(250, 250);
            }
            else
            {
                base.Size = pSize.Value;
            }
        }

        #region Private member Handling

        private void advUILabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label shows the name relative to the image folder, so it is joined back to
                // the full path before the file check.
                string PID = System.IO.Path.Combine(Path.EnvironmentInfo.Instance.CustomImageFolder, advUILabel.Text);
                if (System.IO.File.Exists(PID))
                {
                    uiImage.SetAlphaImage(PID);
                }
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        private void uiGridPanelData_MouseUp(object sender, UIMouseEventArgs e)
        {
            // Passes a mouse-up inside the inner grid to the template's own OnMouseUp with the
            // grid's event arguments.
            base.OnMouseUp(e);
        }

        #endregion

        #region ID Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.uiImage = new AdvUIControls.AdvUIImage();
            this.advUILabel = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            this.uiGridPanelData.Children.Add(this.uiImage, 0, 0);
            this.uiGridPanelData.Children.Add(this.advUILabel, 0, 1);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 194, 194);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelData_MouseUp);
            this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 194, 129);
            this.uiImage.Name = "uiImage";
            this.uiImage.TabIndex = 1;
            this.advUILabel.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Name", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.advUILabel.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.advUILabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 194, 64);
            this.advUILabel.Name = "advUILabel";
            this.advUILabel.TabIndex = 2;
            this.advUILabel.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.advUILabel.TextChanged += new System.EventHandler(this.advUILabel_TextChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelData);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.ResumeLayout();
        }

        #endregion
    }//ImageTemplate
}
