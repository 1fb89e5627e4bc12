/*
 * A detail panel showing a caption label next to a record's Code in a larger font. The constructor
 * builds the controls and then swaps the designer's fixed "Code" caption for the localized text.
 * Setting DataContext casts the value to CodeOnly and writes its Code into the value label on the
 * UI thread. Mouse presses on the inner grid are forwarded so the panel beeps and raises its own
 * events.
 */
using System;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace Catalogue.Code
{
    public partial class CodeListZoomInTemplate : UIUserPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CodeListZoomInTemplate()
        {

            InitializeComponent();
            // Must follow InitializeComponent, because the caption label is created there.
            initResource();
        }

#region Init Resource

        private void initResource()
        {
            // Replaces the designer's literal "Code" caption with the localized resource text.
            this.uiLabelCodeText.Text = Catalogue.Localization.Resource.txt_Code;
        }

        #endregion Init Resource

        #region On Events
        /// <summary>
        /// On Mouse Down
        /// </summary>
        /// <param name="e"></param> 
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Beeps on every press, including presses forwarded from the inner grid.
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

        /// <summary>
        /// Get or set data context 
        /// </summary>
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

        /// <summary>
        /// Delegate for set data
        /// </summary>
        private delegate void setDataDelegate(object sender, CodeOnly item);

        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="item"></param>
        private void setData(object sender, CodeOnly item)
        {
            if (this.InvokeRequired)
            {
                // Invoke marshals the call to the UI thread and waits; return prevents a second
                // write from the calling thread.
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCode.Text = item.Code;
        }

    }
}
