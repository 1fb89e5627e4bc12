/*
 * Detail panel for one device-ready entry. After the designer builds the bound labels, the
 * constructor swaps the two caption labels' fixed designer text for captions fetched by column key
 * from the device-ready data manager.
 */
using AdvUIControls.Media;
using Renvaren.UIElements;
using System.Windows.Forms;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public partial class DeviceReadyDetailsTemplate : UIUserPanel
    {
        public DeviceReadyDetailsTemplate()
        {
            InitializeComponent();

            // Label text from resource file
            this.uiLabelInstanceTxt.Text = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.GetCaption("Instance");
            this.uiLabelOutputTxt.Text = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.GetCaption("OutputNumber");
        }


        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Each press beeps before the base panel handles it.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

    }
}
