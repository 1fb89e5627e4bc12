/*
 * Builds a panel with a numeric field limited to 0–255 and two switches. Each control is bound to
 * a named parameter with OnPropertyChanged, so an edit writes back as soon as the control's value
 * changes.
 */
#region Using


using CbScaleCommunication;
using CbScaleConfiguration.Resource;
using Renvaren.UIElements;

#endregion

namespace CbScaleConfiguration.Panel.SumScale
{
    internal partial class SpecificCfgPanel : UIUserPanel
    {
        #region Private Fields

        #endregion Private Fields

        #region Constructor & Destructor

        public SpecificCfgPanel()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which creates both switches. Each binding
            // links the switch's Checked state to its parameter.
            pSwitchAzz.DataBindings.Add(new ElementBinding("Checked", "PARAM_AZZBILSOM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            pSwitchSovSom.DataBindings.Add(new ElementBinding("Checked", "PARAM_SOVSOM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));

        }
        #endregion

        #region Functions

        #endregion

    }
}
