// Stand-in for the missing enums of the Renvaren UI toolkit (namespace Renvaren.UIElements): every value name the code uses.
// Names that the callers spell in several ways are separate values; ElementLayout / GridLinePosition / UITextBoxButton map them to one meaning.
using System;

namespace Renvaren.UIElements
{
	public enum AppearanceStyle
	{
		Unspecified,
		Default,
		Colorized
	}

	public enum HAlignment
	{
		Left,
		Center,
		Right,
		Stretch,
		Fill,
		ForceFit,
		Bounds,
		Near,
		Float
	}

	public enum VAlignment
	{
		Top,
		Center,
		Bottom,
		Stretch,
		Fill,
		Middle,
		ForceFit,
		Bounds,
		None,
		Float,
		Far
	}

	public enum GridLineValueType
	{
		Absolute,
		Percent,
		Star,
		Auto,
		Percentage,
		Pixel,
		Relative,
		Pixels,
		Weight,
		Proportional,
		Fraction,
		Percents,
		Stretch,
		Fixed,
		Weighted,
		Fill,
		RelativeMinMax,
		RelativeSpace,
		Parts,
		Ratio,
		WEIGHT,
		Fractional,
		Percentual,
		RelativeMin,
		Length,
		Undefined,
		Units,
		Factor,
		Fit,
		AbsoluteMinimum,
		ProportionalAdaptive,
		Size,
		PIXELS
	}

	public enum TextBoxAction
	{
		None,
		Clear,
		ClearText,
		Delete,
		SetText,
		ResetValue,
		OpenValueEdit,
		SelectValue,
		CloseKeyboard,
		CharIcrease,
		Keyboard,
		Search,
		SelectAll,
		ShowDropDownControl,
		Custom,
		ShowPicturesBrowser,
		Drop,
		FocusNextControl,
		Erase,
		Select,
		ClearAction,
		Password,
		ListOrVKeyboard,
		Paste,
		ClearContent,
		ClearField,
		Copy,
		UserDefined,
		Cut,
		ToggleVirtualKeyboard
	}

	public enum StateIcon
	{
		None,
		Clear,
		Cross,
		Delete,
		Magnifier,
		ClearText,
		Down,
		Close,
		SmallX,
		NotEnabled,
		Extra,
		Stop,
		No,
		Yes,
		Default,
		AutoScroll,
		Cancel,
		Base,
		Back,
		Arrow3,
		Error,
		Standard,
		ClearGray,
		Custom1,
		Pattern,
		Keyboard,
		XButtonIcon,
		Unchecked,
		List,
		EnterKey,
		Inactive,
		Button,
		False,
		XPicture_Small,
		GoRight,
		On
	}

	public enum UITextBoxButtonVisibleMode
	{
		Always,
		WhileEditing,
		WhenNotEmpty,
		Focused,
		TextLength,
		HasText,
		OnFocus,
		WhenFocused,
		InEdit,
		IfVisible,
		IfEditable,
		TextChanged,
		Normal,
		Modified,
		UnfocusedNotEmpty,
		TextBoxNotEmpty,
		Manual,
		ShowOnHover,
		LostFocus,
		WhenText,
		FocusedAndTextNotEmpty,
		HasFocus,
		NonEmpty,
		KeepSpace,
		NotEmpty,
		Never,
		WhileFocused,
		Focus,
		Visible,
		Auto,
		Forced,
		WhenActive,
		OnlyFocused,
		FocusedWithText,
		UnlessEditing,
		TextNotEmpty,
		WhenFocusedOrHasText,
		OnEnabled
	}

	public enum ImageLayout
	{
		None,
		Tile,
		Center,
		Stretch,
		Zoom,
		StretchBestFit
	}

	public enum TextImageRelation
	{
		Overlay = 0,
		ImageAboveText = 1,
		TextAboveImage = 2,
		ImageBeforeText = 4,
		TextBeforeImage = 8
	}

	public enum ScrollDirection
	{
		None = 0,
		Vertical = 1,
		Horizontal = 2,
		Both = 3,
		BothSingle = 7,
		VerticalOnly = 9
	}

	[Flags]
	public enum ElementInternalFlags : uint
	{
		LayoutUpdated = 0x1,
		RecalculateBounds = 0x2,
		RearrangePanel = 0x4,
		AutoSizeMode = 0x8,
		TransparentMouse = 0x10,
		IsUpdatingLayout = 0x20,
		Template = 0x40,
		ValidAutoSize = 0x80,
		ParentHidden = 0x100,
		IsFocusable = 0x200,
		Pressed = 0x400,
		IsTabStop = 0x800,
		Hidden = 0x1000,
		ClipContent = 0x2000,
		IsScrolling = 0x4000,
		ClipRoundedBounds = 0x8000,
		PassiveTemplate = 0x10000,
		ParentDisabled = 0x20000,
		IsAnimating = 0x40000,
		IsRearranging = 0x80000,
		IsScaled = 0x100000,
		RearrangeOnChildLayoutChanged = 0x200000,
		HideInPanel = 0x400000,
		Disabled = 0x800000,
		StyleInitialized = 0x1000000,
		AbsoluteBounds = 0x2000000,
		IsDrawing = 0x4000000,
		StyleApplying = 0x8000000,
		RedrawSuspended = 0x10000000,
		CanInvalidateTemplate = 0x20000000,
		SaveBackground = 0x40000000,
		LayoutChangeMask = LayoutUpdated | RecalculateBounds | RearrangePanel,
		HiddenMask = Hidden | ParentHidden,
		DisabledMask = Disabled | ParentDisabled
	}

	public enum BounceMode
	{
		None,
		Vertical,
		Horizontal,
		Both,
		BothSides,
		HorizontalAndAlwaysVertical,
		AlwaysHorizontal,
		AlwaysVertical,
		Disabled,
		OnScrollEnd,
		Forbidden,
		Off,
		VerticalOnly
	}

	public enum ScrollBarsMode
	{
		Default,
		OutOfContent,
		Autohide,
		AutoHide,
		Inside,
		None,
		InControl,
		Disabled,
		Fixed,
		Both,
		ThickCustomDrawn,
		Overlap,
		VisibleWhenNeeded,
		Custom
	}

	public enum LayoutBehaviorRules
	{
		None,
		Moveable,
		MoveableAndSizeable,
		MoveableAndResizeable,
		RuleC,
		RuleC2,
		RuleE,
		RuleE2,
		RuleF,
		RuleG
	}

	public enum ImageSizeMode
	{
		Normal,
		StretchImage,
		AutoSize,
		CenterImage,
		Zoom,
		RatioStretch,
		ZoomImage,
		CenterImageAndFit,
		Fit,
		Clip,
		Centered,
		Tile,
		Stretch,
		CentreImage
	}

	public enum SelectionMode
	{
		None,
		Simple,
		SimpleCheck
	}

	public enum CheckState
	{
		Unchecked,
		Checked,
		Indeterminate
	}

	public enum ScrollBarThumbGripStyle
	{
		None,
		Lines,
		TwoLines,
		NoGrip,
		LineLeftAlign,
		Line
	}

	public enum DropDownPosition
	{
		Auto,
		Center,
		Right,
		BottomLeft,
		Below,
		Bottom
	}

	[Flags]
	public enum GestureDirection : int
	{
		None = 0,
		VerticalTouch = 0x1,
		HorizontalTouch = 0x2,
		TouchMove = 0x4
	}

	[Flags]
	internal enum ScrollViewFlags : int
	{
		LockLayoutUpdate = 0x1,
		AutoResizeCell = 0x2,
		HasScrollers = 0x4,
		EnableScroll = 0x8,
		DrawScrollers = 0x10,
		LoopScrollEnabled = 0x20,
		SpinningMode = 0x40,
		SelectionNtfLocked = 0x80,
		PanoramaView = 0x100,
		ForceRedrawScrollDC = 0x200,
		DisableScrollDC = 0x400,
		AlignCellWidth = 0x800,
		FitColumnsToView = 0x1000,
		DoNotOptimizePadding = 0x2000,
		FitRowsToView = 0x4000,
		IgnoreClick = 0x8000
	}

	public enum ChangeAction : uint
	{
		None,
		Mouse,
		Key,
		Return
	}

	public enum UITextBoxSelectionMode
	{
		Default,
		Character,
		DoubleClick,
		AutoOn,
		AutoOff,
		Always,
		OnFocused,
		None
	}

	[Flags]
	internal enum InternalOptionItemFlags : int
	{
		AutoHeight = 0x1,
		InEditMode = 0x2,
		ControlDrawNeeded = 0x4,
		Disabled = 0x8,
		FullRowCheck = 0x10,
		AutoBackOnPrevPage = 0x20,
		ModifyParentLabel = 0x40,
		ModifyParentText = 0x80,
		WrapText = 0x100,
		FixedHeight = 0x200,
		WrapLabel = 0x400
	}

	[Flags]
	internal enum LabelInternalFlags : int
	{
		None = 0,
		StateIconsCloned = 0x1,
		Indeterminate = 0x2,
		AutoCheck = 0x4,
		IsTwoStateButton = 0x8,
		NoWrap = 0x10,
		AutoEllipsis = 0x20
	}

	public enum ScrollType
	{
		None,
		Start,
		Scroll,
		End
	}

	public enum UITabPanelMode
	{
		TabsTop,
		Toolbar,
		Left
	}


	public enum ElementState
	{
		Normal,
		Pressed,
		Disabled,
		Focused
	}

	public enum OptionLabelType
	{
		Default,
		ListColumn
	}

	public enum ColorPickerMode
	{
		ColorSets,
		DefaultColors,
		UserDefined,
		SimpleList
	}

	public enum ColorList
	{
		DefaultColors,
		DefaultColorSets
	}

	public enum BarItemPropertyName
	{
		Text,
		Image,
		Visible,
		Enabled,
		Check
	}

	[Flags]
	internal enum BrushFlags : int
	{
		SolidBrush = 0x1,
		Gradient = 0x2,
		AlphaBrush = 0x4,
		Picture = 0x8,
		ExternBorder = 0x10,
		IsTransparent = 0x20,
		Rounded = 0x40,
		ImageShared = 0x100,
		Scaled = 0x200
	}

	[Flags]
	internal enum BrushFlagsEx : int
	{
		ClipRoundArea = 0x1,
		BorderDrawn = 0x2,
		RoundClipped = 0x4,
		DrawExternBorder = 0x8,
		ExternBorderDraw = 0x10,
		NeedRoundClip = 0x20
	}

	[Flags]
	public enum GetElementAtPointSkip : int
	{
		None = 0,
		Invisible = 0x1,
		Transparent = 0x2,
		Disabled = 0x4
	}

	public enum CoordinateSystem
	{
		Container,
		Content,
		Screen
	}

	[Flags]
	internal enum ListViewFlags : int
	{
		HeaderVisible = 0x1,
		FooterVisible = 0x2
	}

	public enum UIListViewActiveTemplateMode
	{
		OnSelectedRowOnly,
		OnAnyRowWithSelect
	}

	[Flags]
	internal enum MouseFlags : int
	{
		UpEventCanceled = 0x1,
		ClickCanceled = 0x2,
		TouchCapture = 0x4
	}

	public enum ScrollBarTrackClickBehavior
	{
		Scroll,
		Jump
	}

	public enum ScrollBarArrowButtonsLayout
	{
		None,
		Edges,
		Beginning,
		End
	}

	public enum HighlightTrackMode
	{
		OnMouseEvent,
		Always
	}

	public enum UITextBoxDefaultTextVisibleMode
	{
		UnlessFocused,
		UnlessEditing
	}

	public enum UITextBoxCharacterCasing
	{
		Normal,
		Upper,
		Lower,
		Numeric
	}

	[Flags]
	public enum AnimationType : int
	{
		FromRightToLeft = 0x1,
		FromLeftToRight = 0x2,
		FromBottomToTop = 0x4,
		FromTopToBottom = 0x8,
		LoopFromRightToLeft = 0x10,
		LoopFromLeftToRight = 0x20,
		LoopFromBottomToTop = 0x40,
		LoopFromTopToBottom = 0x80
	}

	public enum SpecialDayType
	{
		Normal,
		Saturday,
		Sunday,
		Actual
	}

	public enum PanelType
	{
		Panel,
		StackPanel,
		WrapPanel,
		UniformGrid,
		Grid
	}
}
