/*
 * Shows the calibration data panel for one scale in a borderless maximized form; Init passes the
 * scale to the panel, then builds an on-screen keyboard for it and appends the scale's instance
 * name to the panel's title.
 */
using DorteTor.AdvUIControls;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    internal partial class DataCalibrationForm : System.Windows.Forms.Form
    {
        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            calibrationDataPanel1.InitKeyboard(pKey);
        }

        internal DataCalibrationForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            calibrationDataPanel1.Init(scale);
            InitKeyboard();
            // The instance name is appended to the caption's current text, so the panel's existing
            // title stays as a prefix.
            AdvUICaption title = calibrationDataPanel1.pLblTitle;
            title.Text = title.Text + scale.InstanceName.ToString();
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
