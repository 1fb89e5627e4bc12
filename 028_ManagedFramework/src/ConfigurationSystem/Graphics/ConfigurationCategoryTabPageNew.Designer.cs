using System.ComponentModel;
using Renvaren.UIElements;
using AdvUIControls;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
	partial class ConfigurationCategoryTabPageNew
	{
		private IContainer components = null;

		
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
            this.gridPanel = new UIGridPanel();
            this.advListView = new AdvUIControls.AdvUIListView();
            this.SuspendLayout();
            // 
            // gridPanel
            // 
            this.gridPanel.CellPadding = new Thickness(5);
            this.gridPanel.Children.Add(this.advListView, 0, 0);
            this.gridPanel.Columns.Add(new GridLinePosition(220D, GridLineValueType.Pixel, true));
            this.gridPanel.Columns.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.gridPanel.EnableScroll = false;
            this.gridPanel.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 340);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            // 
            // advListView
            // 
            this.advListView.AllowedScrollDirection = ScrollDirection.Vertical;
            this.advListView.BorderThickness = 2;
            this.advListView.EnableScroll = true;
            this.advListView.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 190, 330);
            this.advListView.Name = "advListView";
            this.advListView.TabIndex = 2;
            // 
            // ConfigurationCategoryTabPageNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.gridPanel);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 340);
            this.ResumeLayout();

		}

        private UIGridPanel gridPanel;
		private AdvUIListView advListView;
	}
}
