/*
 * Builds a panel with 10-pixel padding, 3-pixel rounded corners and scrolling off. It beeps on
 * mouse down and re-raises a child's mouse-up as its own.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls.Media;

namespace AdvUIControls
{
	/// <summary>
	/// Summary description for AdvUIUserPanel.
	/// </summary>
	public class AdvUIUserPanel : UIUserPanel
	{
		private bool pHookMouseUp;

		public AdvUIUserPanel() : base()
		{
			this.Padding = new Renvaren.UIElements.Thickness(10);
			this.RoundedCornerRadius = 3;

			this.EnableScroll = false;
		}

		protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
		{
            Beeper.Instance.Play();
			base.OnMouseDown (e);
		}

		protected override void Dispose(bool disposing)
		{
			foreach(UIElement child in this.Children)
				child.MouseUp -= new Renvaren.UIElements.UIMouseEventHandler(this.child_MouseUp);

			this.pHookMouseUp = false;
			base.Dispose (disposing);
		}

		public override void ResumeLayout()
		{
			// The flag makes hooking happen once, so repeated ResumeLayout calls never attach
			// duplicate handlers. Children added later are not hooked.
			if(!this.pHookMouseUp)
			{
				foreach(UIElement child in this.Children)
					child.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.child_MouseUp);

				this.pHookMouseUp = true;
			}

			base.ResumeLayout ();
		}

		private void child_MouseUp(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			// Mouse-up is dropped while scrolling or while any mouse button is still held.
			if(this.IsScrolling || Control.MouseButtons != MouseButtons.None)
				return;

			this.OnMouseUp (e);
		}

		/// <summary>
		/// Base is not called, so base touch-scroll handling never runs.
		/// </summary>
		protected override void OnTouchScroll(Renvaren.UIElements.UIScrollEventArgs e)
		{
		}
	}
}
