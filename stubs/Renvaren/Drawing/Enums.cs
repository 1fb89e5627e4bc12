// Replacement for the missing part of the Renvaren UI toolkit: the enums of namespace Renvaren.Drawing,
// with every value name the code uses. Alignment is a set of flags: Left/Right and Top/Bottom, centre = no flag,
// so "(a & MiddleLeft) == MiddleLeft" holds for every left alignment and "Top | Left" == TopLeft.
using System;

namespace Renvaren.Drawing
{
	[Flags]
	public enum Alignment
	{
		MiddleCenter = 0, Center = 0, VCenter = 0,
		Left = 1, Right = 2, Top = 4, Bottom = 8,
		MiddleLeft = Left, CenterLeft = Left, VCenterLeft = Left,
		MiddleRight = Right, CenterRight = Right, RightCenter = Right,
		TopLeft = Top | Left, TopCenter = Top, TopRight = Top | Right,
		BottomLeft = Bottom | Left, BottomCenter = Bottom, BottomRight = Bottom | Right,
		Below = Bottom,
		Stretch = 16
	}

	/// <summary>Alignment of a SmartGrid style; Default = take it from the column.</summary>
	public enum AlignmentDefault
	{
		Default = -1,
		MiddleCenter = Alignment.MiddleCenter, MiddleLeft = Alignment.MiddleLeft, MiddleRight = Alignment.MiddleRight,
		TopLeft = Alignment.TopLeft, TopCenter = Alignment.TopCenter, TopRight = Alignment.TopRight,
		BottomLeft = Alignment.BottomLeft, BottomCenter = Alignment.BottomCenter, BottomRight = Alignment.BottomRight
	}

	/// <summary>Sides, with the bits of <see cref="Alignment"/>.</summary>
	[Flags]
	public enum Direction { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

	[Flags]
	public enum RoundedCornerStyles
	{
		None = 0, TopLeft = 1, TopRight = 2, BottomLeft = 4, BottomRight = 8,
		Top = TopLeft | TopRight, Bottom = BottomLeft | BottomRight,
		Left = TopLeft | BottomLeft, Right = TopRight | BottomRight, All = 15
	}

	[Flags]
	public enum DrawStringOptions
	{
		None = 0, NoWrap = 1, NoClip = 2, DrawEllipsis = 4, RightToLeft = 8, RestrictSelectedTextToStart = 16
	}

	public enum FillDirection
	{
		Horizontal, Vertical, LeftToRight = Horizontal, TopToBottom = Vertical, RightToLeft = 2, BottomToTop = 3, ToTop = BottomToTop, FocalInner = 4
	}

	/// <summary>Index of a corner clip region of <see cref="CircleDraw.CalculateClipRegions"/>.</summary>
	public enum RegionQuadrant { TopLeft, TopRight, BottomRight, BottomLeft }

	public enum PixelFormatEx { Format16bppRgb565 = System.Drawing.Imaging.PixelFormat.Format16bppRgb565, Format32bppArgb = System.Drawing.Imaging.PixelFormat.Format32bppArgb }
}
