/*
 * List-row panel whose designer label shows a record's Instance; each mouse press plays a beep and
 * then runs the base handler.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;

namespace IO_Manager.Output.ScaleWorking.Configuration {
	public partial class ScaleWorkingTemplate : UIUserPanel {
       
		public ScaleWorkingTemplate() {
			//
			// Required for designer support
			//
			InitializeComponent();
		}


		protected override void OnMouseDown(UIMouseEventArgs e) {
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}

	}
}
