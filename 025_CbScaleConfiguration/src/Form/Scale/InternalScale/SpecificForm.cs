/*
 * Maximized, borderless form around one scale's panel; the caller calls Init after construction,
 * which binds the scale, attaches an on-screen keyboard and titles the panel.
 */
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using DorteTor.AdvUIControls;
using CbScaleCommunication;
using CbScaleConfiguration.Panel.InternalScale;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class SpecificForm : System.Windows.Forms.Form
    {
        #region Methods

        public void Init(CbScaleCommunication.Scale scale)
        {
            // Init DataContext
            this.specificPanel1.DataContext = scale;
            this.specificPanel1.Init(scale);

            // Keyboard
            InitKeyboard();
            // Appends the instance name to the panel's existing title text.
            this.specificPanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }

        #endregion

        #region Event Handlers

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            // With no border or control box, this button is the form's only close control.
            Close();
        }
        #endregion
    }
}
