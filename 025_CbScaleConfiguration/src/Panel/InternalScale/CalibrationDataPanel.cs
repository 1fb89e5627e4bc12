/*
 * Shows the scale's calibration values in a grid of numeric text boxes and, through Init, ties
 * that grid to a scale object and decides whether the boxes can be edited.
 */
namespace CbScaleConfiguration.Panel.InternalScale
{
    internal partial class CalibrationDataPanel : Renvaren.UIElements.UIUserPanel
    {
        public CalibrationDataPanel()
        {
            // Must run first, because it creates every box that Init and InitKeyboard touch.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to the scale and locks the fields on legal instruments.
        /// </summary>
        /// <param name="scale"></param>
        internal void Init(CbScaleCommunication.Scale scale)
        {
            // The context is set on the inner grid, which holds all eleven boxes whose Text is
            // bound to PARAM_ names.
            this.uiGridPanel2.DataContext = scale;
            bool isLegal = CbWeightViewer.MetroVersionManager.IsLegalInstrument;
            // The same flag drives all eleven boxes: a legal instrument disables every box,
            // otherwise every box is enabled.
            this.pTxtC_FS.Enabled = !isLegal;
            this.pTxtC_INT2C.Enabled = !isLegal;
            this.pTxtC_INT2S.Enabled = !isLegal;
            this.pTxtC_INTC.Enabled = !isLegal;
            this.pTxtC_INTS.Enabled = !isLegal;
            this.pTxtC_ZERO.Enabled = !isLegal;
            this.pTxtP_FS.Enabled = !isLegal;
            this.pTxtP_INT2C.Enabled = !isLegal;
            this.pTxtP_INT2S.Enabled = !isLegal;
            this.pTxtP_INTC.Enabled = !isLegal;
            this.pTxtP_INTS.Enabled = !isLegal;
        }
    }
}
