/*
 * Detail panel for one OutputScaleSelected record: after the designer builds the labels, the
 * constructor replaces the three heading texts with captions looked up by field name in the shared
 * data manager, and each mouse press plays a beep before normal handling.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;

namespace IO_Manager.Output.ScaleSelected.Configuration {
	public partial class ScaleSelectedDetailsTemplate : UIUserPanel {

		public ScaleSelectedDetailsTemplate() {
			//
			// Required for designer support
			//
			InitializeComponent();

			uiLabelInstanceTxt.Text = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.GetCaption("Instance");
			uiLabelScaleTxt.Text = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.GetCaption("ScaleAlias");
            uiLabelOutputTxt.Text = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.GetCaption("OutputNumber");
		}

		protected override void OnMouseDown(UIMouseEventArgs e) {
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
	}
}
