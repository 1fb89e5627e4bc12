/*
 * Themed base panel. The constructor applies a fixed font, border and padding, then the colours.
 * It also subscribes to the process-wide ColorSet change event, so an auto-coloured panel
 * re-applies its colours whenever the current set changes, and Dispose removes that subscription.
 * Derived panels report a chosen DialogResult through SetDialogResult, which raises
 * DialogResultSetted. A lazily built static map supplies a localized button caption for each
 * result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls.Drawing;

namespace AdvUIControls.Base
{
	public class BasePanel : UIUserPanel, IColorSet
	{
		/// <summary>
		/// When true, the colours follow the current ColorSet and react to its changes; when false,
		/// they come from DefaultColorSet.
		/// </summary>
		private bool pAutoColors = true;

		public BasePanel()
		{
			init();
			initColors();
			ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
		}

		public virtual bool AutoColors
		{
			get { return pAutoColors; }
			set 
			{
				// The setter re-applies the colours at once, so switching to false immediately
				// switches the colours to DefaultColorSet.
				pAutoColors = value;
				initColors();
			}
		}

		private void init()
		{
			Font = new Font("Roboto Medium", 14, FontStyle.Regular);
			BorderThickness = 2;
			RoundedCornerRadius = 5;
			Padding = new Renvaren.UIElements.Thickness(1);
		}

		private void initColors()
		{
			if (pAutoColors)
			{
				BackColor = ColorSet.ThemeBackColor;
				// On a light theme the border gets the same colour as the background, so it blends
				// in; on any other theme it takes the card colour.
				BorderColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? ColorSet.ThemeBackColor : ColorSet.ThemeCardColor;
			}
			else
			{
				BackColor = DefaultColorSet.ThemeBackColor;
				BorderColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Light ? DefaultColorSet.ThemeBackColor : DefaultColorSet.ThemeCardColor;
			}
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(500, 200);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// A new delegate for the same method and instance compares equal, so this removes the
			// constructor's subscription; otherwise the static event would keep the panel
			// reachable.
			ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
			base.Dispose(disposing);
		}

		private void currentColorSetChanged(object sender, EventArgs e)
		{
			if (!pAutoColors) return;

			// The change event may be raised on any thread, so Invoke re-enters this handler on
			// the UI thread before any colours are touched.
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
			}
			else
			{
				this.initColors();
			}
		}

		internal delegate void DialogResultHandler(object sender, DialogResult result);
		internal event DialogResultHandler DialogResultSetted;
		/// <summary>
		/// Nothing happens when no handler is attached.
		/// </summary>
		protected void SetDialogResult(DialogResult result)
		{
			if (DialogResultSetted != null)
				DialogResultSetted(this, result);
		}

		static Dictionary<DialogResult, string> m_defaultButtonLabels;
		protected static Dictionary<DialogResult, string> DefaultButtonLabels
		{
			get
			{
				// The map is built on first access and reused afterwards.
				if (m_defaultButtonLabels != null)
					return m_defaultButtonLabels;

				m_defaultButtonLabels = new Dictionary<DialogResult, string>();
				m_defaultButtonLabels[DialogResult.OK] = Localization.Resource.OK;
				m_defaultButtonLabels[DialogResult.Yes] = Localization.Resource.Yes;
				m_defaultButtonLabels[DialogResult.No] = Localization.Resource.No;
				m_defaultButtonLabels[DialogResult.Cancel] = Localization.Resource.Cancel;
				m_defaultButtonLabels[DialogResult.Retry] = Localization.Resource.Retry;
				m_defaultButtonLabels[DialogResult.Ignore] = Localization.Resource.Ignore;
				m_defaultButtonLabels[DialogResult.Abort] = Localization.Resource.Abort;

				return m_defaultButtonLabels;
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException for a result with no entry in the map, such as
		/// DialogResult.None.
		/// </summary>
		public static string GetLocalizedResultText(DialogResult result)
		{
			return DefaultButtonLabels[result];
		}
	}
}
