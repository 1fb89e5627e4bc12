/*
 * Shows a software-activation screen for a given software code and version, with its texts taken
 * from StartResourceManager. Each of two buttons opens its own modal activation dialog, either
 * QRCodeKeyForm or PublicCodeForm, and copies that dialog's KeyValid result. The form closes
 * itself once a key is valid, so the caller can read KeyValid after the form returns.
 */
using System.Text;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace Start
{
    internal partial class ActivationForm : Form
    {
        public ActivationForm(string softwareCode ,string softwareVersion)
        {
            InitializeComponent();

            // Covers the primary screen's working area, replacing the 640x480 size set in the
            // designer.
            Bounds = Screen.PrimaryScreen.WorkingArea;

            lblCaption.Text = StartResourceManager.Instance.GetString("SoftwareActivation");
            lblProgramCode.Text = StartResourceManager.Instance.GetString("SoftwareCode");
            lblProgramVersion.Text =  StartResourceManager.Instance.GetString("SoftwareVersion");
            lblQrCode.Text =  StartResourceManager.Instance.GetString("QRcodeInfo");
            lblPublicCode.Text =  StartResourceManager.Instance.GetString("PublicCodeInfo");
            lblActivationType.Text = StartResourceManager.Instance.GetString("ActivationType");

            lblProgram.Text = softwareCode;
            lblVersion.Text = softwareVersion;

            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            btnQRcode.Text = StartResourceManager.Instance.GetString("QRcode");
            btnPublicCode.Text = StartResourceManager.Instance.GetString("PublicCode");

            this.SoftwareCode = softwareCode;
            this.SoftwareVersion = softwareVersion;
        }
        
        private string SoftwareCode { get; set; }
        private string SoftwareVersion { get; set; }

        /// <summary>
        /// Stays false until an activation dialog reports a valid key; each dialog run overwrites
        /// it with that dialog's result.
        /// </summary>
        public bool KeyValid { get; private set; }

        private void btnQRcode_Click(object sender, UIMouseEventArgs e)
        {
            lblQrCode.Text = StartResourceManager.Instance.GetString("Wait");
            // Repaints now so the "Wait" text is visible before the modal dialog takes over.
            lblQrCode.Refresh();

            var keyForm = new QRCodeKeyForm(this.SoftwareCode, this.SoftwareVersion); 
            keyForm.ShowDialog();
            keyForm.Dispose();

            lblQrCode.Text = StartResourceManager.Instance.GetString("QRcodeInfo");

            KeyValid = keyForm.KeyValid;

            // On failure the form stays open, so the user can try again or choose the other
            // method.
            if (keyForm.KeyValid)
            {
                //Close, l'app è già attivata
                Close();
            }
        }

        private void btnPublicCode_Click(object sender, UIMouseEventArgs e)
        {
            var codeForm = new PublicCodeForm(this.SoftwareCode, this.SoftwareVersion);
            codeForm.ShowDialog();
            codeForm.Dispose();

            KeyValid = codeForm.KeyValid;

            if (codeForm.KeyValid)
            {
                //Close, l'app è già attivata
                Close();
            }
        }

        /// <summary>
        /// The designer also wires this handler to uiGridPanel1's Click, so a click on that panel
        /// closes the form too.
        /// </summary>
        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }
    }
}
