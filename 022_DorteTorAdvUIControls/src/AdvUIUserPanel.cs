/*
 * Sets up a non-scrolling panel with padding and rounded corners, plays the click sound on mouse
 * down, and re-raises its children's MouseUp as its own. Children present at the first
 * ResumeLayout are hooked once, and Dispose unhooks those still in Children. Touch scrolling is
 * overridden with an empty handler and does nothing.
 */
using System.Windows.Forms;
using DorteTor.AdvUIControls.Media;
using Renvaren.UIElements;

namespace DorteTor.AdvUIControls
{
	/// <summary>
	/// UIUserPanel based RENVAREN control.
	/// Supplies faster approach to interact with UIUserPanel and provide extra features to use.
	/// </summary>
	public class AdvUIUserPanel : UIUserPanel
	{
		public AdvUIUserPanel()
		{
			Padding = new Thickness(10);
			RoundedCornerRadius = 3;
			EnableScroll = false;
		}

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
            Beeper.Instance.Play();
			base.OnMouseDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			foreach (UIElement uiElement in Children)
			{
				uiElement.MouseUp -= child_MouseUp;
			}
			pHookMouseUp = false;

			base.Dispose(disposing);
		}

        bool pHookMouseUp = false;

		public override void ResumeLayout()
		{
			if (!pHookMouseUp)
			{
				foreach (UIElement uiElement in Children)
				{
					uiElement.MouseUp += child_MouseUp;
				}
				pHookMouseUp = true;
			}
			base.ResumeLayout();
		}

		void child_MouseUp(object sender, UIMouseEventArgs e)
		{
			// Forwarded only when the panel is not scrolling and no mouse button is still held.
			if (IsScrolling || Control.MouseButtons != MouseButtons.None)
				return;
			OnMouseUp(e);
		}

		protected override void OnTouchScroll(UIScrollEventArgs e)
		{
		}
	} // Class End
	// NameSpace End
}
