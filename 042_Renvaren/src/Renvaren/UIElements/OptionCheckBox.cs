/*
 * Option rows that show a check box or a radio button on their right side, keeping the checked
 * state in that button rather than in a field. Setting Checked first raises a cancellable changing
 * event, whose NewValue may replace the requested value. It then updates the button, invalidates
 * the row and raises a changed event. The radio variant also walks its parent collection and
 * unpresses every other pressed radio row. Behaviour switches live as bits in the inherited
 * m_flags.
 */
using System.Xml.Serialization;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	public class OptionCheckBox : OptionLabel
	{
		public OptionCheckBox()
		{
			// Full-row checking starts on, so FullRowCheck reads true until it is cleared.
			m_flags |= InternalOptionItemFlags.FullRowCheck;
		}

		[XmlAttribute]
		[System.ComponentModel.DefaultValue(false)]
		public virtual bool Checked
		{
			get
			{
				UIElement ctrl = RightControl;
				// With no button control the row reports unchecked, matching the default value.
				if (ctrl == null || !(ctrl is UIButton))
					return false;
				else
					return ((UIButton)ctrl).IsPressed;
			}
			set
			{
				// Comparing with the button's current state means setting the same value again
				// raises no events.
				bool oldVal = Checked;
				if (oldVal != value)
				{
					UIOptionItemChangingEventArgs eventArgs = new UIOptionItemChangingEventArgs(this, oldVal, value);
					OnItemChanging(eventArgs);
					if (eventArgs.Cancel)
						return;
					// A handler may substitute the value, and the cast requires it to be a bool.
					// The changed event is still raised even if the handler sets it back to the
					// old value.
					value = (bool)eventArgs.NewValue;

					UIElement ctrl = RightControl;
					if (ctrl != null && ctrl is UIButton)
					{
						((UIButton)ctrl).Check = value;
						Invalidate();
					}
					// Raised even when there is no button to update, so listeners are notified
					// although Checked still reads false.
					OnItemChanged(new UIOptionActionEventArgs(this));				
				}
			}
		}

		[XmlIgnore]
		public bool FullRowCheck
		{
			get { return (m_flags & InternalOptionItemFlags.FullRowCheck) != 0; }
			set
			{
				if (value)
					m_flags |= InternalOptionItemFlags.FullRowCheck;
				else
					m_flags &= ~InternalOptionItemFlags.FullRowCheck;
			}
		}

		protected override UIElement OnCreateElement()
		{
			UICheckBox v = new UICheckBox();
			v.CheckAlign = Alignment.MiddleRight;
			v.IsFocusable = false;
			v.AutoSize = false;
			v.FocusedBackground.BorderThickness = 0;

			// The minimum size is the checked image size when an image exists, otherwise the
			// default size, grown by border and padding. The layout pins the box to the right and
			// centres it vertically.
			System.Drawing.Size minSize = v.CheckedBoxImage != null ? v.CheckedBoxImage.Size : v.DefaultSize;
			v.AddBorderAndPadding(ref minSize);
			v.Layout = new ElementLayout(HAlignment.Right, VAlignment.Center, Thickness.Empty, minSize);
			return v;
		}
	}

	public class OptionRadioBox : OptionCheckBox
	{
		[XmlAttribute]
		[System.ComponentModel.DefaultValue(false)]
		public bool AutoBackOnPrevPage
		{
			get { return (m_flags & InternalOptionItemFlags.AutoBackOnPrevPage) == InternalOptionItemFlags.AutoBackOnPrevPage; }
			set
			{
				if (value)
					m_flags |= InternalOptionItemFlags.AutoBackOnPrevPage;
				else
					m_flags &= ~InternalOptionItemFlags.AutoBackOnPrevPage;
			}
		}

		[XmlAttribute]
		[System.ComponentModel.DefaultValue(false)]
		public bool ModifyParentsLabel
		{
			get { return (m_flags & InternalOptionItemFlags.ModifyParentLabel) == InternalOptionItemFlags.ModifyParentLabel; }
			set
			{
				if (value)
					m_flags |= InternalOptionItemFlags.ModifyParentLabel;
				else
					m_flags &= ~InternalOptionItemFlags.ModifyParentLabel;
			}
		}

		[XmlAttribute]
		[System.ComponentModel.DefaultValue(false)]
		public bool ModifyParentsText
		{
			get { return (m_flags & InternalOptionItemFlags.ModifyParentText) == InternalOptionItemFlags.ModifyParentText; }
			set
			{
				if (value)
					m_flags |= InternalOptionItemFlags.ModifyParentText;
				else
					m_flags &= ~InternalOptionItemFlags.ModifyParentText;
			}
		}

		[XmlIgnore]
		public override bool Checked
		{
			get { return base.Checked; }
			set
			{
				bool oldVal = Checked;
				if (oldVal != value)
				{
					// Without a parent collection there are no sibling rows to clear, so the base
					// setter handles events and the button.
					if (ParentCollection != null)
					{
						UIOptionItemChangingEventArgs eventArgs = new UIOptionItemChangingEventArgs(this, oldVal, value);
						OnItemChanging(eventArgs);
						if (eventArgs.Cancel)
							return;
						value = (bool)eventArgs.NewValue;

						// Suppose rows A (pressed), B and C. Setting B to true unpresses A and
						// presses B. Setting B to false leaves all three unpressed.
						for (int i = 0; i < ParentCollection.Count; ++i)
						{
							OptionLabel option = ParentCollection[i];
							if (option is OptionRadioBox)
							{
								UIElement ctrl = option.RightControl;
								if (ctrl != null && ctrl is UIButton)
								{
									if (option != this)
									{
										if (((UIButton)ctrl).IsPressed)
										{
											((UIButton)ctrl).Check = false;
											option.Invalidate();
										}
									}
									else
									{
										((UIButton)ctrl).Check = value;
										option.Invalidate();
									}
								}
							}
						}
						OnItemChanged(new UIOptionActionEventArgs(this));
					}
					else	// ParentCollection == null
					{
						base.Checked = value;
					}
					// Reached on both paths.
					Invalidate();
				}
			}// Checked
		}// Checked

		protected override UIElement OnCreateElement()
		{
			UIRadioButton v = new UIRadioButton();
			v.CheckAlign = Alignment.MiddleRight;
			v.IsFocusable = false;
			v.AutoSize = false;

			System.Drawing.Size minSize = v.CheckedButtonImage != null ? v.CheckedButtonImage.Size : v.DefaultSize;
			v.AddBorderAndPadding(ref minSize);
			v.FocusedBackground.BorderThickness = 0;
			v.Layout = new ElementLayout(HAlignment.Right, VAlignment.Center, Thickness.Empty, minSize);
			return v;
		}
	}
}
