/*
 * Shows sum-scale settings for a Scale: a numeric field, a two-choice combo, a switch, and a
 * second combo that is kept hidden. The constructor fills the combo's entries and adds the switch
 * binding. Init must then be called to supply the Scale the bindings read and write.
 */
#region Using


using CbScaleCommunication;
using CbScaleConfiguration.Resource;
using Renvaren.UIElements;

#endregion

namespace CbScaleConfiguration.Panel.SumScale
{
    internal partial class SpecificSumPanel : UIUserPanel
    {
        #region Private Fields

        private CbScaleCommunication.Scale pScale;

        #endregion Private Fields

        #region Constructor & Destructor

        public SpecificSumPanel()
        {
            InitializeComponent();

            // Each entry stores its value through ValueMember "Value" and shows its text through
            // DisplayMember "Translated". For example, picking the second entry writes "INTERNA"
            // to PARAM_GESTPS.
            pComboGESTPS.DataSource = new[] { 
                new ComboResource("BILANCE", Resource.Resource.BILANCE), 
                new ComboResource("INTERNA", Resource.Resource.INTERNA) 
                };

            // The tare combo and its label are hidden, but the combo keeps its PARAM_GESTTARA
            // binding.
            pComboGESTTARA.Visible = false;
            pLblGESTTARA.Visible = false;

            pSwitchTBLOC.DataBindings.Add(new ElementBinding("Checked", "PARAM_TBLOC_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
        }
        #endregion

        #region Functions

        public void Init(Scale scale)
        {
            pScale = scale;
            // All of the panel's bindings resolve against this data context.
            DataContext = scale;

            if (pScale.PARAM_GESTTARA == "INTERNA") {
                pLblTBLOC.Visible = true;
                pSwitchTBLOC.Visible = true;
            } else {
                pLblTBLOC.Visible = true;
                pSwitchTBLOC.Visible = true;
            }
        }

        #endregion

    }
}
