/*
 * Lets the user choose which summable scales make up a sum setting, stored as scale names joined
 * by '+'. Both constructors fill pList with one ScaleCheck per name from ScaleManager and bind it
 * to the panel's list; the second also pre-checks names found in the scale's SumSetting. Confirm
 * rebuilds the string from the checked items, writes it back and closes the form.
 */
using System;
using System.Collections.Generic;
using CbScaleConfiguration;
using CbScaleConfiguration.Resource;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;
using CbWeightViewer;
using Renvaren.UIElements;
using ScaleDefinition;

namespace CbScaleConfiguration.Form.Scale
{
    internal partial class SumSettingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The same list is bound as the panel's data source and read back on confirm for each
        /// item's Checked flag.
        /// </summary>
        private List<Panel.ScaleCheck> pList = new List<CbScaleConfiguration.Panel.ScaleCheck>();
        private CbScaleCommunication.Scale pScale;
        private string pSetting = string.Empty;
        /// <summary>
        /// Stays empty unless confirm found at least one checked scale.
        /// </summary>
        public string Setting
        {
            get { return pSetting; }
        }
        public SumSettingForm()
        {
            InitializeComponent();
            List<string> lists = CbWeightViewer.ScaleManager.Instance.SummableScaleNameList;

            foreach (string str in lists)
            {
                CbScaleConfiguration.Panel.ScaleCheck check = new CbScaleConfiguration.Panel.ScaleCheck(str);
                pList.Add(check);
            }
            checkScalePanel1.ScaleList.DataSource = pList;

            this.checkScalePanel1.TitleLabel = CbScaleConfiguration.Resource.Resource.SumSettings;
        }

        public SumSettingForm(CbScaleCommunication.Scale scale,bool enabled)
        {
            InitializeComponent();
            pScale = scale;

            List<string> master = CbWeightViewer.ScaleManager.Instance.SummableScaleNameList; ;
            // For example "A+B" splits into A and B; a name is checked only on exact,
            // case-sensitive equality.
            string[] slave = scale.SumSetting.Split('+');
            foreach (string str in master)
            {
                Panel.ScaleCheck check = new CbScaleConfiguration.Panel.ScaleCheck(str);
                foreach (string s in slave)
                {
                    if (str == s)
                    {
                            check.Checked = true;
                    }
                }
                pList.Add(check);
            }
            // When enabled is false the list is disabled, so the preset checks are shown but not
            // meant to be edited.
            checkScalePanel1.ScaleList.Enabled = enabled;
            checkScalePanel1.ScaleList.DataSource = pList;

            this.checkScalePanel1.TitleLabel = CbScaleConfiguration.Resource.Resource.SumSettings;
        }

        private void pBtnConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                foreach (Panel.ScaleCheck check in pList) {
                    if (check.Checked) {
                        // Checking A and C gives "A+C+", which TrimEnd below turns into "A+C".
                        pSetting += check.Name + "+";
                    }
                }
                // With nothing checked the form stays open and no setting is written.
                if (string.IsNullOrEmpty(pSetting) == true) {
                    return;
                }
                pSetting = pSetting.TrimEnd('+');

                // Only the second constructor sets pScale, so the first one only exposes the
                // result through Setting.
                if (pScale != null)
                {
                    pScale.SumSetting = pSetting;
                }

                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
