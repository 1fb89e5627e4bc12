// Stand-in for the missing enums of the Renvaren UI toolkit (namespace Renvaren.UIElements.Controls): every value name the code uses.
// Names that the callers spell in several ways are separate values; ElementLayout / GridLinePosition / UITextBoxButton map them to one meaning.
using System;

namespace Renvaren.UIElements.Controls
{
	[Flags]
	internal enum ControlInternalFlags : int
	{
		IsScaled = 0x1,
		IsDrawing = 0x2,
		ScrollDCDisabled = 0x4,
		HasCapture = 0x8,
		TouchMoveTested = 0x10,
		NoInvalidation = 0x20,
		MouseIsDown = 0x40,
		KeyDown = 0x80
	}
}
