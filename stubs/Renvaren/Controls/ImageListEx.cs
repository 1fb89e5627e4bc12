// Replacement for the missing part of the Renvaren UI toolkit: Renvaren.Controls.ImageListEx (a designer image
// list whose images keep their own size and alpha) and the border styles of the Renvaren WinForms controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Renvaren.Controls
{
	public enum RenvarenBorderStyle { None, FixedSingle, Box, Rounded, RoundRect, Etched }

	public class ImageListEx : Component, ISupportInitialize
	{
		readonly List<Image> m_images = new List<Image>();

		public ImageListEx()
		{
			ImageSize = new Size(16, 16);
			AutoScaleDimensions = new SizeF(96f, 96f);
		}

		/// <summary>The images, by index (elements show Images[ImageIndex]).</summary>
		public List<Image> Images { get { return m_images; } }

		/// <summary>Nominal size of the images (they are kept as given).</summary>
		public Size ImageSize { get; set; }

		/// <summary>DPI the images were made for.</summary>
		public SizeF AutoScaleDimensions { get; set; }

		public void BeginInit() { }

		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_images.Clear();
			base.Dispose(disposing);
		}
	}
}
