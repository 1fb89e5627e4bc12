using SeltaTro.Controls;

namespace SeltaTro.DataControls
{
    partial class GalleryView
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

        private void InitializeComponent()
        {
            this.galleryControl1 = new SeltaTro.Controls.GalleryControl();
            this.databaseNavigator1 = new SeltaTro.DataControls.DatabaseNavigator();
            this.SuspendLayout();
            // 
            // galleryControl1
            // 
            this.galleryControl1.ArrowColor = System.Drawing.Color.Green;
            this.galleryControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.galleryControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.galleryControl1.BorderColor = System.Drawing.Color.Black;
            this.galleryControl1.BorderWidth = 2;
            this.galleryControl1.ButtonBorderColor = System.Drawing.Color.Transparent;
            this.galleryControl1.ButtonBorderWidth = 1;
            this.galleryControl1.ButtonColor = System.Drawing.Color.Transparent;
            this.galleryControl1.ButtonColorPressed = System.Drawing.Color.Empty;
            this.galleryControl1.Columns = 3;
            this.galleryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryControl1.ForeColor = System.Drawing.Color.Black;
            this.galleryControl1.HighlightColor = System.Drawing.Color.White;
            this.galleryControl1.Images = null;
            this.galleryControl1.Location = new System.Drawing.Point(0, 76);
            this.galleryControl1.MultiSelect = false;
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Rows = 2;
            this.galleryControl1.SelectedPage = 0;
            this.galleryControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.galleryControl1.ShadowDepth = 2;
            this.galleryControl1.Size = new System.Drawing.Size(617, 348);
            this.galleryControl1.Spacing = 4;
            this.galleryControl1.TabIndex = 3;
            this.galleryControl1.Text = "galleryControl1";
            this.galleryControl1.TextColor = System.Drawing.Color.Black;
            this.galleryControl1.TextColorPressed = System.Drawing.Color.Black;
            this.galleryControl1.TextStyle = TextStyle.Shadow;
            this.galleryControl1.ItemClicked += new SeltaTro.Controls.GalleryControl.ItemClickedHandler(this.galleryControl1_ItemClicked);
            // 
            // databaseNavigator1
            // 
            this.databaseNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.databaseNavigator1.Location = new System.Drawing.Point(0, 0);
            this.databaseNavigator1.Name = "databaseNavigator1";
            this.databaseNavigator1.NavigatableControl = null;
            this.databaseNavigator1.ShowAdd = false;
            this.databaseNavigator1.ShowDelete = false;
            this.databaseNavigator1.ShowEdit = false;
            this.databaseNavigator1.Size = new System.Drawing.Size(617, 76);
            this.databaseNavigator1.TabIndex = 2;
            this.databaseNavigator1.ButtonClick += new DatabaseNavigator.NavigatorButtonClicked(this.databaseNavigator1_ButtonClick);
            // 
            // GalleryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.galleryControl1);
            this.Controls.Add(this.databaseNavigator1);
            this.Name = "GalleryView";
            this.Size = new System.Drawing.Size(617, 424);
            this.ResumeLayout(false);
        }

        private SeltaTro.Controls.GalleryControl galleryControl1;
        private DatabaseNavigator databaseNavigator1;
    }
}
