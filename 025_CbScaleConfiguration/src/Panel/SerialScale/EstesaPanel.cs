/*
 * Drives a serial scale's settings panel. The constructor fills the fixed choice lists. Init fills
 * and binds the COM port list, locks the calibration fields on a legal instrument, and hides the
 * port row for a network scale. ManageFields shows or hides the MAX1/MAX2 rows to match the range
 * count chosen in pComboNrang. The pInit flag keeps the range combo's change handler from calling
 * ManageFields before Init has run, so Init must follow construction.
 */
using System;
using CbWeightViewer;
using DorteTor.AdvUIControls;

namespace CbScaleConfiguration.Panel.SerialScale
{
    internal partial class EstesaPanel : Renvaren.UIElements.UIUserPanel
    {
        /// <summary>
        /// Set only by Init; until then, selection changes on the range combo are ignored.
        /// </summary>
        private bool pInit = false;

        /// <summary>
        /// Attaches the given on-screen keyboard to the three numeric text boxes.
        /// </summary>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            this.pTxtCapacity.SetVirtualKeyboard(pKey);
            this.pTxtMAX1.SetVirtualKeyboard(pKey);
            this.pTxtMAX2.SetVirtualKeyboard(pKey);
        }

        public EstesaPanel()
        {
            this.InitializeComponent();

            this.pComboNrang.StringData = new string[] { "1", "2MD", "2ME", "3MD", "3ME" };
            this.pComboTipoest.StringData = new string[] { "SINGOLA", "DUPLEX-A", "DUPLEX-B", "DUPLEX-C", "DUPLEX-D" };
            this.pComboMODOEST.StringData = new string[] { "HALF-DUP", "FULL-DUP" };
            this.pComboDD.StringData = new string[] { "0.001", "0.002", "0.005", "0.010", "0.020", "0.050", "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200" };
        }

        public void Init(Boolean netScale)
        {
            this.pInit = true;            

            // Unlike the other combos, the port combo is filled from the COM ports found at
            // runtime and bound here.
            this.pComboPort.StringData = CbHardwareConfiguration.Command.GetCOMList().ToArray();
            this.pComboPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_PORT", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            // On a legal instrument, these fields are disabled so their values cannot be edited.
            bool islicense = MetroVersionManager.IsLegalInstrument;
            this.pComboNrang.Enabled = !islicense;
            this.pComboDD.Enabled = !islicense;
            this.pComboPort.Enabled = !islicense;
            this.pTxtCapacity.Enabled = !islicense;
            this.pTxtMAX1.Enabled = !islicense;
            this.pTxtMAX2.Enabled = !islicense;

            // Called once here because the handler did nothing before pInit was set. It reads the
            // range value already bound to the combo.
            this.ManageFields();


            this.pLblCom.Visible = this.pComboPort.Visible = (!netScale);
        }

        private void ManageFields()
        {
            bool islicense = MetroVersionManager.IsLegalInstrument;

            // "1" hides both MAX rows, "2MD"/"2ME" shows only MAX1, and "3ME"/"3MD" shows both. On
            // a legal instrument the shown rows stay hidden too. Any other text, including empty,
            // leaves visibility unchanged.
            switch (this.pComboNrang.Text)
            {
                case "1":
                    this.pLblMAX1.Visible = false;
                    this.pLblMAX2.Visible = false;
                    this.pTxtMAX1.Visible = false;
                    this.pTxtMAX2.Visible = false;                    
                    break;

                case "2MD":
                case "2ME":
                    this.pLblMAX1.Visible = !islicense;
                    this.pLblMAX2.Visible = false;
                    this.pTxtMAX1.Visible = !islicense;
                    this.pTxtMAX2.Visible = false;
                    break;

                case "3ME":
                case "3MD":
                    this.pLblMAX1.Visible = !islicense;
                    this.pLblMAX2.Visible = !islicense;
                    this.pTxtMAX1.Visible = !islicense;
                    this.pTxtMAX2.Visible = !islicense;
                    break;


                default:
                    break;
            }
        }

        private void pComboNrang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.pInit)
                return;

            this.ManageFields();
        }
    }
}
