/*
 * Maximized, borderless form around one scale's tare panel; Init binds the scale and titles the
 * panel but creates no on-screen keyboard, and the bottom-right button closes the form.
 */
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using DorteTor.AdvUIControls;
using CbScaleCommunication;
using CbScaleConfiguration.Panel;

namespace CbScaleConfiguration.Form.Scale
{
    partial class TareForm : System.Windows.Forms.Form
    {
        #region Methods

        public void Init(CbScaleCommunication.Scale scale)
        {
            // Init DataContext
            this.tarePanel1.DataContext = scale;
            this.tarePanel1.Init();
            // Appends the instance name to the panel's existing title text.
            this.tarePanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }

        #endregion

        #region Event Handlers

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
