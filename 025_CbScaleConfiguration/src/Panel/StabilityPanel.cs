/*
 * Shows and edits a scale's stability and filter settings by binding combo boxes, a switch and two
 * numeric text boxes to properties of the Scale passed to Init. The constructor fills the NCSTAB
 * choices, and InitKeyboard attaches a virtual keyboard to the numeric boxes. Init stores the
 * scale as the data context, chooses item lists and row visibility by whether the scale is digital
 * and reports a FILT_FIR parameter, and enables controls by legal mode. The selection handler
 * dereferences pScale, so it relies on Init having run, and it shows the advanced filter rows only
 * while PARAM_FILTRD is "ADVANCED".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using CbScaleConfiguration.Resource;
using CbWeightViewer;

namespace CbScaleConfiguration.Panel
{
    internal partial class StabilityPanel : Renvaren.UIElements.UIUserPanel
    {
        /// <summary>
        /// Set by Init; the selection handler reads PARAM_FILTRD, IsDigital and IsDILINK from it.
        /// </summary>
        CbScaleCommunication.Scale pScale;
        /// <summary>
        /// True when the scale returns a non-empty FILT_FIR parameter. It is computed once in Init
        /// and reused by the handler to decide whether FIR rows may appear on digital scales.
        /// </summary>
        bool isFiltFIR;
        /// <summary>
        /// Only the two numeric text boxes get the keyboard.
        /// </summary>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            this.pTxtFilt_Mon.SetVirtualKeyboard(pKey);
            this.pTxtFilt_Som.SetVirtualKeyboard(pKey);
        }
        public StabilityPanel() 
        {
            InitializeComponent();
            // The designer binds SelectedValue to PARAM_NCSTAB with ValueMember "Value", so
            // picking an entry stores "5", "10", "20" or "40" while the list shows the translated
            // text.
            this.pComboNCSTAB.DataSource = new ComboResource[]{new ComboResource("5",Resource.Resource.val_NCSTAB_VeryQuick),
                                                              new ComboResource("10",Resource.Resource.val_NCSTAB_Quick),
                                                              new ComboResource("20",Resource.Resource.val_NCSTAB_Slow),
                                                              new ComboResource("40",Resource.Resource.val_NCSTAB_VerySlow)};
        }
        public void Init(CbScaleCommunication.Scale scale)
        {
            this.pScale = scale;
            // Setting the data context lets the designer bindings (PARAM_NCSTAB, PARAM_FILT_SOM,
            // PARAM_FILT_MON) and the bindings added below resolve against this scale.
            this.DataContext = scale;

            bool legalMode = CbWeightViewer.MetroVersionManager.IsLegalInstrument;

            // Under NTEP law "3" is added and the list sorted, giving "0","1","2","3","4".
            // Otherwise the list has no "3".
            List<string> ddList = new List<string>(new[] { "0", "1", "2", "4" });
            if (CbWeightViewer.MetroVersionManager.IsLawNTEP)
            {
                ddList.Add("3");
                ddList.Sort();
            }
            this.pComboDDStab.StringData = ddList.ToArray();
            this.isFiltFIR = (!string.IsNullOrEmpty(pScale.GetSingleParameter("FILT_FIR")));
            // On digital scales the FIR and F_HIMON rows start visible only when FILT_FIR exists.
            // The handler call at the end of Init may hide them again.
            if (pScale.IsDigital) // si Digital
            {
                this.pLblF_HIMON.Visible = isFiltFIR;
                this.pLblFilter_FIR.Visible = isFiltFIR;
                this.pComboFilt_FIR.Visible = isFiltFIR;
                this.pSwitchF_HIMON.Visible = isFiltFIR;

                this.pComboFiltrd.DataSource =
                 new ComboResource[]{new ComboResource("NO"),
                                                       new ComboResource("4"),
                                                       new ComboResource("8"),
                                                       new ComboResource("16"),
                                                       new ComboResource("32"),
                                                       new ComboResource("64"),
                                                       new ComboResource("128"),
                                                       new ComboResource("ADVANCED",Resource.Resource.val_FIRAdvanced)};
                // Only the digital list gives "NO" a display text and translated FIR labels. The
                // non-digital list below uses the bare values.
                this.pComboFilt_FIR.DataSource = new ComboResource[]{new ComboResource("NO","No"),
                                                       new ComboResource("5Hz/60db",Resource.Resource.val_FIR_low),
                                                       new ComboResource("2Hz/60db",Resource.Resource.val_FIR_medium),
                                                       new ComboResource("2Hz/100db",Resource.Resource.val_FIR_high)
                                                       };
            }
            else
            {
                this.pComboFiltrd.DataSource = new ComboResource[]{new ComboResource("NO"),
                                                              new ComboResource("4"),
                                                              new ComboResource("8"),
                                                              new ComboResource("16"),
                                                              new ComboResource("32"),
                                                              new ComboResource("64"),
                                                              new ComboResource("128"),
                                                              new ComboResource("FIRHISI",Resource.Resource.val_FIRHISI),
                                                              new ComboResource("FIRHINO",Resource.Resource.val_FIRHINO),
                                                              new ComboResource("FIRLOSI",Resource.Resource.val_FIRLOSI),
                                                              new ComboResource("FIRLONO",Resource.Resource.val_FIRLONO),
                                                              new ComboResource("ADVANCED",Resource.Resource.val_FIRAdvanced)};
                // DILINK scales hide the F_HIMON row here, and the handler also skips showing it
                // for them.
                if (scale.IsDILINK)
                {
                    this.pLblF_HIMON.Visible = false;
                    this.pSwitchF_HIMON.Visible = false;
                }
                this.pComboFilt_FIR.DataSource = new ComboResource[]{new ComboResource("NO"),
                                                       new ComboResource("5Hz/60db"),
                                                       new ComboResource("2Hz/60db"),
                                                       new ComboResource("2Hz/100db")};
            }
            // These two bindings are added only when the scale has FILT_FIR. Otherwise the FIR
            // combo and the switch are not tied to any scale property.
            if (isFiltFIR)
            {                
                this.pSwitchF_HIMON.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "PARAM_F_HIMON_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
                this.pComboFilt_FIR.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_FILT_FIR", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            }
            this.pComboFiltrd.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_FILTRD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDDStab.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DDSTAB", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            // The value is false only in legal mode under NTEP law. For example, legal plus NTEP
            // disables these controls, while non-legal or non-NTEP leaves them enabled. DDStab is
            // disabled in any legal mode.
            this.pSwitchF_HIMON.Enabled = this.pComboFilt_FIR.Enabled = !legalMode || !CbWeightViewer.MetroVersionManager.IsLawNTEP;
            this.pTxtFilt_Som.Enabled = this.pTxtFilt_Mon.Enabled = this.pComboNCSTAB.Enabled = !legalMode || !CbWeightViewer.MetroVersionManager.IsLawNTEP;
            this.pComboDDStab.Enabled = !legalMode;
            // Runs the handler once so row visibility matches the current PARAM_FILTRD value
            // without waiting for a user selection.
            pComboFiltrd_SelectedItemChanged(null, null);
        }
        private void pComboFiltrd_SelectedItemChanged(object sender, EventArgs e)
        {
            // Returns early when nothing is selected, for example before Init has assigned the
            // data source.
            if (this.pComboFiltrd.SelectedItem == null || !(this.pComboFiltrd.SelectedItem is ComboResource))
                return;
            // Decides from the scale's PARAM_FILTRD rather than from the selected item, so it
            // relies on the binding having already written the selection to that property.
            if (pScale.PARAM_FILTRD != "ADVANCED")
            {
                this.pLblFilt_som.Visible = false;
                this.pTxtFilt_Som.Visible = false;
                this.pLblFilt_Mon.Visible = false;
                this.pTxtFilt_Mon.Visible = false;
                this.pLblF_HIMON.Visible = false;
                this.pLblFilter_FIR.Visible = false;
                this.pComboFilt_FIR.Visible = false;
                this.pSwitchF_HIMON.Visible = false;
            }
            else
            {
                this.pLblFilt_Mon.Visible = true;
                this.pLblFilt_som.Visible = true;
                this.pTxtFilt_Som.Visible = true;
                this.pTxtFilt_Mon.Visible = true;
                // In advanced mode, non-digital scales always get the FIR row, and digital ones
                // get it only with FILT_FIR. The F_HIMON row additionally requires a non-DILINK
                // scale.
                if (!pScale.IsDigital || this.isFiltFIR)
                {
                    this.pLblFilter_FIR.Visible = true;
                    this.pComboFilt_FIR.Visible = true;
                    if (!pScale.IsDILINK)
                    {
                        this.pLblF_HIMON.Visible = true;
                        this.pSwitchF_HIMON.Visible = true;
                    }
                }
            }
        }

    }
}
