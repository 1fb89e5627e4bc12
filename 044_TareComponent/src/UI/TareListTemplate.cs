/*
 * Shows one tare as three stacked labels for code, description and value. Setting DataContext
 * fills the labels, switching to the UI thread when needed. The grid that covers the panel sends
 * its mouse events to the panel's base handlers.
 */
using System;
using TareComponent.UI;
using AdvUIControls;
using AdvUIControls.Media;

namespace TareComponent.UI
{
    /// <summary>
    /// Template for Tare Item
    /// </summary>
    public partial class TareListTemplate : Renvaren.UIElements.UIUserPanel
    {
        public TareListTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plays a beep on each direct press, then runs normal mouse-down handling.
        /// </summary>
        protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        #region UI Management
        /// <summary>
        /// Gets or sets the data context.
        /// </summary>
        /// <value>The data context.</value>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The cast throws InvalidCastException unless the value is a Tare; a null value
                // fails in setData when it reads item.Code.
                setData(this, (Tare)value);
            }
        }

        private delegate void setDataDelegate(object sender, Tare item);

        private void setData(object sender, Tare item)
        {
            // When called off the UI thread, it re-runs itself through Invoke with the same
            // arguments, so the labels are only set on the thread that owns them.
            if (InvokeRequired)
            {
                setDataDelegate method = new setDataDelegate(setData);
                Invoke(method, new object[] { sender, item });
            }
            else
            {
                uiLabelCode.Text = Convert.ToString(item.Code);
                uiLabelDescription.Text = item.Description;
                uiLabelValue.Text = item.Value;
            }
        }
        #endregion

        /// <summary>
        /// Calls base.OnMouseDown rather than the override, so presses that land on the grid raise
        /// the panel's event without the beep.
        /// </summary>
        private void uiUniformGrid_MouseDown(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void uiUniformGrid_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            base.OnClick(e);
        }

        private void uiUniformGrid_MouseUp(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }
    }
}
