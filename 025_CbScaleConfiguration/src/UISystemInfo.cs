/*
 * Shows a read-only system information screen. The constructor fills each value label once, from
 * version data and network address lookups, so the shown values are those read when the form was
 * built. The close button just closes the form.
 */
namespace CbScaleConfiguration
{
    internal partial class UISystemInfo : System.Windows.Forms.Form
    {
        public UISystemInfo()
        {
            InitializeComponent();
            // Joins two values on one line: the BSP text, then the GPIO text inside "[GPIO:" and
            // "]".
            this.uiLabelBSPValue.Text = CbWeightViewer.VersionManager.BSPInfo + "[GPIO:" + CbWeightViewer.VersionManager.GPIOInfo + "]";
            this.uiLabelPatchValue.Text = CbWeightViewer.VersionManager.PatchVersion;
            this.uiLabelSoftwareValue.Text = CbWeightViewer.VersionManager.SoftwareInfo;
            this.uiLabelIPValue.Text = DorteTor.Network.NetInfo.GetEthIpAddress();
            this.uiLabelMACValue.Text = DorteTor.Network.NetInfo.GetEthMAC();
            this.uiLabelTypeValue.Text = CbWeightViewer.VersionManager.DDType.ToString();
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }
    }
}
