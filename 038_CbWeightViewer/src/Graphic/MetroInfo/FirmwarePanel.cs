/*
 * Shows the scale manager's internal scales in a vertically scrolling list under a 40-pixel
 * caption, with each entry drawn by a ScaleFirmwareTemplate. The list is disabled and stays empty
 * until Init binds its data source.
 */
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System.ComponentModel;

namespace CbWeightViewer.Graphic.MetroInfo
{
    internal class FirmwarePanel : UIUserPanel
    {
        private IContainer components;

        private UIGridPanel uiGridPanel1;

        private AdvUICaption uiLabel1;

        private AdvUIListView pListFirmware;

        private ScaleFirmwareTemplate pTemplateScale;

        public FirmwarePanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The owning form calls this from its Load handler, so the list shows the scales present
        /// when the form opens.
        /// </summary>
        public void Init()
        {
            this.pListFirmware.DataSource = ScaleManager.Instance.InternalScales;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FirmwarePanel));
            this.uiGridPanel1 = new UIGridPanel();
            this.uiLabel1 = new AdvUICaption();
            this.pListFirmware = new AdvUIListView();
            this.pTemplateScale = new ScaleFirmwareTemplate();
            this.pTemplateScale.SuspendLayout();
            base.SuspendLayout();
            this.uiGridPanel1.Children.Add(this.uiLabel1, 0, 0);
            this.uiGridPanel1.Children.Add(this.pListFirmware, 0, 1);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(40.0, GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percent, true));
            this.uiLabel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 4;
            componentResourceManager.ApplyResources(this.uiLabel1, "uiLabel1");
            this.pListFirmware.AllowedScrollDirection = ScrollDirection.Vertical;
            this.pListFirmware.BorderThickness = 0;
            this.pListFirmware.DataTemplate = this.pTemplateScale;
            this.pListFirmware.Enabled = false;
            this.pListFirmware.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 440);
            this.pListFirmware.Margin = new Thickness(5);
            this.pListFirmware.Name = "pListFirmware";
            this.pListFirmware.Padding = new Thickness(1);
            this.pListFirmware.TabIndex = 3;
            this.pTemplateScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Center, 0, 0, 0, 0, 638, 80);
            this.pTemplateScale.Name = "pTemplateScale";
            base.AllowedScrollDirection = ScrollDirection.None;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.Children.Add(this.uiGridPanel1);
            base.EnableScroll = false;
            base.Size = new System.Drawing.Size(640, 480);
            this.pTemplateScale.ResumeLayout();
            base.ResumeLayout();
        }
    }
}
