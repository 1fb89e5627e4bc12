/*
 * Byte-wide bit flags for brush state; the eight members each use one distinct bit and combine by
 * OR.
 */
using System;
using System.Drawing.Drawing2D;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	[Flags]
	internal enum InternalBrushFlags: byte
	{
		BorderScaled = 0x1,
		RepeatScaled = 0x2,
		SharedImage = 0x4,
		SharedObject = 0x8,
		NotSendNotifications = 0x10,
		CreatedImage = 0x20,
		RoundScaled = 0x40,
		DoNotScaleBorder = 0x80
	}
}
