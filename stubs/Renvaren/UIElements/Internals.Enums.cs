// Stand-in for the missing enums of the Renvaren UI toolkit (namespace Renvaren.UIElements.Internals): every value name the code uses.
// Names that the callers spell in several ways are separate values; ElementLayout / GridLinePosition / UITextBoxButton map them to one meaning.
using System;

namespace Renvaren.UIElements.Internals
{
	public enum ScrollSnapMode
	{
		None,
		SnapToPage,
		SnapToGrid
	}

	public enum CacheItemType
	{
		Bitmap,
		CornerBitmap,
		CornerRegion,
		TriangleLeft,
		TriangleUp,
		TriangleRight
	}

	[Flags]
	internal enum AutoScrollFlags : int
	{
		CanScroll = 0x1,
		CanSnapToPage = 0x2,
		EnableLoopScroll = 0x4,
		CanSnap = 0x8
	}
}
