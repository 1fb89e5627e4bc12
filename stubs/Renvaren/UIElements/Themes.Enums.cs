// Stand-in for the missing enums of the Renvaren UI toolkit (namespace Renvaren.UIElements.Themes): every value name the code uses.
// Names that the callers spell in several ways are separate values; ElementLayout / GridLinePosition / UITextBoxButton map them to one meaning.
using System;

namespace Renvaren.UIElements.Themes
{

	[Flags]
	internal enum InternalStyleFlags : int
	{
		Empty = 0,
		UnknownProperties = 0x1,
		ContainsUnknownData = 0x2
	}

	public enum CheckBoxType
	{
		Checked,
		Unchecked,
		Disabled,
		Indeterminated
	}

	public enum BrushProperty
	{
		General,
		BorderThickness,
		BorderColor,
		Image
	}

	public enum ResourceImagesName
	{
		RollerGlass
	}
}
