/*
 * Lays out a tab panel as a toolbar strip whose colors come either from the live ColorSet or from
 * the fixed DefaultColorSet. The constructor first applies the fixed layout and fonts, then the
 * colors, and then subscribes to ColorSet.CurrentColorSetChanged; Dispose removes that
 * subscription. AutoColors picks the color source and reapplies it at once. Color-change
 * notifications only take effect while AutoColors is true, and they are marshalled onto the UI
 * thread. Each tab change plays the click sound, except when there was no previous tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;
using Renvaren.Drawing;
using Renvaren.UIElements;

namespace DorteTor.AdvUIControls
{
	/// <summary>
	/// UITabPanel based RENVAREN control.
	/// Supplies faster approach to interact with UITabPanel and provide extra features to use.
	/// </summary>
	public class AdvUITabPanel : UITabPanel, IColorSet
	{
        #region Attributes
        /// <summary>
        /// Starts false, so a new panel uses the DefaultColorSet colors until AutoColors is turned
        /// on.
        /// </summary>
        bool pAutoColors;
        #endregion
        #region Constructors / Destructor
        /// <summary>
		/// Base constructor.
		/// </summary>
		public AdvUITabPanel()
		{
			init();
            initColors();
            // The handler is attached after initColors so the first coloring does not depend on a
            // notification arriving.
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribed before base disposal so a later color-set change does not call
            // initColors on a disposed control.
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        #endregion
        #region Properties
        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                // Reapplied here because the change handler returns early while the flag is false;
                // turning the flag off would otherwise leave the theme colors in place.
                initColors();
            }
        }
        #endregion
        #region Methods
        void init()
        {
            BackColor = Color.Transparent;
            TabPagesMode = UITabPanelMode.Toolbar;
            TabPagesSize = 40;
            TabPagesGesturesEnabled = false;
            TabPagesAnimationDuration = 100;
            Toolbar.BorderThickness = 0;
            Toolbar.Font = new Font("Roboto Medium", 12f, FontStyle.Regular);
            Toolbar.BackgroundGradient = new GradientColor(Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent);
            Toolbar.ItemTemplate.PressedBackground.Gradient = BackgroundGradient;
            Toolbar.ItemTemplate.Font = new Font("Roboto Medium", 12f, FontStyle.Regular);
            Toolbar.ItemTemplate.PressedText.Font = new Font("Roboto Medium", 12f, FontStyle.Regular);
        }
        void initColors()
        {
            if (pAutoColors)
            {
                Toolbar.BackColor = ColorSet.ThemePrimaryColor;
                Toolbar.ItemTemplate.PressedBackground.BackColor = ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                Toolbar.BackColor = DefaultColorSet.ThemePrimaryColor;
                Toolbar.ItemTemplate.PressedBackground.BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            }
            // Text colors are derived from whichever back colors were just chosen, so they are
            // recomputed in both modes.
            Toolbar.ForeColor = ColorSet.IdealTextColor(Toolbar.BackColor);
            Toolbar.ItemTemplate.PressedText.ForeColor = ColorSet.IdealTextColor(Toolbar.ItemTemplate.PressedBackground.BackColor);
            // The panel border takes the toolbar color, so it changes together with the toolbar.
            BorderColor = Toolbar.BackColor;
        }
        void currentColorSetChanged(object sender, EventArgs e)
        {
            // With AutoColors off, the colors come from DefaultColorSet and do not depend on the
            // current set, so there is nothing to refresh.
            if (!pAutoColors)
                return;
            if (InvokeRequired)
            {
                // Invoke re-enters this handler on the UI thread, where InvokeRequired is false,
                // so initColors runs there.
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
            }
            else
            {
                initColors();
            }
        }
        #endregion
        #region Events
        protected override void OnSelectedIndexChanging(SelectedIndexChangingEventArgs e)
        {
            base.OnSelectedIndexChanging(e);
            // An OldIndex of -1 means no tab was selected before, so only changes away from an
            // existing tab beep.
            if (e.OldIndex != -1)
            {
                Beeper.Instance.Play();
            }
        }
        #endregion
    } // Class End
} // NameSpace End
