/*
 * Wires the two numeric text boxes to a caller-supplied virtual keyboard, and disables the port
 * combo box whenever MetroVersionManager.IsLegalInstrument is true.
 */
using System.Windows.Forms;
using System.Resources;

using Renvaren.UIElements;
using Renvaren.Drawing;

using DorteTor.AdvUIControls;
using CbWeightViewer;

namespace CbScaleConfiguration.Panel.InternalScale
{
    internal partial class EMULACmaPanel : UIUserPanel
    {
        public void InitKeyboard(DorteTor.AdvUIControls.AdvKeyboard pKey) {
            pTxtDest.SetVirtualKeyboard(pKey);
            pTxtTempolet.SetVirtualKeyboard(pKey);
        }
        
        public EMULACmaPanel()
        {
            InitializeComponent();
        }

        public void Init() {
            // The constructor does not set this, so the port stays enabled until Init runs.
            pComboPort.Enabled = !MetroVersionManager.IsLegalInstrument;
        }
    }
}
