/*
 * Setpoint list item panel that shows localized threshold text, beeps on mouse down and forwards
 * mouse-up events from its inner grid to itself.
 */
using AdvUIControls.Media;
using ManagedFramework.Localization.Resources;
using Renvaren.UIElements;
namespace ManagedFramework.Device.Setpoint {
	internal partial class SetpointListTemplate : UIUserPanel {
		public SetpointListTemplate() {
			InitializeComponent();
			uiLabelThreshold.Text = Resource.uiLabelWeightValue;
		}

		protected override void OnMouseDown(UIMouseEventArgs e) {
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
		private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e) {
			OnMouseUp(e);
		}


	}
}
