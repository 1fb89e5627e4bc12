using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Renvaren.UIElements
{
	/// <summary>
    /// Represents an option row with text box to display and edit a text.
    /// </summary>
	public class OptionTextBox : OptionLabel
	{
		#region constructors
		/// <summary>
		/// Constructs a new OptionTextBox with default values.
		/// </summary>
		public OptionTextBox() : base()
		{
		}
		#endregion
		#region properties
		/// <summary>
		/// Gets or sets whether this row is in edit mode. No effect if disabled.
		/// </summary>
		[XmlIgnore]
		public bool EditMode
		{
			get { return (m_flags & InternalOptionItemFlags.InEditMode) == InternalOptionItemFlags.InEditMode; }
			set
			{
				if (this.EditMode != value)
				{
					// The cast throws if a subclass creates a right control that is not a
					// UITextBox.
					UITextBox textBox = (UITextBox)this.RightControl;
					if (value && this.Enabled)
					{
						m_flags |= InternalOptionItemFlags.InEditMode;
						if (textBox != null)
						{
							// The text box is attached to the parent's host control before it
							// first becomes editable.
							if (textBox.m_control == null && textBox.m_parent != null && textBox.m_parent.m_control != null)
								textBox.SetContainer(textBox.m_parent.m_control, textBox.m_parent);
							textBox.ResetFlags(ElementInternalFlags.Template);
							textBox.Text = m_title;
							// The caret goes to the end of the text, e.g. position 5 for "hello".
							textBox.SelectionStart = textBox.Text.Length;
							// Multiline editing follows WrapText so the editor wraps like the
							// displayed label.
							textBox.Multiline = WrapText;
							textBox.Visible = true;
							textBox.Focus();
						}
					}
					else
					{
						m_flags &= ~InternalOptionItemFlags.InEditMode;
						if (textBox != null && textBox.ElementIsVisible)
						{
							// The text is committed before the box is hidden, so change events see
							// the edited value.
							this.Text = textBox.Text;
							textBox.SetFlags(ElementInternalFlags.Template);
							textBox.Visible = false;
							if (textBox.Parent != null) textBox.Parent.Focus();
							if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0 && textBox.Parent != null)
							{
								UIOptionView view = (UIOptionView)textBox.Parent;
								// Re-measuring repaints the view itself, so the Invalidate below
								// is skipped.
								if (view.RecalculateAutoSizes(this))
									m_flags |= InternalOptionItemFlags.ControlDrawNeeded;
								return;
							}
						}
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the character used to mask characters of a password in a OptionTextBox row. The row must support text entry for this property to apply.
		/// </summary>
		[DefaultValue('\0')]
		[XmlAttribute]
		public char PasswordChar
		{
			// Reading or writing this creates the text box if it does not exist yet.
			get { return ((UITextBox)this.RightControl).PasswordChar; }
			set { ((UITextBox)this.RightControl).PasswordChar = value; Invalidate(); }
		}

		internal override string DisplayText
		{
			get
			{
				UITextBox tb = (UITextBox)this.RightControl;
				if (tb != null && tb.PasswordChar != 0 && !String.IsNullOrEmpty(m_title))
					return new string(tb.PasswordChar, 6);
				return m_title;
			}
		}
		/// <summary>
		/// Gets or sets text of option text box row.
		/// </summary>
		[XmlAttribute]
		public override string Text
		{
			get
			{
				UITextBox textBox = (UITextBox)this.RightControl;
				// While editing, the live text box content is returned rather than the last
				// committed title.
				if (textBox != null && EditMode)
					return textBox.Text;
				return m_title ?? String.Empty;
			}
			set
			{
				if (m_title != value)
				{
					UIOptionItemChangingEventArgs e = new UIOptionItemChangingEventArgs(this, m_title, value);
					OnItemChanging(e);
					// A handler may cancel the change or replace the new value through NewValue.
					if (e.Cancel) return;
					value = (string)e.NewValue;

					m_title = value;
					UITextBox textBox = (UITextBox)this.RightControl;
					// The text box is kept in step so the next edit starts from the committed
					// text.
					if (textBox != null) textBox.Text = value;
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
					OnItemChanged(new UIOptionActionEventArgs(this));
				}
			}
		}

		/// <summary>
		/// Gets the text box element to display and edit option text box row.
		/// </summary>
		public UITextBox TextBoxElement
		{
			get { return (UITextBox)this.RightControl; }
		}

		/// <summary>
		/// Gets or sets the text that is displayed when the OptionTextBox row has no user entered text. The text is shown only when the control doesn't have a focus.
		/// </summary>
		[XmlAttribute]
		[DefaultValue("")]
		public string DefaultText
		{
			get
			{
				UITextBox textBox = (UITextBox)this.RightControl;
				if (textBox != null)
					return textBox.DefaultText;
				return null;
			}
			set
			{
				UITextBox textBox = (UITextBox)this.RightControl;
				if (textBox != null)
					textBox.DefaultText = value;
			}
		}
		#endregion
		#region methods
		/// <summary>
		/// Called when new right control is create. (Protected virtual method.)
		/// </summary>
		/// <returns>Control to create.</returns>
		protected override UIElement OnCreateElement()
		{
			UITextBox textBox = new UITextBox
			{
				Visible = false,
				BorderThickness = 0,
				Padding = new Thickness(2, 0),
				BackColor = Color.Transparent,
				DefaultTextColor = Color.DarkGray,
				FocusedBackground = { BorderThickness = 1, BackColor = Color.White, BorderColor = Color.DarkGray },
				Multiline = false,
				EnableScroll = false,
				Font = null,
			};
			// Negative margins equal to border plus padding push the text box outward, so its text
			// lines up with the row's text, e.g. -(0+2) left and right and 0 top and bottom.
			textBox.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch,
				new Thickness(
					-(textBox.BorderThickness + textBox.Padding.Left),
					-(textBox.BorderThickness + textBox.Padding.Top),
					-(textBox.BorderThickness + textBox.Padding.Right),
					-(textBox.BorderThickness + textBox.Padding.Bottom)
				),
				Size.Empty);
			return textBox;
		}
		/// <summary>
		/// Called when the option text box row is selected of unselected. (Protected virtual method.)
		/// </summary>
		/// <param name="bSelected">True if select, otherwise false.</param>
		protected internal override void OnSelectionChanged(bool bSelected)
		{
			this.EditMode = bSelected;
		}
		/// <summary>
		/// Draws right control.
		/// </summary>
		/// <param name="e">UIPaintEventArgs including paint info.</param>
		/// <param name="rect">Row rectangle.</param>
		/// <param name="pos">Next position.</param>
		protected internal override void DrawRightControl(UIPaintEventArgs e, Rectangle rect, Point pos)
		{
			// Outside edit mode the text box is drawn only to show the placeholder on an empty
			// row; otherwise the row draws its own text.
			if (this.EditMode || (String.IsNullOrEmpty(Text) && !String.IsNullOrEmpty(this.DefaultText)))
				base.DrawRightControl(e, rect, pos);
		}
		#endregion
	}
}
