using SeltaTro.Controls;

namespace SeltaTro.Forms
{
    partial class AdminDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.galleryControl1 = new SeltaTro.Controls.GalleryControl();
            this.headerControl1 = new SeltaTro.Controls.HeaderControl();
            this.SuspendLayout();
            // 
            // galleryControl1
            // 
            this.galleryControl1.ArrowColor = System.Drawing.Color.Black;
            this.galleryControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.galleryControl1.ArrowColorPressed = System.Drawing.Color.White;
            this.galleryControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.galleryControl1.BorderColor = System.Drawing.Color.Black;
            this.galleryControl1.BorderWidth = 0;
            this.galleryControl1.ButtonBorderColor = System.Drawing.Color.DarkGray;
            this.galleryControl1.ButtonBorderWidth = 1;
            this.galleryControl1.ButtonColor = System.Drawing.Color.White;
            this.galleryControl1.ButtonColorPressed = System.Drawing.Color.Black;
            this.galleryControl1.Columns = 3;
            this.galleryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryControl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.galleryControl1.ForeColor = System.Drawing.Color.Black;
            this.galleryControl1.HighlightColor = System.Drawing.Color.White;
            this.galleryControl1.Images = null;
            this.galleryControl1.Location = new System.Drawing.Point(0, 65);
            this.galleryControl1.MultiSelect = false;
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Rows = 2;
            this.galleryControl1.SelectedPage = 0;
            this.galleryControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.galleryControl1.ShadowDepth = 2;
            this.galleryControl1.Size = new System.Drawing.Size(640, 415);
            this.galleryControl1.Spacing = 4;
            this.galleryControl1.TabIndex = 2;
            this.galleryControl1.Text = "galleryControl1";
            this.galleryControl1.TextColor = System.Drawing.Color.Black;
            this.galleryControl1.TextColorPressed = System.Drawing.Color.White;
            this.galleryControl1.TextStyle = TextStyle.Flat;
            this.galleryControl1.PageChanged += new SeltaTro.Controls.GalleryControl.PageChangeHandler(this.galleryControl1_PageChanged);
            this.galleryControl1.ItemClicked += new SeltaTro.Controls.GalleryControl.ItemClickedHandler(this.galleryControl1_ItemClicked);
            // 
            // headerControl1
            // 
            this.headerControl1.ArrowColor = System.Drawing.Color.Green;
            this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGreen;
            this.headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.headerControl1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.headerControl1.BorderColor = System.Drawing.Color.Black;
            this.headerControl1.BorderWidth = 0;
            this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl1.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.headerControl1.ForeColor = System.Drawing.Color.White;
            this.headerControl1.HighlightColor = System.Drawing.Color.White;
            this.headerControl1.Icon = null;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Offset = 2;
            this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
            this.headerControl1.SelectedItemIndex = 0;
            this.headerControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.headerControl1.ShowCloseButton = true;
            this.headerControl1.Size = new System.Drawing.Size(640, 65);
            this.headerControl1.TabIndex = 1;
            this.headerControl1.Text = "Settings Menu";
            this.headerControl1.TextStyle = TextStyle.Flat;
            // 
            // AdminDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.galleryControl1);
            this.Controls.Add(this.headerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AdminDialog";
            this.Text = "AdminDialog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        private SeltaTro.Controls.HeaderControl headerControl1;
        private SeltaTro.Controls.GalleryControl galleryControl1;
    }
}
