/*
 * A check box variant that draws with the theme's switch button images instead of check box
 * images, with the box at middle right by default. Its Reset methods restore images from the
 * switch set, and ShouldSerializeCheckAlign treats MiddleRight as the default, so only other
 * alignments are persisted.
 */
using System.Xml.Serialization;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	public class UISwitchButton : UICheckBox
	{
		public UISwitchButton(): base()
		{
			this.SetFlags(ElementInternalFlags.AutoSizeMode);
			this.m_privateLabelFlags |= LabelInternalFlags.AutoCheck | LabelInternalFlags.IsTwoStateButton;
			m_layoutRules = LayoutBehaviorRules.Moveable;
			m_boxAlignment = Renvaren.Drawing.Alignment.MiddleRight;


			// Runs after the base constructor has assigned the check box icons and replaces them
			// with the shared switch icon array, which SetBtnBitmap still clones on the first
			// change.
			m_bitmap = UIThemeManager.CurrentTheme.SwitchButtonBitmaps.StateIcons;

		}

		protected override bool ShouldSerializeCheckAlign()
		{
			return m_boxAlignment != Renvaren.Drawing.Alignment.MiddleRight;
		}
	
		protected override bool ShouldSerializeCheckedBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(CheckedBoxImage, this, CheckBoxType.Checked);
		}

		public override void ResetCheckedBoxImage()
		{
			// Resets draw from the switch set, so a reset switch never receives check box images.
			this.CheckedBoxImage = UIThemeManager.CurrentTheme.SwitchButtonBitmaps.StateIcon(CheckBoxType.Checked);
		}

		protected override bool ShouldSerializeUncheckedBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(UncheckedBoxImage, this, CheckBoxType.Unchecked);
		}

		public override void ResetUncheckedBoxImage()
		{
			this.UncheckedBoxImage = UIThemeManager.CurrentTheme.SwitchButtonBitmaps.StateIcon(CheckBoxType.Unchecked);
		}

		protected override bool ShouldSerializeDisabledCheckBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(DisabledCheckBoxImage, this, CheckBoxType.Disabled);
		}

		public override void ResetDisabledCheckBoxImage()
		{
			this.DisabledCheckBoxImage = UIThemeManager.CurrentTheme.SwitchButtonBitmaps.StateIcon(CheckBoxType.Disabled);
		}

		protected override bool ShouldSerializeIndeterminatedCheckBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(IndeterminatedCheckBoxImage, this, CheckBoxType.Indeterminated);
		}

		public override void ResetIndeterminatedCheckBoxImage()
		{
			this.IndeterminatedCheckBoxImage = UIThemeManager.CurrentTheme.SwitchButtonBitmaps.StateIcon(CheckBoxType.Indeterminated);
		}


		internal override void SetDefaultAppearance(UIElementAppearance p, Themes.UIStyle style)
		{
			base.SetDefaultAppearance(p, style);
			// Sets the field directly after the base has applied TextAlignment, instead of going
			// through the property.
			this.m_textAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
		}
	}
}
