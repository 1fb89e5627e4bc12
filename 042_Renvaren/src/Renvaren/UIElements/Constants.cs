/*
 * Converts sizes given at 96 DPI into device pixels for the current display DPI read from
 * GraphicsEx.CurrentDpi. Every helper multiplies by the current DPI and then divides by 96 in
 * integer math. The static constructor stores float scale factors and the platform once.
 */
using System;
using System.Drawing;
using Renvaren.Drawing;

namespace Renvaren.UIElements{

	/// <summary>
	/// Platform constants
	/// </summary>
	

	internal class Constants{

		/// <summary>
		/// Horizontal X DPIScale value
		/// </summary>
		public static float X_DPIScale;

		/// <summary>
		/// Vertica Y DPIScale value
		/// </summary>
		public static float Y_DPIScale;

		/// <summary>
		/// Gets whether the current horizontal DPI is 96.
		/// </summary>
		/// <value></value>
		public static bool IsQVGA
		{
			get
			{
				return GraphicsEx.CurrentDpi.Width==96;
			}
		}

		public static SizeF ScaleFactor
		{
			get
			{
				Size s = GraphicsEx.CurrentDpi;
				return new SizeF(s.Width/96.0f,GraphicsEx.CurrentDpi.Height/96.0f);
			}
		}

		public static int DPIScaleX(int x)
		{
			// Multiplying before dividing keeps precision, but the result is still truncated: at
			// 120 DPI, DPIScaleX(10) is 1200/96 = 12, not 12.5.
			return x*GraphicsEx.CurrentDpi.Width/96;
		}

		public static int DPIScaleY(int y)
		{
			return y*GraphicsEx.CurrentDpi.Height/96;
		}

		public static Size DPIScaleSize(int x,int y)
		{
			return new Size(x*GraphicsEx.CurrentDpi.Width/96,y*GraphicsEx.CurrentDpi.Height/96);
		}

		public static Size DPIScaleSize(Size sz)
		{
			return new Size(sz.Width * GraphicsEx.CurrentDpi.Width / 96, sz.Height * GraphicsEx.CurrentDpi.Height / 96);
		}

		public static Thickness DPIScaleThickness(int l,int t,int r,int b)
		{
			return new Thickness(l*GraphicsEx.CurrentDpi.Width/96,
								t*GraphicsEx.CurrentDpi.Height/96,
								r*GraphicsEx.CurrentDpi.Width/96,
								b*GraphicsEx.CurrentDpi.Height/96);

		}

		public static ePlatforms Platform;

		/// <summary>
		/// Runs once, before any static member is first used, so X_DPIScale, Y_DPIScale and
		/// Platform hold the values from that moment, while the helper methods above read
		/// CurrentDpi again on every call.
		/// </summary>
		static Constants()
		{
			Size sz=GraphicsEx.CurrentDpi;
			X_DPIScale=(float)sz.Width/(float)96;
			Y_DPIScale=(float)GraphicsEx.CurrentDpi.Height/(float)96;
			Platform=(System.Environment.OSVersion.Platform==PlatformID.WinCE)?ePlatforms.PocketPC:ePlatforms.Desktop;
		}

	}


}
