/*
 * Lets the user view and change the law setting and seal type, using MetroVersionManager to read
 * the current values and save new ones. On load, init reads pLaw and pSeal, checks the matching
 * radio buttons, enables or disables items, and starts pUiSeal. Both pUiSeal's SealChanged event
 * and option changes re-run ItemEnable. Cancel and Confirm stop pUiSeal before closing. Loading
 * turns the scale indicator off; closing turns it back on and sets user protection to "---".
 */
using System;
using System.Windows.Forms;
using CbWeightViewer.LanguageResources;
using DorteTor.AdvUIControls.Messagebox;
using Log;

namespace CbWeightViewer.Graphic
{
    internal partial class LawForm : Form
    {
        /// <summary>
        /// Law and seal names, compared as text in SetSelection and pBtnConfirm_Click; they start
        /// empty and are passed by ref to GetSealing in init.
        /// </summary>
        private string pLaw = string.Empty;
        private string pSeal = string.Empty;

        public LawForm()
        {
            InitializeComponent();
            pUiSeal.SealChanged += new UISeal.SealChangedHandler(this.pUiSeal_SealChanged);

            pOptSectionLaw.Text = Resource.str_Law;
            pOptSectionSeal.Text = Resource.str_sealType;
            pRadioEurope.Text = Resource.str_Europe;
            pRadioInational.Text = Resource.str_International;
            pRadioUSA.Text = Resource.str_USA;
            pRadioNotApproved.Text = Resource.str_NotApproved;
            pRadioSW.Text = Resource.str_SW;
            pRadioHW.Text = Resource.str_HW;
        }

        private void pUiSeal_SealChanged(bool isSealed)
        {
            this.ItemEnable(isSealed);
        }

        private void init()
        {            
            // SetSelection must run before ItemEnable, because ItemEnable reads the Checked state
            // of the radio buttons.
            bool sealing= MetroVersionManager.GetSealing(ref pLaw, ref pSeal);
            SetSelection();
            ItemEnable(sealing);
            pUiSeal.Start();
        }

        /// <summary>
        /// When pLegal is true, the whole option view is disabled so law and seal cannot be edited,
        /// and the software seal button shows only if Software is checked. The seal type radios are
        /// disabled while Not Approved is checked.
        /// </summary>
        private void ItemEnable(bool pLegal)
        {
            //显示软件铅封          
            pBtnSoftware.Visible = pLegal && pRadioSW.Checked;
            pRadioHW.Enabled = !pRadioNotApproved.Checked;
            pRadioSW.Enabled = !pRadioNotApproved.Checked;
            pOptionView.Enabled = !pLegal;
        }

        private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pUiSeal.Stop();
            this.Close();
        }

        private void pBtnConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            pUiSeal.Stop();
            try
            {
                string oldLaw = pLaw;
                string oldSeal = pSeal;
                // The codes passed to SetSealing are NotApproved 0, Europe 1, International 2, USA
                // 3, and Hardware 0, Software 1. For example, Europe with Software saves
                // SetSealing(1, 1). If no seal radio is checked, pSeal keeps its old value and
                // sealing stays 0.
                int law=0;
                int sealing=0;
                if (pRadioNotApproved.Checked)
                {
                    pLaw = "NotApproved";
                    law = 0;
                }
                if (pRadioEurope.Checked)
                {
                    pLaw = "Europe";
                    law = 1;
                }
                if (pRadioInational.Checked)
                {
                    pLaw = "International";
                    law = 2;
                }
                if (pRadioUSA.Checked)
                {
                    pLaw = "USA";
                    law = 3;
                }

                if (pRadioHW.Checked)
                {
                    pSeal = "Hardware";
                    sealing = 0;
                }
                if (pRadioSW.Checked)
                {
                    pSeal = "Software";
                    sealing = 1;
                }

                // An unchanged selection closes without asking or saving, and pUiSeal is left
                // stopped.
                if (pLaw == oldLaw && pSeal == oldSeal)
                {
                    Close();
                    return;
                }
                // Answering No returns without closing, so the form stays open with pLaw and pSeal
                // restored and pUiSeal started again.
                if (YesNoMessage.ShowDialog(Resource.str_SaveCurrentChanges) != DialogResult.Yes)
                {
                    pLaw = oldLaw;
                    pSeal = oldSeal;
                    pUiSeal.Start();
                    return;
                }

                MetroVersionManager.SetSealing(law, sealing);
                OkMessage.ShowDialog(Resource.str_SaveSuccess);
            }
            catch (Exception ex)
            {
                // Errors from the dialogs or from SetSealing are logged, and the form still closes
                // below.
                LogFile.ShowError(ex);
            }

            this.Close();
        }

        private void SetSelection()
        { 
            // An empty or unmatched value checks nothing and leaves the radios in that section as
            // they were.
            switch (pLaw)
            {
                case "NotApproved": pRadioNotApproved.Checked = true;
                    break;
                case "Europe": pRadioEurope.Checked = true; 
                    break;
                case "International": pRadioInational.Checked = true; 
                    break;
                case "USA": pRadioUSA.Checked = true;
                    break;
            }

            switch (pSeal)
            {
                case "Hardware": pRadioHW.Checked = true;
                    break;
                case "Software": pRadioSW.Checked = true;
                    break;
            }
        }

        private void pBtnSoftware_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // The counter for f.User is incremented, and the removal is reported, only when
                // the password form returns OK.
                YearPwdForm f = new YearPwdForm(true);
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    MetroVersionManager.IncrementCounter(f.User);
                    OkMessage.ShowDialog(Resource.str_SWSealRemoved);
                }
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pOptionView_ItemChanged(object sender, Renvaren.UIElements.UIOptionActionEventArgs e)
        {
            // Option changes read IsLegalInstrument here instead of using the value that init got
            // from GetSealing.
            this.ItemEnable(MetroVersionManager.IsLegalInstrument);
        }

        private void LawForm_Load(object sender, EventArgs e)
        {
            init();
            ScaleManager.Instance.SetIndicatorEnabled(false);
        }

        private void LawForm_Closed(object sender, EventArgs e)
        {
            ScaleManager.Instance.SetIndicatorEnabled(true);

            MetroVersionManager.SetUserProtection("---");
        }
    }
}
