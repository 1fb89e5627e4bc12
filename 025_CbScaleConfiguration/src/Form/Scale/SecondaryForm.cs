/*
 * Maximized, borderless form around one scale's secondary panel; Init binds the whole scale as
 * DataContext but initializes the panel from its PARAM_N_RANG value only, then attaches an
 * on-screen keyboard and titles the panel.
 */
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using DorteTor.AdvUIControls;
using CbScaleCommunication;
using CbScaleConfiguration.Panel;

namespace CbScaleConfiguration.Form.Scale
{
    partial class SecondaryForm : System.Windows.Forms.Form
    {
        #region Methods

        public void Init(CbScaleCommunication.Scale scale)
        {
            // Init DataContext
            this.secondaryPanel1.DataContext = scale;
            this.secondaryPanel1.Init(scale.PARAM_N_RANG);

            // Keyboard
            InitKeyboard();
            // Appends the instance name to the panel's existing title text.
            this.secondaryPanel1.pLblTitle.Text += scale.InstanceName.ToString();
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
