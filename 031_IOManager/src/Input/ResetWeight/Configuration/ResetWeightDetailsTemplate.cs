/*
 * Panel that shows one reset-weight row's Instance, InputNumber and ScaleAlias through bindings
 * set up in InitializeComponent, and beeps on mouse down.
 */
using Renvaren.UIElements;


namespace IO_Manager.Input.ResetWeight.Configuration
{
	public partial class ResetWeightDetailsTemplate : UIUserPanel
	{
		public ResetWeightDetailsTemplate()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which creates the labels. The captions from the
			// reset-weight data manager replace the designer's fixed texts.
			uiLabelInstanceTxt.Text = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.GetCaption("Instance");
			uiLabelScaleTxt.Text = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.GetCaption("ScaleAlias");
			uiLabelInputTxt.Text = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.GetCaption("InputNumber");
		}

		/// <param name="e"></param>
		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			// Play BEEP (click sound).
			AdvUIControls.Media.Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
	}
}
