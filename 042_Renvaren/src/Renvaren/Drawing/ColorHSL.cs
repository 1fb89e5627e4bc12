using System;
using System.Drawing;

namespace Renvaren.Drawing
{
	/// <summary>
	/// Defines color in HSL (hue, saturation, lightness) color space.
	/// </summary>
	public struct ColorHSL
	{
		private double m_h;
		private double m_s;
		private double m_l;

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorHSL"/> class.
		/// </summary>
		/// <param name="hue">Hue value.</param>
		/// <param name="saturation">Saturation value.</param>
		/// <param name="lightness">Lightness value.</param>
		public ColorHSL(double hue, double saturation, double lightness)
		{
			// Hue is not range-checked, unlike saturation and lightness; ToColor wraps it through
			// its sextant.
			if (lightness < 0 || lightness > 1)
			{
				throw new ArgumentException("Property Lightness must be in interval<0,1>");
			}

			if (saturation < 0 || saturation > 1)
			{
				throw new ArgumentException("Property Saturation must be in interval<0,1>");
			}

			m_h = hue;
			m_s = saturation;
			m_l = lightness;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ColorHSL"/> class.
		/// </summary>
		/// <param name="color">The <see cref="Color"/> from which create HSL form.</param>
		public ColorHSL(Color color)
		{
			double r = color.R / (double)255;
			double g = color.G / (double)255;
			double b = color.B / (double)255;
			
			double max = r > g ? (r > b ? r : b) : (g > b ? g : b);
			double min = r < g ? (r < b ? r : b) : (g < b ? g : b);

			// Grey has no hue, so hue and saturation are zero and lightness is the channel value,
			// e.g. 128,128,128 gives about 0.502.
			if (max == min)
			{
				m_h = m_s = 0;
				m_l = max;
				return;
			}

			double d = max - min;
			double sum = max + min;
			m_l = sum / 2.0;
			m_s = d;
			if (m_s > 0)
			{
				// Saturation is scaled by the lightness half, e.g. red 255,0,0 gives lightness 0.5
				// and saturation 1.
				m_s /= (m_l <= 0.5 ? sum : 2 - sum);
			}
			else
			{
				m_h = m_s = m_l = 0;
				return;
			}

			if (r == max)
			{
				// Hue is first found in sixths on 0..6, then divided by 6 below to give 0..1; pure
				// red gives 5 + 1 = 6, so 1.0.
				m_h = g == min ? 5.0 + (max - b) / d : 1.0 - (max - g) / d;
			}
			else if (g == max)
			{
				m_h = b == min ? 1.0 + (max - r) / d : 3.0 - (max - b) / d;
			}
			else
			{
				m_h = r == min ? 3.0 + (max - g) / d : 5.0 - (max - r) / d;
			}

			m_h /= 6;
		}
		
		/// <summary>
		/// Hue value.
		/// </summary>
		/// <value>The value of hue.</value>
		public double Hue
		{
			get { return m_h; }
			set 
			{
				m_h = value;
			}
		}

		/// <summary>
		/// Saturation value.
		/// </summary>
		/// <value>The value of saturation.</value>
		public double Saturation
		{
			get { return m_s; }
			set 
			{
				if (value < 0 || value> 1)
				{
					throw new ArgumentException("Property Saturation must be in interval<0,1>");
				}
				m_s = value; 
			}
		}

		/// <summary>
		/// Lightness value.
		/// </summary>
		/// <value>The value of lightness.</value>
		public double Lightness
		{
			get { return m_l; }
			set 
			{
				if (value < 0 || value > 1)
				{
					throw new ArgumentException("Property Lightness must be in interval<0,1>");
				}
				m_l = value;
			}
		}
		
		/// <summary>
		/// Converts HSL form to color.
		/// </summary>
		/// <returns>Color from actual HSL form.</returns>
		public Color ToColor()
		{
			return ToColor(m_h, m_s, m_l);
		}

		/// <summary>
		/// Creates color from HSL.
		/// </summary>
		/// <param name="hue">Hue value.</param>
		/// <param name="saturation">Saturation value.</param>
		/// <param name="lightness">Lightness value.</param>
		/// <returns>Color from HSL values</returns>
		public static Color ToColor(double hue, double saturation, double lightness)
		{
			// vm is the largest channel, e.g. lightness 0.5 with saturation 1 gives 1.
			double vm = (lightness <= 0.5) ? (lightness * (1.0 + saturation)) :
				(lightness + saturation - lightness * saturation);

			// Zero lightness gives vm 0, and the result is opaque black.
			if (vm > 0)
			{
				double vmin = lightness + lightness - vm;
				double sv = (vm - vmin) / vm;
				
				hue *= 6.0;
				// The integer part picks the sextant and the fraction places the colour between
				// its two edge colours; hue 1.0 lands in sextant 6, which wraps to 0.
				int sextant = (int) hue;
				double fract = hue - sextant;
				double vsf = vm * sv * fract;
				double mid1 = vmin + vsf;
				double mid2 = vm - vsf;
				
				// A negative hue gives a negative remainder that matches no case, so it falls
				// through to Color.Empty.
				switch (sextant % 6) 
				{
					case 0: 
						return Color.FromArgb(
							Convert.ToByte(vm * 255),
							Convert.ToByte(mid1 * 255),
							Convert.ToByte(vmin * 255));

					case 1: 
						return Color.FromArgb(
							Convert.ToByte(mid2 *255),
							Convert.ToByte(vm * 255),
							Convert.ToByte(vmin * 255));
						
					case 2:  
						return Color.FromArgb(
							Convert.ToByte(vmin * 255),
							Convert.ToByte(vm * 255),
							Convert.ToByte(mid1 * 255));
						
					case 3: 
						return Color.FromArgb(
							Convert.ToByte(vmin * 255),
							Convert.ToByte(mid2 * 255),
							Convert.ToByte(vm * 255));
						
					case 4:  
						return Color.FromArgb(
							Convert.ToByte(mid1 * 255),
							Convert.ToByte(vmin * 255),
							Convert.ToByte(vm * 255));
						
					case 5: 
						return Color.FromArgb(
							Convert.ToByte(vm * 255),
							Convert.ToByte(vmin * 255),
							Convert.ToByte(mid2 * 255));
				}
			}
			return vm > 0 ? Color.Empty : Color.FromArgb(0, 0, 0);
		}

		/// <summary>
		/// Creates HSL form from color.
		/// </summary>
		/// <param name="color">The color from which we create HSL.</param>
		/// <returns>HSL form of color.</returns>
		public static ColorHSL FormColor(Color color)
		{
			return new ColorHSL(color);
		}

		/// <summary>
		/// Tests the equality of ColorHSL with another object.
		/// </summary>
		/// <param name="obj">Another object.</param>
		/// <returns><c>True</c> if obj is equal HSL form, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj is ColorHSL)
			{
				ColorHSL hsl2 = (ColorHSL)obj;
				// Equality compares the three doubles exactly, so values that differ only by
				// rounding are unequal.
				return (this == hsl2);
			}
			return false;
		}

		/// <summary>
		/// Gets hashcode of the Color-equal HSL form.
		/// </summary>
		/// <returns>The ARGB value of the equal color.</returns>
		public override int GetHashCode()
		{
			// The hash comes from the rounded colour, so equal values always hash alike, and
			// different HSL values can still share a hash.
			return this.ToColor().ToArgb();
		}

		/// <summary>
		/// Compares the HSL values of two <see cref="ColorHSL"/> forms.
		/// </summary>
		/// <param name="left">Left-hand form for comparison.</param>
		/// <param name="right">Right-hand form for comparison.</param>
		/// <returns><c>True</c> if the values of <paramref name="left"/> and <paramref name="right"/> are equal, <c>false</c> otherwise.</returns>
		public static bool operator ==(ColorHSL left, ColorHSL right)
		{
			return left.m_h == right.m_h && left.m_l == right.m_l && left.m_s == right.m_s;
		}

		/// <summary>
		/// Compares the HSL values of two <see cref="ColorHSL"/> forms.
		/// </summary>
		/// <param name="left">Left-hand form for comparison.</param>
		/// <param name="right">Right-hand form for comparison.</param>
		/// <returns><c>True</c> if the values of <paramref name="left"/> and <paramref name="right"/> are not equal, <c>false</c> otherwise.</returns>
		public static bool operator !=(ColorHSL left, ColorHSL right)
		{
			return !(left == right);
		}
	}
}
