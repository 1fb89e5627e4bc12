/*
 * Shows a current weight and point count in two read-only, non-focusable text boxes, and relays
 * the cancel and confirm button clicks to outside subscribers through its own events. Callers push
 * display text in through the write-only WeightValue and PointsValue setters. They can switch the
 * confirm button on or off through EnableButtonConfirm. Cancel raises its event only after a
 * yes/no question answered Yes, while confirm raises its event at once. Both events pass null
 * instead of an EventArgs instance.
 */
using System;
using System.Windows.Forms;
using CbScaleConfiguration.Resource;

using Renvaren.UIElements;


namespace CbScaleConfiguration.Form.Scale.InternalScale
{
   internal partial class DataCurrentGenericScalePanel : UIUserPanel
   {
       public DataCurrentGenericScalePanel()
        {
            InitializeComponent();
        }

        #region Cancella
        private EventHandler uButtonCancelClickEventHandler;
        public event EventHandler ButtonCancel_Click
        {
            add
            {
                this.uButtonCancelClickEventHandler += value;
            }

            remove
            {
                this.uButtonCancelClickEventHandler -= value;
            }

        }

        private void uiButtonCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
                // The dialog blocks until answered, and on any answer other than Yes no event is
                // raised.
                if (DorteTor.AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resource.Resource.msg_ask_CancelProcedure) == DialogResult.Yes)
                {
                    // The delegate stays null until a handler is added through ButtonCancel_Click,
                    // so the check keeps an unsubscribed panel from throwing.
                    if (uButtonCancelClickEventHandler != null)
                        this.uButtonCancelClickEventHandler(this, null);
                }
        }
        #endregion

        #region Edit
        /// <summary>
        /// Reads and writes the confirm button's Enabled state directly; the panel keeps no copy of
        /// it.
        /// </summary>
        public bool EnableButtonConfirm
        {
            get { return this.uiButtonConfirm.Enabled; }
            set { uiButtonConfirm.Enabled = value; }
        }
        #endregion

        #region Ok

        private EventHandler uButtonOkClickEventHandler;
        public event EventHandler ButtonConfirm_Click
        {
            add
            {
                this.uButtonOkClickEventHandler += value;
            }

            remove
            {
                this.uButtonOkClickEventHandler -= value;
            }

        }

        private void uiButtonConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Unlike cancel, no confirmation is asked here.
            if (uButtonOkClickEventHandler != null)
                this.uButtonOkClickEventHandler(this, null);
        }
        #endregion

        #region Value

        // weight
        public string WeightValue
        {
            // Replaces the whole text; the boxes are read-only, so user input cannot overwrite it.
            set { this.uiTextBoxCurrentWeight.Text = value; }
        }

        // points
        public string PointsValue
        {
            set { this.uiTextBoxCurrentPoints.Text = value; }
        }


        #endregion   
     
   }
}
