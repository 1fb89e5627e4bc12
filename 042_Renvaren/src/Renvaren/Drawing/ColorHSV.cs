using System;
using System.Drawing;

namespace Renvaren.Drawing
{
    /// <summary>
    /// Representation of HSV
    /// </summary>
    public struct ColorHSV
    {
        double m_h;
        double m_s;
        double m_v;

        /// <param name="hue">0 to 360 degrees</param>
        /// <param name="saturation">0 to 1</param>
        /// <param name="value">0 to 1</param>
        public ColorHSV(double hue, double saturation, double value)
        {
            if (saturation < 0.0 || saturation > 1.0)
                throw new ArgumentException("Property Saturation must be in interval<0,1>");
            if (value < 0.0 || value > 1.0)
                throw new ArgumentException("Property Value must be in interval<0,1>");
            m_h = hue;
            m_s = saturation;
            m_v = value;
        }

        /// <summary>
        /// Converts RGB coordinates to HSB coordinates.
        /// </summary> 
        public ColorHSV(Color color)
        {
            // Channels stay in the 0 to 255 range here; Value is scaled to 0 to 1 below.
            int r = color.R;
            int g = color.G;
            int b = color.B;

            double min = (r < g) ? r : g;
            min = (min < b) ? min : b;

            double max = (r > g) ? r : g;
            max = (max > b) ? max : b;

            m_v = max / 255.0;

            double delta = max - min;
            // For black (max 0) hue is set to -1, but the branch below overwrites it.
            if (max > 0.0)
            {
                m_s = (delta / max);
            }
            else
            {
                m_s = 0.0;
                m_h = -1.0;
            }
            // For grey, delta is 0, so hue is set to 0 instead of dividing.
            if (delta == 0.0)
                m_h = 0.0;
            else if (r >= max)
            {                // between yellow & magenta
                m_h = (g - b) / delta;
            }
            else if (g >= max)
            {   // between cyan & yellow
                m_h = 2.0 + (b - r) / delta;
            }
            else
            {                                       // between magenta & cyan
                m_h = 4.0 + (r - g) / delta;
            }
            // Hue is found in sixths first; for example, r=255, g=0, b=128 gives (0-128)/255 =
            // -0.502, times 60 is -30.1, then plus 360 is 329.9.
            m_h *= 60.0;                              // degrees
            if (m_h < 0)
                m_h += 360.0;

        }

        public double Hue
        {
            get { return m_h; }
            set { m_h = value; }
        }

        public double Saturation
        {
            get { return m_s; }
            set
            {
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentException("Property Saturation must be in interval<0,1>");
                m_s = value;
            }
        }

        public double Value
        {
            get { return m_v; }
            set
            {
                if (value < 0.0 || value > 1.0)
                    throw new ArgumentException("Property Value must be in interval<0,1>");
                m_v = value;
            }
        }
        /// <summary>
        /// Coverts HSV coordinates to the color with model-dependent properties.
        /// </summary>
        public Color ToColor()
        {
            return ToColor(m_h, m_s, m_v);
        }
        /// <param name="hue">0 to 360</param>
        /// <param name="saturation">0 to 1</param>
        /// <param name="value">0 to 1</param>
        public static Color ToColor(double hue, double saturation, double value)
        {
            value *= 255.0;
            // Zero or negative saturation gives a grey.
            if (saturation <= 0)
                return Color.FromArgb((byte)value, (byte)value, (byte)value);
            // Example: hue 90 gives hh 1.5, sector i 1 and fraction ff 0.5; hue 360 or more wraps
            // to sector 0.
            double hh = hue >= 360.0 ? 0.0 : hue / 60.0;
            long i = (long)hh;
            double ff = hh - i;
            double p = value * (1.0 - saturation);
            double q = value * (1.0 - (saturation * ff));
            double t = value * (1.0 - (saturation * (1.0 - ff)));

            // Value was scaled to 0 to 255 above, ready for the byte casts.
            // A sector outside 0 to 5, as from a negative hue, falls through
            // to Color.Empty.
            switch (i)
            {
                case 0: return Color.FromArgb((byte)value, (byte)t, (byte)p);
                case 1: return Color.FromArgb((byte)q, (byte)value, (byte)p);
                case 2: return Color.FromArgb((byte)p, (byte)value, (byte)t);
                case 3: return Color.FromArgb((byte)p, (byte)q, (byte)value);
                case 4: return Color.FromArgb((byte)t, (byte)p, (byte)value);
                case 5: return Color.FromArgb((byte)value, (byte)p, (byte)q);
            }
            return Color.Empty;
        }

        /// <summary>
        /// Converts RGB coordinates to HSB coordinates.
        /// </summary> 
        public static ColorHSV FromColor(Color color)
        {
            return new ColorHSV(color);
        }

        #region Methods Overrides
        public override bool Equals(object obj)
        {
            if (obj is ColorHSV)
            {
                ColorHSV value = (ColorHSV)obj;
                return (this == value);
            }
            return false;
        }

        /// <summary>
        /// The hash comes from the converted colour, so values that are equal by field always hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ToColor().ToArgb();
        }

        public static bool operator ==(ColorHSV left, ColorHSV right)
        {
            return left.m_h == right.m_h && left.m_s == right.m_s && left.m_v == right.m_v;
        }

        public static bool operator !=(ColorHSV left, ColorHSV right)
        {
            return !(left == right);
        }
        #endregion
    }
}
