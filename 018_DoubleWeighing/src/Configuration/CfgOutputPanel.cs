/*
 * Builds a two-page menu of output settings and opens the matching configuration screen when a
 * button is pressed. The constructor lays out the controls, then swaps their designer captions for
 * localized text. The first page holds eight output buttons plus a next-page arrow, and the second
 * page holds two more buttons plus a previous-page arrow. Each click handler calls Show on a list
 * or editor in the output modules; this panel itself stores no settings.
 */
using System.Windows.Forms;

using DoubleWeighing.Localization;

namespace DoubleWeighing.Configuration
{
    partial class CfgOutputPanel : Renvaren.UIElements.UIUserPanel
    {
        public CfgOutputPanel()
        {
            // InitializeComponent creates every button and the caption, so it must run before
            // initResources, which would otherwise dereference null fields.
            InitializeComponent();
            initResources();
        }

        /// <summary>
        /// Replaces the designer's English texts with Resource strings. The two arrow buttons carry
        /// only images and have no text, so they are not set here.
        /// </summary>
        private void initResources()
        {
            uiButtonScaleSelected.Text = Resource.uiButtonScaleSelected;
            uiButtonTrafficLight.Text = Resource.uiButtonTrafficLight;
            uiButtonTransmissionOk.Text = Resource.uiButtonTransmissionOk;
            uiButtonWeighingOperationEnd.Text = Resource.uiButtonWeighingOperationEnd;
            uiButtonDeviceReady.Text = Resource.uiButtonDeviceReady;
            uiButtonScaleWorking.Text = Resource.uiButtonScaleWorking;

            uiButtonCardAccept.Text = Resource.uiButtonCardAccept;
            uiButtonCardReject.Text = Resource.uiButtonCardReject;

            uiButtonEVDELIX.Text = Resource.uiButtonEVDELIX;
            uiButtonTareInScale.Text = Resource.uiButtonTareInScale;

            uiCaption.Text = Resource.uiCaptionCfgOutputPanel;
        }

        /// <summary>
        /// Like the other output handlers, this only opens another screen and ignores sender and
        /// the event arguments.
        /// </summary>
        private void uiButtonTrafficLight_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TrafficLight.Configuration.TrafficLightList.Show();
        }

        private void uiButtonWeighingOperationEnd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.WeighingEnd.Configuration.WeighingEndEditor.Show();
        }

        private void uiButtonTransmissionOk_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.TransmissionOk.Configuration.TransmissionOkEditor.Show();
        }

        private void uiButtonScaleSelected_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.ScaleSelected.Configuration.OutputScaleSelectedCfgList.Show();
        }

        private void uiButtonDeviceReady_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.DeviceReady.Configuration.OutputDeviceReadyCfgList.Show();
        }

        private void uiButtonScaleWorking_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.ScaleWorking.Configuration.OutputScaleWorkingCfgList.Show();
        }

        private void uiButtonCardAccept_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.CardAccept.Configuration.CardAcceptEditor.Show();
        }

        private void uiButtonCardReject_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.CardReject.Configuration.CardRejectEditor.Show();
        }

        private void uiButtonNextPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The next-page arrow exists only on the first page, so this moves from the
            // eight-button page to the second page; it passes the same value, 200, as the
            // previous-page handler below.
            uiPagePanel.ShowNextPage(200);
        }

        private void uiButtonPreviousPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            uiPagePanel.ShowPreviousPage(200);
        }

        private void uiButtonEVDELIX_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.EvdelixDone.Configuration.EvdelixDoneEditor.Show();
        }

        private void uiButtonTareInScale_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            IO_Manager.Output.TareInScale.Configuration.OutputTareInScaleCfgList.Show();
        }
    }
}
