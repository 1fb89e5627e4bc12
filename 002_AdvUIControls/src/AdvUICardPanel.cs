/*
 * Draws a card-style grid panel with a default 200x40 size, 5-pixel rounded corners and a
 * background taken from the theme card color. The constructor applies layout, then colors, then
 * subscribes to the static ColorSet change event, and Dispose unsubscribes from it. With
 * AutoColors on, the background follows ColorSet and is refreshed on every change. With it off,
 * DefaultColorSet is used and changes are ignored.
 */
using System;
using System.Drawing;
using AdvUIControls.Drawing;
using AdvUIControls.Media;
using Renvaren.UIElements;

namespace AdvUIControls
{
	/// <summary>
	/// Summary description for AdvUICardPanel.
	/// </summary>
	public class AdvUICardPanel : UIGridPanel, IColorSet
	{
        public AdvUICardPanel()
		{
            this.init();
            this.initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
		}

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method, so the static event stops referencing this panel.
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);

            base.Dispose(disposing);
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }
		
		#region AutoColors

		private bool pAutoColors = true;
		public bool AutoColors
		{
			get
			{
				return this.pAutoColors;
			}
			set
			{
				this.pAutoColors = value;
				// Colors are reapplied at once, so turning AutoColors off resets the background to
				// the default card color.
				this.initColors();
			}
		}

		private void init()
		{
			this.AutoSize = false;
			this.RoundedCornerRadius = 5;
		}

		private void initColors()
		{
            if (this.pAutoColors)
            {
                this.BackColor = ColorSet.ThemeCardColor;
            }
            else
            {
                this.BackColor = DefaultColorSet.ThemeCardColor;
            }
		}

		private void currentColorSetChanged(object sender, EventArgs e)
		{
			if(!this.pAutoColors)
				return;

			// The event may fire off the UI thread, so Invoke re-enters this handler on the UI
			// thread, where the AutoColors check runs again.
			if(this.InvokeRequired)
				this.Invoke(new EventHandler(this.currentColorSetChanged), new object[] {sender, e});
			else
				this.initColors();
		}
		

		#endregion

	}
}
