/*
 * A one-line list row that shows a record's Code in a single full-width label. Setting DataContext
 * casts the value to CodeOnly and writes its Code into the label, using the UI thread when needed.
 * Mouse presses on the inner grid are forwarded to the panel's own handlers, so the panel beeps
 * and raises its events wherever it is touched.
 */
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace Catalogue.Code
{
    public partial class CodeListTemplate : UIUserPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CodeListTemplate() : base()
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
            // Plays the click beep before the base handling raises the event.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            // Re-raises the inner grid's press as the panel's own, so the beep also plays for
            // clicks on the label area.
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
                // The value must be a CodeOnly; any other type throws at the cast.
                setData(this, (CodeOnly)value);
            }
        }

        private delegate void setDataDelegate(object sender, CodeOnly item);
        private void setData(object sender, CodeOnly item)
        {
            if (this.InvokeRequired)
            {
                // Invoke runs setData again on the UI thread and waits for it; return stops this
                // thread from setting the label a second time.
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }
            this.uiLabelCode.Text = item.Code;
        }

    }
}
