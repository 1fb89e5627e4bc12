/*
 * Shows one scale's sum settings panel full screen. After the constructor builds the controls,
 * Init hands the scale to the panel, attaches an AdvKeyboard created for this form, and extends
 * the panel title; the close button closes the form.
 */
using CbScaleConfiguration;
using CbScaleConfiguration.Panel.SumScale;
using CbScaleConfiguration.Resource;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;
using CbWeightViewer;
using Renvaren.UIElements;
using ScaleDefinition;

namespace CbScaleConfiguration.Form.Scale.SumScale
{
    internal partial class SpecificSumForm : System.Windows.Forms.Form
    {
        private AdvKeyboard pKey;

        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            specificPanel1.InitKeyboard(pKey);
        }

        internal SpecificSumForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            specificPanel1.Init(scale);
            InitKeyboard();
            // Adds the instance name after the existing title text rather than replacing it.
            specificPanel1.pLblTitle.Text += scale.InstanceName.ToString();
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
