/*
 * Detail panel for one working-scale record; the constructor replaces the two designer headings
 * with captions from the shared data manager, creating that manager on first use, and a mouse
 * press beeps before base handling.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;

namespace IO_Manager.Output.ScaleWorking.Configuration {
	public partial class ScaleWorkingDetailsTemplate : UIUserPanel {

		public ScaleWorkingDetailsTemplate() {
			//
			// Required for designer support
			//
			InitializeComponent();

			uiLabelInstanceTxt.Text = OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.GetCaption("Instance");
			uiLabelOutputTxt.Text = OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.GetCaption("OutputNumber");
		}

		protected override void OnMouseDown(UIMouseEventArgs e) {
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
	}
}
