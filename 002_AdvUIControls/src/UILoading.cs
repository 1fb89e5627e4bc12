using System.ComponentModel;
using System.Drawing;
#if DORTETOR
using DorteTor.AdvUIControls.Base;
#else
using AdvUIControls.Base;
#endif
using Renvaren.UIElements;

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    /// <summary>
    /// Represents a panel with a circular progress bar and a customized loading text.
    /// </summary>
    internal class UILoading : BasePanel
    {
        private System.ComponentModel.IContainer components = null;
        private Renvaren.UIElements.UIGridPanel gridPanel;
        private AdvUICircularProgressBar circularPB;
        private AdvUILabel lblOperation;

        /// <summary>
        /// Initializes a new instance of the UILoading class, given the text to display.
        /// </summary>
        /// <param name="loadingText">Text of currently ongoing operation</param>
        public UILoading(string loadingText)
		{
			InitializeComponent();
            // Set after InitializeComponent so the border is removed whatever the base panel sets.
            this.BorderThickness = 0;
			this.lblOperation.Text = loadingText;

		}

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

        private void InitializeComponent()
        {
            this.gridPanel = new Renvaren.UIElements.UIGridPanel();
            this.circularPB = new AdvUICircularProgressBar();
            this.lblOperation = new AdvUILabel();
            this.SuspendLayout();
            // 
            // gridPanel
            // 
            this.gridPanel.Children.Add(this.circularPB, 0, 0);
            this.gridPanel.Children.Add(this.lblOperation, 0, 1);
            this.gridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.gridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 246, 146);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.gridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // circularPB
            // 
            this.circularPB.Indeterminate = true;
            this.circularPB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 100, 100);
            this.circularPB.LowerSecondaryText = null;
            this.circularPB.Name = "circularPB";
            this.circularPB.Padding = new Renvaren.UIElements.Thickness(5);
            this.circularPB.UpperSecondaryText = null;
            // 
            // lblOperation
            // 
            this.lblOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 246, 35);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.TabIndex = 1;
            this.lblOperation.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // UILoading
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.gridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(2);
            this.RoundedCornerRadius = 5;
            this.Size = new System.Drawing.Size(250, 150);
            this.ResumeLayout();
        }
    }
}
