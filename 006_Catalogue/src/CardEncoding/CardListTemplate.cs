/*
 * Shows one card encoding entry as a small tile with the card code on the top row and the user
 * code below it. Setting DataContext stores the value and copies both codes into the labels,
 * switching to the UI thread first when needed. A press plays the beeper before normal handling,
 * and a release over the inner grid is re-raised as the tile's own mouse-up.
 */
using System.ComponentModel;

using System.Drawing;

using Renvaren.UIElements;

using AdvUIControls;



namespace Catalogue.CardEncoding

{
    internal class CardListTemplate : UIUserPanel

    {

        private IContainer components;

        private UIGridPanel uiGridPanel;

        private AdvUILabel uiLabelCardCode;

        private AdvUILabel uiLabelUserCode;



        private delegate void setDataDelegate(object sender, CardEncoding item);



        public CardListTemplate()

        {

            InitializeComponent();

        }



        protected override void OnMouseDown(UIMouseEventArgs e)

        {

            AdvUIControls.Media.Beeper.Instance.Play();



            base.OnMouseDown(e);

        }

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)

        {

            // The grid stretches over the whole tile, so releases land here; re-raising them lets
            // handlers attached to the tile see the click.
            OnMouseUp(e);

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

                // The cast throws InvalidCastException for anything but a CardEncoding; a null
                // value passes the cast but then fails inside setData on item.CardCode.
                setData(this, (CardEncoding)value);

            }

        }

        private void setData(object sender, CardEncoding item)

        {

            if (InvokeRequired)

            {

                // Invoke waits until setData has run again on the UI thread; the return stops the
                // labels from being touched on the calling thread.
                Invoke(new setDataDelegate(setData), new object[] { sender, item });

                return;

            }

            uiLabelCardCode.Text = item.CardCode;

            uiLabelUserCode.Text = item.UserCode;

        }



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

            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();

            this.uiLabelCardCode = new AdvUIControls.AdvUILabel();

            this.uiLabelUserCode = new AdvUIControls.AdvUILabel();

            this.SuspendLayout();

            // uiGridPanel

            this.uiGridPanel.Children.Add(this.uiLabelCardCode, 0, 0);

            this.uiGridPanel.Children.Add(this.uiLabelUserCode, 0, 1);

            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 104);

            this.uiGridPanel.Name = "uiGridPanel";

            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.MouseUp += uiGridPanel_MouseUp;



            // uiLabelCardCode

            this.uiLabelCardCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 52);

            this.uiLabelCardCode.Name = "uiLabelCardCode";

            this.uiLabelCardCode.Padding = new Renvaren.UIElements.Thickness(3);

            // uiLabelUserCode

            this.uiLabelUserCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);

            this.uiLabelUserCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 52);

            this.uiLabelUserCode.Name = "uiLabelUserCode";

            this.uiLabelUserCode.Padding = new Renvaren.UIElements.Thickness(3);

            this.uiLabelUserCode.TabIndex = 1;

            // CardListTemplate

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Children.Add(this.uiGridPanel);

            this.EnableScroll = false;

            this.Padding = new Renvaren.UIElements.Thickness(3);

            this.RoundedCornerRadius = 3;

            this.Size = new System.Drawing.Size(260, 110);

            this.ResumeLayout();

        }

    }

}
