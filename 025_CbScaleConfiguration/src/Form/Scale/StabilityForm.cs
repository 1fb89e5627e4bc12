/*
 * Shows a maximized, borderless form holding one stability panel for a scale, plus a close button.
 * After construction the caller must call Init, which gives the scale to the panel, builds an
 * on-screen keyboard bound to this form and shares it with the panel, then labels the title.
 */
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using Renvaren.UIElements;


namespace CbScaleConfiguration.Form.Scale
{
    partial class StabilityForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created anew on each Init call and handed to the panel, so both use the same keyboard
        /// instance.
        /// </summary>
        AdvKeyboard pKey;

        #region UI Initialize

        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);

            //(stabilityPanel1)
            stabilityPanel1.InitKeyboard(pKey);

        }
        #endregion
        #region Event

        internal StabilityForm()
        {
            InitializeComponent();
        }
        public void Init(CbScaleCommunication.Scale scale)
        {
            stabilityPanel1.Init(scale);
            InitKeyboard();

            // The name is appended to the title text already there, so a second Init call appends
            // it again.
            stabilityPanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
