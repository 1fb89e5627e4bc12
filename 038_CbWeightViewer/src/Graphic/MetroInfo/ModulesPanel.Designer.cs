using System.Windows.Forms;
using Renvaren.UIElements;
using Log;
using CbHardwareConfiguration;

namespace CbWeightViewer.Graphic.MetroInfo
{
    internal partial class ModulesPanel : Renvaren.UIElements.UIUserPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModulesPanel));
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiLabel1 = new DorteTor.AdvUIControls.AdvUICaption();
			this.pListModuleVersion = new DorteTor.AdvUIControls.AdvUIListView();
			this.pTemplateMetroModule = new CbWeightViewer.Graphic.MetroModuleTemplate();
			this.pTemplateMetroModule.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiLabel1, 0, 0);
			this.uiGridPanel1.Children.Add(this.pListModuleVersion, 0, 1);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			// 
			// uiLabel1
			// 
			this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 7;
			resources.ApplyResources(this.uiLabel1, "uiLabel1");
			// 
			// pListModuleVersion
			// 
			this.pListModuleVersion.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
			this.pListModuleVersion.BorderThickness = 0;
			this.pListModuleVersion.CellMinimumSize = new System.Drawing.Size(10, 1);
			this.pListModuleVersion.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.pListModuleVersion.DataTemplate = this.pTemplateMetroModule;
			this.pListModuleVersion.EnableScroll = false;
			this.pListModuleVersion.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 430);
			this.pListModuleVersion.Name = "pListModuleVersion";
			this.pListModuleVersion.Padding = new Renvaren.UIElements.Thickness(1);
			this.pListModuleVersion.SelectedDataTemplate = this.pTemplateMetroModule;
			this.pListModuleVersion.TabIndex = 6;
			// 
			// pTemplateMetroModule
			// 
			this.pTemplateMetroModule.BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
			this.pTemplateMetroModule.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
			this.pTemplateMetroModule.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 626, 102);
			this.pTemplateMetroModule.Name = "pTemplateMetroModule";
			this.pTemplateMetroModule.TabIndex = 7;
			// 
			// ModulesPanel
			// 
			this.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanel1);
			this.EnableScroll = false;
			this.Size = new System.Drawing.Size(640, 480);
			this.pTemplateMetroModule.ResumeLayout();
			this.ResumeLayout();
        }
        #endregion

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
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private DorteTor.AdvUIControls.AdvUICaption uiLabel1;
		private DorteTor.AdvUIControls.AdvUIListView pListModuleVersion;
		private CbWeightViewer.Graphic.MetroModuleTemplate pTemplateMetroModule;
    }
}
