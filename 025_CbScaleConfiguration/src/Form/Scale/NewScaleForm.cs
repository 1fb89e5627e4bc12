/*
 * Lets the user choose what kind of scale to add (internal, serial, network, emulated, sum or sum
 * CFG) and then starts that addition. The constructor reads ScaleManager.Instance to enable only
 * the options the current scale list allows. The confirm handler acts on the option that is both
 * checked and enabled, either calling ScaleManager directly or opening the matching setup dialog.
 */
using CbScaleCommunication;
using DorteTor.Network;
using CbWeightViewer;
using CbWeightViewer.GraphicControls;
using CbWeightViewer.ScaleDevice;
using ScaleDefinition;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Renvaren.UIElements;
using DorteTor.Path;
using Log;

namespace CbScaleConfiguration.Form.Scale
{
    internal partial class NewScaleForm : System.Windows.Forms.Form
    {
        public NewScaleForm()
        {
            InitializeComponent();

            // The four single-scale options are disabled only when every one of these four names
            // is already in ScaleNameList.
            List<string> chkList = new List<string>() {"A", "B", "C", "D" };
            bool chk = chkList.All(q => ScaleManager.Instance.ScaleNameList.Contains(q));
            pBtnEmulaAD.Enabled = !chk;
            pBtnInternal.Enabled = !chk;
            pBtnNetwork.Enabled = !chk;
            pBtnSerial.Enabled = !chk;

            // Sum options need at least two non-sum scales; for example, two plain scales plus one
            // SumAB counts 2, so the check passes.
            var hasSumScale = ScaleManager.Instance.ScaleList.Count(q => q.Type != ScaleDefinition.ScaleType.SumCFG && q.Type != ScaleDefinition.ScaleType.SumAB) >= 2;
            pBtnSum.Enabled = hasSumScale && !ScaleManager.Instance.ScaleList.Exists(q => q.Type == ScaleDefinition.ScaleType.SumAB || q.Type == ScaleDefinition.ScaleType.SumCFG);
            // Sum CFG may coexist with other SumCFG scales but not with SumAB; three existing
            // SumCFG scales give 3 < 4 and stay allowed, while a fourth blocks it.
            this.pBtnSumCfg.Enabled = hasSumScale && !ScaleManager.Instance.ScaleList.Exists(q => q.Type == ScaleDefinition.ScaleType.SumAB)
                                                  && ScaleManager.Instance.ScaleList.Count(t => t.Type == ScaleDefinition.ScaleType.SumCFG) < 4;

            // On a dual display device, a third internal scale is refused.
            if (WeightViewerFunction.DDType == DeviceType.Dualdisplay && ScaleManager.Instance.InternalScales.Count >= 2)
            {
                pBtnInternal.Enabled = false;
            }

            // With no option enabled, confirming would do nothing, so the button is disabled.
            if (!pBtnEmulaAD.Enabled && !pBtnInternal.Enabled && !pBtnNetwork.Enabled && !pBtnSerial.Enabled && !pBtnSum.Enabled && !pBtnSumCfg.Enabled)
            {
                pBtnConfirm.Enabled = false;
            }
        }

        private void pBtnCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void pBtnConfirm_Click(object sender, UIMouseEventArgs e)
        {
            // The result is set and Close is called first, but the rest of this handler still runs
            // afterwards.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();

            try
            {
                // Enabled is checked too because pBtnInternal starts checked even when the
                // constructor disabled it.
                if (pBtnInternal.Checked && pBtnInternal.Enabled)
                {
                    ScaleManager.Instance.AddInternalScale();
                }
                else if (pBtnSum.Checked && pBtnSum.Enabled)
                {
                    SumSettingForm f = new SumSettingForm();
                    f.ShowDialog();
                    // A null or empty setting from the sum dialog adds nothing.
                    if (string.IsNullOrEmpty(f.Setting))
                    {
                        return;
                    }
                    ScaleManager.Instance.AddSumScale(f.Setting);
                }
                else if (pBtnSumCfg.Checked && pBtnSumCfg.Enabled)
                {
                    SumSettingForm f = new SumSettingForm();
                    f.ShowDialog();
                    if (string.IsNullOrEmpty(f.Setting))
                    {
                        return;
                    }
                    ScaleManager.Instance.AddCfgSumScale(f.Setting);
                }
                else if (pBtnSerial.Checked && pBtnSerial.Enabled)
                {
                    SerialScale.SerialScaleForm f = new SerialScale.SerialScaleForm();
                    f.ShowDialog();
                }
                else if (pBtnNetwork.Checked && pBtnNetwork.Enabled)
                {
                    NetScale.NetScaleForm f = new NetScale.NetScaleForm();
                    f.ShowDialog();
                }
                else if (pBtnEmulaAD.Checked && pBtnEmulaAD.Enabled)
                {
                    Emula.EmulaForm f = new Emula.EmulaForm();
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Failures while adding are reported here, and the dialog result stays OK.
                LogFile.ShowError(ex);
            }
        }
    }
}
