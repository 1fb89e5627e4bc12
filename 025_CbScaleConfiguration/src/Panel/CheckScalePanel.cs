/*
 * Builds a 640x480 panel with a title caption along the top and, below it, a vertically scrolling
 * list whose rows are drawn by one template.
 */
using DorteTor.AdvUIControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using CbScaleConfiguration.Template;


using System.Drawing;

namespace CbScaleConfiguration.Panel
{
    partial class CheckScalePanel : UIUserPanel
    {
        /// <summary>
        /// ScaleList uses this one instance for both normal and selected rows.
        /// </summary>
        private CheckScaleTemplate checkScaleTemplate1;
        public AdvUIListView ScaleList;
        public AdvUICaption pLblTitle;


        public CheckScalePanel()
        {
            InitializeComponent();
        }

        public string TitleLabel
        {
            get
            {
                return this.pLblTitle.Text;
            }
            set
            {
                this.pLblTitle.Text = value;
            }
        }


        private void InitializeComponent()
        {
        this.ScaleList = new DorteTor.AdvUIControls.AdvUIListView();
        this.checkScaleTemplate1 = new CbScaleConfiguration.Template.CheckScaleTemplate();
        this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
        this.checkScaleTemplate1.SuspendLayout();
        this.SuspendLayout();
        // 
        // ScaleList
        // 
        this.ScaleList.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
        this.ScaleList.BorderThickness = 0;
        this.ScaleList.DataTemplate = this.checkScaleTemplate1;
        this.ScaleList.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5F, 45F, 5F, 5F, 630F, 430F);
        this.ScaleList.Name = "ScaleList";
        this.ScaleList.Padding = new Renvaren.UIElements.Thickness(1F);
        this.ScaleList.SelectedBackColor = System.Drawing.Color.DimGray;
        this.ScaleList.SelectedDataTemplate = this.checkScaleTemplate1;
        this.ScaleList.TabIndex = 4;
        // 
        // checkScaleTemplate1
        // 
        this.checkScaleTemplate1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0F, 0F, 0F, 0F, 600F, 80F);
        this.checkScaleTemplate1.Name = "checkScaleTemplate1";
        // 
        // pLblTitle
        // 
        this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0F, 0F, 0F, 0F, 640F, 40F);
        this.pLblTitle.Name = "pLblTitle";
        this.pLblTitle.TabIndex = 3;
        // 
        // CheckScalePanel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Children.Add(this.ScaleList);
        this.Children.Add(this.pLblTitle);
        this.Size = new System.Drawing.Size(640, 480);
        this.checkScaleTemplate1.ResumeLayout();
        this.ResumeLayout();

        }


    }
}
