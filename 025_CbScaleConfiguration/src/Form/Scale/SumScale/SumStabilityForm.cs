/*
 * Shows a maximized, borderless form with a sum-scale stability panel and a close button. The
 * caller constructs it and then calls Init, which passes the scale to the panel and appends the
 * scale's instance name to the panel title.
 */
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using Renvaren.UIElements;


namespace CbScaleConfiguration.Form.Scale.SumScale
{
    partial class SumStabilityForm : System.Windows.Forms.Form
    {
        #region Event

        internal SumStabilityForm()
        {
            InitializeComponent();
        }
        public void Init(CbScaleCommunication.Scale scale)
        {
            stabilityPanel1.Init(scale);

            // Appending rather than replacing means each further Init call adds the name again.
            stabilityPanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
