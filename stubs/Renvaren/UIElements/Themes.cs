// Stand-in for the missing theme types of the Renvaren UI toolkit (Renvaren.UIElements.Themes):
// UITheme (colours, fonts, roller style, check box / radio / switch images), UIThemeManager (current theme),
// UIBrushStyle, IThemeable and the styled-property delegates.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renvaren.UIElements.Themes
{
	public delegate object GetValueHandler(object component);
	public delegate void SetValueHandler(object component, object value);

	public interface IThemeable
	{
		void Copy(object source);
	}

	/// <summary>Brush stored in a style.</summary>
	public class UIBrushStyle
	{
		private UIBrush m_brush = new UIBrush();
		public UIBrush Brush { get { return m_brush; } }
	}

	/// <summary>The images of a check box, radio button or switch for each CheckBoxType, drawn on first use.</summary>
	public class ThemeStateIcons
	{
		private readonly Bitmap[] m_icons = new Bitmap[4];
		private readonly bool m_round;

		internal ThemeStateIcons(bool round) { m_round = round; }

		public Bitmap[] StateIcons
		{
			get
			{
				for (int i = 0; i < m_icons.Length; i++)
					if (m_icons[i] == null)
						m_icons[i] = Draw((CheckBoxType)i);
				return m_icons;
			}
		}

		public Bitmap StateIcon(CheckBoxType type)
		{
			return StateIcons[(int)type];
		}

		private Bitmap Draw(CheckBoxType type)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				Color border = type == CheckBoxType.Disabled ? Color.Gray : Color.FromArgb(64, 64, 64);
				using (Brush back = new SolidBrush(type == CheckBoxType.Disabled ? Color.LightGray : Color.White))
				using (Pen p = new Pen(border))
				using (Brush mark = new SolidBrush(border))
				{
					if (m_round)
					{
						g.FillEllipse(back, 1, 1, 13, 13);
						g.DrawEllipse(p, 1, 1, 13, 13);
						if (type == CheckBoxType.Checked || type == CheckBoxType.Disabled)
							g.FillEllipse(mark, 4, 4, 7, 7);
					}
					else
					{
						g.FillRectangle(back, 1, 1, 13, 13);
						g.DrawRectangle(p, 1, 1, 13, 13);
						if (type == CheckBoxType.Checked || type == CheckBoxType.Disabled)
							using (Pen m = new Pen(border, 2))
								g.DrawLines(m, new Point[] { new Point(4, 7), new Point(7, 10), new Point(12, 4) });
						else if (type == CheckBoxType.Indeterminated)
							g.FillRectangle(mark, 4, 4, 7, 7);
					}
				}
			}
			return b;
		}
	}

	/// <summary>A theme: colours, fonts, roller style, state images and the styled properties.</summary>
	public class UITheme
	{
		internal Colors m_colors = new Colors();
		internal Fonts m_fonts = Fonts.Default;
		internal UIRollerStyle m_roller = UIRollerStyle.Empty;
		private readonly Hashtable m_styledProperties = new Hashtable();
		private static UIStyledProperty s_defaultStyledProperty;

		public UITheme() { }

		internal Colors DefaultColors { get { return m_colors; } }
		internal Fonts DefaultFonts { get { return m_fonts; } }
		public int DefaultCornerRadius { get { return -1; } }
		public Hashtable StyledProperties { get { return m_styledProperties; } }

		public static UIStyledProperty DefaultStyledProperty
		{
			get
			{
				if (s_defaultStyledProperty == null)
					s_defaultStyledProperty = new UISDefaultStyledProperty();
				return s_defaultStyledProperty;
			}
		}

		public readonly ThemeStateIcons CheckBoxBitmaps = new ThemeStateIcons(false);
		public readonly ThemeStateIcons RadioButtonBitmaps = new ThemeStateIcons(true);
		public readonly ThemeStateIcons SwitchButtonBitmaps = new ThemeStateIcons(false);

		private ThemeStateIcons IconsFor(object element)
		{
			if (element is UIRadioButton) return RadioButtonBitmaps;
			if (element is UISwitchButton) return SwitchButtonBitmaps;
			return CheckBoxBitmaps;
		}

		/// <summary>Fills the slot of a still shared icon array from the theme.</summary>
		internal void LoadStateIconIfThemeSource(Bitmap[] icons, object element, CheckBoxType type)
		{
			if (icons != null && icons[(int)type] == null)
				icons[(int)type] = IconsFor(element).StateIcon(type);
		}

		internal bool StateIconsEqual(Bitmap bmp, object element, CheckBoxType type)
		{
			return ReferenceEquals(bmp, IconsFor(element).StateIcon(type));
		}

		/// <summary>A private copy of the theme's icons for an element that changes one of them.</summary>
		internal Bitmap[] CloneStateIcons(object element)
		{
			return (Bitmap[])IconsFor(element).StateIcons.Clone();
		}

		internal void ResetScaleFlags() { }

		public void ApplyStyle(object component)
		{
			UIStyle.Empty.ApplyStyle(component);
		}
	}

	public static class UIThemeManager
	{
		private static UITheme s_current;
		private static ResourceImages s_images;

		public static UITheme CurrentTheme
		{
			get
			{
				if (s_current == null)
					s_current = new UITheme();
				return s_current;
			}
			set { s_current = value; }
		}

		internal static UIThemeStyle ThemeStyle
		{
			get { return UIThemeStyle.Default; }
		}

		internal static ResourceImages ResourceImages
		{
			get
			{
				if (s_images == null)
					s_images = new ResourceImages();
				return s_images;
			}
		}
	}
}

namespace Renvaren.UIElements.Resources
{
	/// <summary>Images the theme loads by name; none ship with this build, so each is a blank placeholder.</summary>
	public static class ElementImageManager
	{
		public static Renvaren.ImageManager.ImageManager ImageManager { get; set; }

		internal static Bitmap GetImage(string name)
		{
			return new Bitmap(1, 1);
		}
	}
}
