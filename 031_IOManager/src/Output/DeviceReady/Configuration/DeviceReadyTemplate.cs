/*
 * Compact list-row panel with one label bound to Instance. Each mouse press beeps, then passes to
 * the base panel handling.
 */
using Renvaren.UIElements;
using AdvUIControls.Media;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public partial class DeviceReadyTemplate : UIUserPanel
    {
        public DeviceReadyTemplate()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
    }
}
