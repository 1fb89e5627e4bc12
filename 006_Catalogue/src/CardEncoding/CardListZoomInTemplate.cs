/*
 * Shows one card encoding entry as a larger tile laid out as a two-by-two grid, with captions in
 * the left column and values in the right, the card code on the first row and the user code on the
 * second. The constructor builds the controls and then replaces the designer's caption text with
 * localized strings. Setting DataContext fills the value labels on the UI thread, and mouse
 * handling matches the compact tile: a beep on press, and grid releases re-raised on the tile.
 */
using System.ComponentModel;

using System.Drawing;

using Renvaren.UIElements;

using AdvUIControls;



namespace Catalogue.CardEncoding

{
    internal class CardListZoomInTemplate : UIUserPanel

    {

        private IContainer components;

        private UIGridPanel uiGridPanel;

        private AdvUILabel uiLabelCardCodeText;

        private AdvUILabel uiLabelCardCode;

        private AdvUILabel uiLabelUserCodeText;

        private AdvUILabel uiLabelUserCode;



        private delegate void setDataDelegate(object sender, CardEncoding item);



        public CardListZoomInTemplate()

        {

            InitializeComponent();



            // Must run after InitializeComponent, which both creates the caption labels and gives
            // them fixed English text that this overwrites.
            initResource();

        }

        private void initResource()

        {

            this.uiLabelCardCodeText.Text = Catalogue.Localization.Resource.txt_CardCode;

            this.uiLabelUserCodeText.Text = Catalogue.Localization.Resource.txt_UserCode;

        }



        protected override void OnMouseDown(UIMouseEventArgs e)

        {

            AdvUIControls.Media.Beeper.Instance.Play();



            base.OnMouseDown(e);

        }

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)

        {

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

                setData(this, (CardEncoding)value);

            }

        }

        private void setData(object sender, CardEncoding item)

        {

            if (InvokeRequired)

            {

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

            this.uiLabelCardCodeText = new AdvUIControls.AdvUILabel();

            this.uiLabelCardCode = new AdvUIControls.AdvUILabel();

            this.uiLabelUserCodeText = new AdvUIControls.AdvUILabel();

            this.uiLabelUserCode = new AdvUIControls.AdvUILabel();

            this.SuspendLayout();

            // uiGridPanel

            this.uiGridPanel.Children.Add(this.uiLabelCardCodeText, 0, 0);

            this.uiGridPanel.Children.Add(this.uiLabelCardCode, 1, 0);

            this.uiGridPanel.Children.Add(this.uiLabelUserCodeText, 0, 1);

            this.uiGridPanel.Children.Add(this.uiLabelUserCode, 1, 1);

            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 529, 339);

            this.uiGridPanel.Name = "uiGridPanel";

            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative));

            this.uiGridPanel.MouseUp += uiGridPanel_MouseUp;

            // uiLabelCardCodeText

            this.uiLabelCardCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);

            this.uiLabelCardCodeText.Name = "uiLabelCardCodeText";

            this.uiLabelCardCodeText.TabIndex = 1;

            this.uiLabelCardCodeText.Text = "Card code";

            // uiLabelCardCode

            this.uiLabelCardCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);

            this.uiLabelCardCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);

            this.uiLabelCardCode.Name = "uiLabelCardCode";

            this.uiLabelCardCode.TabIndex = 1;

            // uiLabelUserCodeText

            this.uiLabelUserCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);

            this.uiLabelUserCodeText.Name = "uiLabelUserCodeText";

            this.uiLabelUserCodeText.TabIndex = 1;

            this.uiLabelUserCodeText.Text = "User code";

            // uiLabelUserCode

            this.uiLabelUserCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);

            this.uiLabelUserCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);

            this.uiLabelUserCode.Name = "uiLabelUserCode";

            this.uiLabelUserCode.TabIndex = 2;

            // CardListZoomInTemplate

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Children.Add(this.uiGridPanel);

            this.EnableScroll = false;

            this.Padding = new Renvaren.UIElements.Thickness(3);

            this.RoundedCornerRadius = 3;

            this.Size = new System.Drawing.Size(520, 340);

            this.ResumeLayout();

        }

    }

}
