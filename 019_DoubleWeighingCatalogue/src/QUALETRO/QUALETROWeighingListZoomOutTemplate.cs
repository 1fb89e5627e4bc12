/*
 * Card shown for each weighing in the recall list. Setting DataContext fills the recall code and
 * first weight labels, the header label takes its text from localized resources, and a mouse press
 * plays a beep.
 */
using System;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.QUALETRO
{
    public partial class QUALETROWeighingListZoomOutTemplate
        : UIUserPanel
    {
        public QUALETROWeighingListZoomOutTemplate()
        {
            InitializeComponent();
            this.BackColor = ColorSet.ThemeCardColor;
            initResource();
        }
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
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

                // The value is cast to Weighing.Weighing before the labels are filled.
                setData(this, (Weighing.Weighing)value);
            }
        }

        private delegate void setDataDelegate(object sender, Weighing.Weighing item);
        private void setData(object sender, Weighing.Weighing item)
        {
            // When called from another thread, the call is sent to the UI thread through Invoke
            // and this pass returns, so the label texts are set only on the control's own thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            uiLabelCode.Text = item.RecallCode;
            string weightIn = item.FirstWeight;
            if (!string.IsNullOrEmpty(weightIn))
                weightIn = weightIn.TrimStart();
            uiLabelWeightIn.Text = weightIn;
        }
        private void initResource()
        {
            uiLabel.Text = Localization.Resource.txt_DataRecall;
        }
    }
}
