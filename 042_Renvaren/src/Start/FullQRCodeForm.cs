/*
 * Displays a caller-supplied QR code bitmap in a borderless form sized to the primary screen's
 * working area, with a localized button that closes it.
 */
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace Start
{
    /// <summary>
    /// finestra che visualizza in grande la QRCode
    /// </summary>
    public partial class FullQRCodeForm : Form
    {
        public FullQRCodeForm(Bitmap QRCode)
        {
            InitializeComponent();

            this.Bounds = Screen.PrimaryScreen.WorkingArea;

            //testi pulsanti e label
            this.pLblTitle.Text = "QRCode";
            this.btnClose.Text = StartResourceManager.Instance.GetString("CloseForm");
            
            // The designer places the image in a centred 380x380 cell with stretch mode, so a
            // bitmap of any size is scaled to that square.
            this.imgQRCode.Image = QRCode;

            this.Refresh();
        }

        private void btnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
