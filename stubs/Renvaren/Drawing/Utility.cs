// Replacement for the missing part of the Renvaren UI toolkit: the colour and image helpers of
// Renvaren.Drawing.Utility that the controls of parts 002/022/028 call (the rest of the class is 042's Utility.cs).
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Renvaren.Drawing
{
	public partial class Utility
	{
		/// <summary>Lighter (correction &gt; 0, towards white) or darker (&lt; 0, towards black) by the given fraction.</summary>
		public static Color ChangeColorBrightness(Color color, float correction)
		{
			Func<byte, int> change = v => (int)(correction < 0 ? v * (1 + correction) : v + (255 - v) * correction);
			return Color.FromArgb(color.A, Clamp(change(color.R)), Clamp(change(color.G)), Clamp(change(color.B)));
		}

		static int Clamp(int v)
		{
			return v < 0 ? 0 : v > 255 ? 255 : v;
		}

		/// <summary>Flattens the image's alpha onto backColor; fully transparent pixels get transparentColor
		/// (magenta), which drawing then leaves out. disabledImage is the grey version.</summary>
		public static void MakeFixedImages(Bitmap image, Color backColor, out Color transparentColor, out Bitmap fixedImage, out Bitmap disabledImage)
		{
			transparentColor = Color.FromArgb(255, 0, 255);
			fixedImage = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
			disabledImage = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
			Color back = backColor.A == 0 ? Color.White : backColor;
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++)
				{
					Color c = image.GetPixel(x, y);
					if (c.A == 0)
					{
						fixedImage.SetPixel(x, y, transparentColor);
						disabledImage.SetPixel(x, y, transparentColor);
						continue;
					}
					Color f = Color.FromArgb((c.R * c.A + back.R * (255 - c.A)) / 255, (c.G * c.A + back.G * (255 - c.A)) / 255, (c.B * c.A + back.B * (255 - c.A)) / 255);
					fixedImage.SetPixel(x, y, f);
					int grey = (f.R * 3 + f.G * 6 + f.B) / 10;
					grey = grey + (255 - grey) / 2;
					disabledImage.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
				}
		}
	}
}
