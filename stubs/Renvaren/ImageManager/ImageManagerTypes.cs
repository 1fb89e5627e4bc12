// Replacement for the missing part of the Renvaren UI toolkit: the source kinds and name mappings that
// 042's Renvaren.ImageManager.ImageManager loads its images by.
using System.Drawing;

namespace Renvaren.ImageManager
{
	/// <summary>Where a manager's images live: a .resx resource, embedded resources, or files (content).</summary>
	public enum ImageManagerType { ResX, Embedded, Content }

	/// <summary>Default = the image comes from the manager's own source; Content = from a file.</summary>
	public enum ImageManagerMappingType { Default, Content }

	/// <summary>One image name's source: kind, the DPI it was made for, and resource name or file path.</summary>
	public class ImageManagerMapping
	{
		public ImageManagerMapping(ImageManagerMappingType type, Size dpi, string imagePath)
		{
			Type = type;
			Dpi = dpi;
			ImagePath = imagePath;
		}

		public ImageManagerMappingType Type { get; private set; }
		public Size Dpi { get; private set; }
		public string ImagePath { get; private set; }
	}
}
