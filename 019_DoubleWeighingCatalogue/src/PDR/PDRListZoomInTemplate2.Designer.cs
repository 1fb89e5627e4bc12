namespace DoubleWeighingCatalogue.PDR
{
    using AdvUIControls;
    using Renvaren.UIElements;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PDRListZoomInTemplate2 : UIUserPanel
    {
        // Fields
        private IContainer components;
        private UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelMaxWeightText;
        private AdvUILabel uiLabelWeighingDateText;
        private AdvUILabel uiLabelMaxWeight;
        private AdvUILabel uiLabelWeighingDate;

        // Methods
        public PDRListZoomInTemplate2()
        {
            this.InitializeComponent();
            this.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            this.initResource();
        }

        private void initResource()
        {
            this.uiLabelMaxWeightText.Text = Localization.Resource.txt_MaxWeight;
            this.uiLabelWeighingDateText.Text = Localization.Resource.txt_WeighingDate;
        }

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                this.setData(this, (PDR)value);
            }
        }

        private void setData(object sender, PDR item)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new setDataDelegate(this.setData), new object[] { sender, item });
            }
            else
            {
                if (item.WeighingDate.HasValue)
                {
                    this.uiLabelWeighingDate.Text = item.WeighingDate.Value.ToString("d");
                }
                else this.uiLabelWeighingDate.Text = string.Empty;
                if (!string.IsNullOrEmpty(item.MaxWeight))
                {
                    this.uiLabelMaxWeight.Text = item.MaxWeight.TrimStart(null);
                }
                else this.uiLabelMaxWeight.Text = string.Empty;
            }
        }

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelMaxWeightText = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDateText = new AdvUIControls.AdvUILabel();
            this.uiLabelMaxWeight = new AdvUIControls.AdvUILabel();
            this.uiLabelWeighingDate = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelMaxWeightText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeighingDateText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelMaxWeight, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeighingDate, 1, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 535, 345);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseDown);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelMaxWeightText
            // 
            this.uiLabelMaxWeightText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 220, 69);
            this.uiLabelMaxWeightText.Name = "uiLabelMaxWeightText";
            this.uiLabelMaxWeightText.TabIndex = 1;
            this.uiLabelMaxWeightText.Text = "Max weight";
            // 
            // uiLabelWeighingDateText
            // 
            this.uiLabelWeighingDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 220, 69);
            this.uiLabelWeighingDateText.Name = "uiLabelWeighingDateText";
            this.uiLabelWeighingDateText.TabIndex = 1;
            this.uiLabelWeighingDateText.Text = "Weighing date";
            // 
            // uiLabelMaxWeight
            // 
            this.uiLabelMaxWeight.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelMaxWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 314, 69);
            this.uiLabelMaxWeight.Name = "uiLabelMaxWeight";
            this.uiLabelMaxWeight.TabIndex = 5;
            // 
            // uiLabelWeighingDate
            // 
            this.uiLabelWeighingDate.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeighingDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 314, 69);
            this.uiLabelWeighingDate.Name = "uiLabelWeighingDate";
            this.uiLabelWeighingDate.TabIndex = 5;
            // 
            // PDRListZoomInTemplate2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(535, 345);
            this.ResumeLayout();
        }

        // Nested Types
        private delegate void setDataDelegate(object sender, PDR item);
    }
}
