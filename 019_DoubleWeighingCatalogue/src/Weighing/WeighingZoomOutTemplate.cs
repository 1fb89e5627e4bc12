/*
 * A compact tile that shows a weighing record's id with its first and second date and time.
 * Setting DataContext stores the record and fills the labels on the UI thread. Mouse events from
 * the inner grid, which covers the tile, are passed to the panel's own handlers, with a beep on
 * press, so the tile reacts as one control.
 */
using System;
using AdvUIControls;
using Renvaren.UIElements;
using AdvUIControls.Media;

namespace DoubleWeighingCatalogue.Weighing
{
	public class WeighingZoomOutTemplate : UIUserPanel
	{
        public WeighingZoomOutTemplate()
		{
			InitializeComponent();
		}


        /// <summary>
        /// Raising the panel's own Click lets the tile's subscribers receive clicks that land on
        /// the grid.
        /// </summary>
        private void uiGridPanel_Click(object sender, UIMouseEventArgs e)
        {
            base.OnClick(e);
        }

        private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
        {
            // The beep plays before the press is forwarded, so every mouse down gives feedback.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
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
                // The cast requires a Weighing; the labels are refreshed right after the base
                // value is stored.
                setData(this, (Weighing)value);
			}
		}


        private delegate void setDataDelegate(object sender, Weighing item);
        private void setData(object sender, Weighing item)
        {
            // Off the UI thread, Invoke re-runs this method there and the return skips the direct
            // update.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            // Only the id needs converting to text; date and time strings are copied unchanged,
            // without trimming.
            this.uiLabelId.Text = Convert.ToString(item.Id);
            this.uiLabelFirstDate.Text = item.FirstDate;
            this.uiLabelFirstTime.Text = item.FirstTime;
            this.uiLabelSecondDate.Text = item.SecondDate;
            this.uiLabelSecondTime.Text = item.SecondTime;
        }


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
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelId = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstDate = new AdvUIControls.AdvUILabel();
            this.uiLabelFirstTime = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondDate = new AdvUIControls.AdvUILabel();
            this.uiLabelSecondTime = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelId, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelFirstDate, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelFirstTime, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelSecondDate, 0, 2);
            this.uiGridPanel.Children.Add(this.uiLabelSecondTime, 1, 2);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 254, 104);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseDown);
            this.uiGridPanel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_Click);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelId
            // 
            this.uiLabelId.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 127, 34);
            this.uiLabelId.Name = "uiLabelId";
            this.uiLabelId.Padding = new Renvaren.UIElements.Thickness(3);
            // 
            // uiLabelFirstDate
            // 
            this.uiLabelFirstDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 127, 34);
            this.uiLabelFirstDate.Name = "uiLabelFirstDate";
            this.uiLabelFirstDate.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstDate.TabIndex = 1;
            // 
            // uiLabelFirstTime
            // 
            this.uiLabelFirstTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 127, 34);
            this.uiLabelFirstTime.Name = "uiLabelFirstTime";
            this.uiLabelFirstTime.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelFirstTime.TabIndex = 2;
            // 
            // uiLabelSecondDate
            // 
            this.uiLabelSecondDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 127, 34);
            this.uiLabelSecondDate.Name = "uiLabelSecondDate";
            this.uiLabelSecondDate.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondDate.TabIndex = 1;
            // 
            // uiLabelSecondTime
            // 
            this.uiLabelSecondTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 127, 34);
            this.uiLabelSecondTime.Name = "uiLabelSecondTime";
            this.uiLabelSecondTime.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelSecondTime.TabIndex = 2;
            // 
            // WeighingZoomOutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 110);
            this.ResumeLayout();
        }

        #endregion

        /// <summary>
        /// Id sits alone in row 0; rows 1 and 2 hold first and second date in column 0 and the
        /// matching time in column 1.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelId;
        private AdvUILabel uiLabelFirstDate;
        private AdvUILabel uiLabelFirstTime;
        private AdvUILabel uiLabelSecondDate;
        private AdvUILabel uiLabelSecondTime; 

    }
}
