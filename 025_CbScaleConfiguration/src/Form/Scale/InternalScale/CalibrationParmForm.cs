/*
 * Hosts a calibration-parameter panel for one Scale. Init sets the scale as the panel's
 * DataContext, then creates an AdvKeyboard owned by this form and hands it to the panel. The close
 * button closes the form.
 */
namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using CbScaleConfiguration.Panel.InternalScale;
    using CbScaleCommunication;
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class CalibrationParmForm : System.Windows.Forms.Form
    {
        private AdvKeyboard pKey;

        private void InitKeyboard()
        {
            this.pKey = new AdvKeyboard(this);
            this.calibrationParamPanel1.InitKeyboard(this.pKey);
        }

        public CalibrationParmForm()
        {
            this.InitializeComponent();
        }

        public void Init(Scale scale)
        {
            ((UIControl) this.calibrationParamPanel1).DataContext = scale;
            // Unlike the fields form, the panel gets no separate Init call here.
            this.InitKeyboard();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
