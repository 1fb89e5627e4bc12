/*
 * Full-screen menu form that opens one of four data catalogues (ADR, QUALETRO, PDR, preset weight)
 * or closes itself. At construction, each button's text and image are taken from that catalogue's
 * manager, and the caption and Close label come from localized resources. CheckConfig enables each
 * button from its catalogue configuration, so it must be called before showing the form. Every
 * button opens its target and then hides the form instead of closing it, so the same instance can
 * be shown again.
 */
namespace DoubleWeighing.UI.Main
{
    using AdvUIControls;
    using DBLib.DataManager;
    using DoubleWeighing.Localization;
    using DoubleWeighingCatalogue.ADR;
    using DoubleWeighingCatalogue.Configuration;
    using DoubleWeighingCatalogue.PDR;
    using DoubleWeighingCatalogue.PW;
    using DoubleWeighingCatalogue.QUALETRO;
    using Renvaren.UIElements;
    using System.Windows.Forms;
    //======================================================================================================//
    public partial class SelectWorker : AdvUIForm
    {
        //--------------------------------------------------------------------------------------------------//
        public SelectWorker()
        {
            // initResources overwrites texts set by the designer, so it must run after
            // InitializeComponent.
            InitializeComponent();

            this.initResources();
        }

        //--------------------------------------------------------------------------------------------------//
        internal void CheckConfig()
        {
            // A catalogue whose Enabled setting is null is treated as disabled, through the ??
            // false fallback.
            this.uiButtonQUALETRO.Enabled = Manager.Instance.QUALETROCfg.Enabled ?? false;
            this.uiButtonPDR.Enabled = Manager.Instance.PDRCfg.Enabled ?? false;
            this.uiButtonADR.Enabled = Manager.Instance.ADRCfg.Enabled ?? false;
            this.uiButtonPW.Enabled  = Manager.Instance.PresetWeightCfg.Enabled ?? false;
        }

        //--------------------------------------------------------------------------------------------------//
        private void initResources()
        {
            // The chained assignment gives the window title and the caption the same localized
            // text, replacing the designer's placeholder.
            this.Text = this.uiCaptionData.Text        = Resource.txt_Data;

            // The header text and image for each catalogue button come from that catalogue's
            // manager, not from the designer values.
            this.uiButtonADR.Text                      = ADRDbManager.ADRDbMgr.TextHeader;
            this.uiButtonADR.SmartImage                = ADRDbManager.ADRDbMgr.EnabledImage;

            this.uiButtonPDR.Text                      = PDRDbManager.PDRDbMgr.TextHeader;
            this.uiButtonPDR.SmartImage                = PDRDbManager.PDRDbMgr.EnabledImage;

            this.uiButtonPW.Text                       = PresetWeightManager.PresetWeightMgr.TextHeader;
            this.uiButtonPW.SmartImage                 = PresetWeightManager.PresetWeightMgr.EnabledImage;

            this.uiButtonQUALETRO.Text                      = QUALETRODbManager.QUALETRODbMgr.TextHeader;
            this.uiButtonQUALETRO.SmartImage                = QUALETRODbManager.QUALETRODbMgr.EnabledImage;

            this.uiButtonClose.Text                    = Resource.txt_Close;
        }

        //--------------------------------------------------------------------------------------------------//
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            // Hide keeps the form alive and does not raise Closed, so the command that shows it
            // keeps its cached instance.
            this.Hide();
        }

        //--------------------------------------------------------------------------------------------------//
        private void uiButtonADR_Click(object sender, UIMouseEventArgs e)
        {
            // The target list is shown before this menu hides, so the menu never disappears
            // without something replacing it.
            ADRList.Show(true);
            this.Hide();
        }

        //--------------------------------------------------------------------------------------------------//
        private void uiButtonQUALETRO_Click(object sender, UIMouseEventArgs e)
        {
            QUALETROList.Show(true);
            this.Hide();
        }

        //--------------------------------------------------------------------------------------------------//
        private void uiButtonPDR_Click(object sender, UIMouseEventArgs e)
        {
            PDRList.Show(true);
            this.Hide();
        }

        //--------------------------------------------------------------------------------------------------//
        private void uiButtonPW_Click(object sender, UIMouseEventArgs e)
        {
            // Unlike the three list calls, the preset weight editor is opened with no argument.
            PresetWeightEditor.Show();
            this.Hide();
        }

        //--------------------------------------------------------------------------------------------------//
    }
    //======================================================================================================//
}
