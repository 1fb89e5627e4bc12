/*
 * A one-line list row that shows a record's Description in a single full-width label. Setting
 * DataContext casts the value to CodeDescImg and writes its Description into the label, using the
 * UI thread when needed. Presses on the inner grid are forwarded to the panel's own handlers, so
 * the panel beeps and raises its events wherever it is touched.
 */
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace Catalogue.CodeDescImg
{
    public partial class DescListTemplate : UIUserPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DescListTemplate()
            : base()
        {
            InitializeComponent();
        }


        #region On Events
        /// <summary>
        /// On Mouse Down
        /// </summary>
        /// <param name="e"></param> 
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Beeps before the base handling, for direct and forwarded presses alike.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
        #endregion On Events

        public override object DataContext
        {
            get { return base.DataContext; }
            set
            {
                base.DataContext = value;
                // The value must be a CodeDescImg; a CodeOnly that is not a CodeDescImg throws
                // here.
                setData(this, (CodeDescImg)value);
            }
        }

        private delegate void setDataDelegate(object sender, CodeDescImg item);
        private void setData(object sender, CodeDescImg item)
        {
            if (this.InvokeRequired)
            {
                // Invoke marshals the call to the UI thread and waits; return skips the second
                // write from the calling thread.
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            this.uiLabelDescription.Text = item.Description;
        }

    }
}
