using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;

namespace DoubleWeighing.UI.Main
{
    partial class ViewCmd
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCmd));
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonHome = new AccessLvl.AdvUIButton();
            this.uiButtonDataView = new AccessLvl.AdvUIButton();
            this.uiButtonShortcut = new AccessLvl.AdvUIButton();
            this.uiButtonAlibiMemory = new AccessLvl.AdvUIButton();
            this.uiButtonToolsFolder = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiUniformGrid.Children.Add(this.uiButtonHome);
            this.uiUniformGrid.Children.Add(this.uiButtonDataView);
            this.uiUniformGrid.Children.Add(this.uiButtonShortcut);
            this.uiUniformGrid.Children.Add(this.uiButtonAlibiMemory);
            this.uiUniformGrid.Children.Add(this.uiButtonToolsFolder);
            this.uiUniformGrid.Columns = 5;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 4, 0, 2, 0, 614, 80);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 1;
            // 
            // uiButtonHome
            // 
            this.uiButtonHome.DisableSmartImageCaching = true;
            this.uiButtonHome.Font = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiButtonHome.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 74);
            this.uiButtonHome.Name = "uiButtonHome";
            this.uiButtonHome.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonHome.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonHome.SmartImage")));
            this.uiButtonHome.TabIndex = 1;
            this.uiButtonHome.Text = "Home";
            this.uiButtonHome.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonHome.TextImageSpacing = 3;
            this.uiButtonHome.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHome_Click);
            // 
            // uiButtonDataView
            // 
            this.uiButtonDataView.DisableSmartImageCaching = true;
            this.uiButtonDataView.Font = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiButtonDataView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 74);
            this.uiButtonDataView.Name = "uiButtonDataView";
            this.uiButtonDataView.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonDataView.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDataView.SmartImage")));
            this.uiButtonDataView.TabIndex = 1;
            this.uiButtonDataView.Text = "Data view";
            this.uiButtonDataView.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonDataView.TextImageSpacing = 3;
            this.uiButtonDataView.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDataView_Click);
            // 
            // uiButtonShortcut
            // 
            this.uiButtonShortcut.DisableSmartImageCaching = true;
            this.uiButtonShortcut.Font = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiButtonShortcut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 74);
            this.uiButtonShortcut.Name = "uiButtonShortcut";
            this.uiButtonShortcut.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonShortcut.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonShortcut.SmartImage")));
            this.uiButtonShortcut.TabIndex = 1;
            this.uiButtonShortcut.Text = "Shortcut";
            this.uiButtonShortcut.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonShortcut.TextImageSpacing = 3;
            this.uiButtonShortcut.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonShortcut_Click);
            // 
            // uiButtonAlibiMemory
            // 
            this.uiButtonAlibiMemory.DisableSmartImageCaching = true;
            this.uiButtonAlibiMemory.Font = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiButtonAlibiMemory.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 74);
            this.uiButtonAlibiMemory.Name = "uiButtonAlibiMemory";
            this.uiButtonAlibiMemory.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonAlibiMemory.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAlibiMemory.SmartImage")));
            this.uiButtonAlibiMemory.TabIndex = 1;
            this.uiButtonAlibiMemory.Text = "Alibi memory";
            this.uiButtonAlibiMemory.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonAlibiMemory.TextImageSpacing = 3;
            this.uiButtonAlibiMemory.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAlibiMemory_Click);
            // 
            // uiButtonToolsFolder
            // 
            this.uiButtonToolsFolder.DisableSmartImageCaching = true;
            this.uiButtonToolsFolder.Font = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiButtonToolsFolder.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 74);
            this.uiButtonToolsFolder.Name = "uiButtonToolsFolder";
            this.uiButtonToolsFolder.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonToolsFolder.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonToolsFolder.SmartImage")));
            this.uiButtonToolsFolder.TabIndex = 1;
            this.uiButtonToolsFolder.Text = "Tools folder";
            this.uiButtonToolsFolder.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonToolsFolder.TextImageSpacing = 3;
            this.uiButtonToolsFolder.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonToolsFolder_Click);
            // 
            // ViewCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(620, 80);
            this.ResumeLayout();

        }

        #endregion

        private UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonHome;
        private AccessLvl.AdvUIButton uiButtonDataView;
        private AccessLvl.AdvUIButton uiButtonShortcut;
        private AccessLvl.AdvUIButton uiButtonAlibiMemory;
        private AccessLvl.AdvUIButton uiButtonToolsFolder;
    }
}
