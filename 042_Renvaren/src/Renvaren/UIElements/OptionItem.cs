using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Implements the base class for option rows.
	/// </summary>
	[DesignTimeVisible(false)]
	public class OptionItem : Component, IUISerializable
	{
		#region constructors

		/// <summary>
		///  Construct a new item with default values.
		/// </summary>
		public OptionItem()
		{
		}

		/// <summary>
		/// Construct a new item with the given name.
		/// </summary>
		/// <param name="title"></param>
		public OptionItem(string title)
		{
			m_title = title;
		}
		#endregion
		#region overrides
		/// <summary>
		/// Removes row from the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed, otherwise false.</param>
		protected override void Dispose(bool disposing)
		{
			// The parent link is dropped before the element is disposed, so Invalidate and layout
			// refreshes stop reaching the owning view.
			m_parentCollection = null;
			if (m_element != null)
			{
				m_element.Dispose();
				m_element = null;
			}
			base.Dispose(disposing);
		}
		#endregion
		#region properties
		/// <summary>
		/// Gets or sets enabled state of control.
		/// </summary>
		[DefaultValue(true)]
		[XmlAttribute]
		public virtual bool Enabled
		{
			// Enabled is stored inverted as a Disabled flag, so a zero flag set means enabled.
			get { return (m_flags & InternalOptionItemFlags.Disabled) != InternalOptionItemFlags.Disabled; }
			set
			{
				if (this.Enabled != value)
				{
					if (value)
						m_flags &= ~InternalOptionItemFlags.Disabled;
					else
						m_flags |= InternalOptionItemFlags.Disabled;
					// Reading RightControl here creates the element if none exists yet, so the
					// enabled state is pushed into a freshly built control too.
					if (this.RightControl != null)
						this.RightControl.Enabled = value;
					Invalidate();
				}
			}
		}

		#region title/name/text
		[XmlIgnore]
		internal virtual string DisplayText
		{
			get { return m_title; }
		}
		/// <summary>
		/// Gets or sets title of the row.
		/// </summary>
		[DefaultValue("")]
		[XmlAttribute]
		public virtual string Text
		{
			get { return m_title ?? String.Empty; }
			set
			{
				if (m_title != value)
				{
					m_title = value;
					// With automatic height a text change can alter the row height, so the view
					// re-measures instead of only repainting.
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
				}
			}
		}

		[Obsolete("Use property \"Text\" instead of \"Title\" ", false)]
		[XmlIgnore]
		public string Title { get { return Text; } set { Text = value; } }

		/// <summary>
		/// Gets or sets name of the row.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Name
		{
			get
			{
				string name = m_name;
				// An empty stored name falls back to the designer site name, and the result is
				// never null.
				if (String.IsNullOrEmpty(name))
				{
					if (this.Site != null) name = this.Site.Name;
					if (name == null) name = "";
				}
				return name;

			}
			set
			{
				// Empty names are stored as null so the site name fallback applies.
				if (String.IsNullOrEmpty(value)) m_name = null;
				else m_name = (value);
			}
		}
		#endregion
		#region tag
		/// <summary>
		/// Gets or sets tag of the row.
		/// </summary>
		[XmlAttribute]
		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}
		/// <summary>
		/// Determines whether the Tag value should be serialized.
		/// </summary>
		/// <returns>True if the Tag value has changed from its default; otherwise, false.</returns>
		protected virtual bool ShouldSerializeTag()
		{
			return Tag != null;
		}
		/// <summary>
		/// Resets the Tag property.
		/// </summary>
		public virtual void ResetTag()
		{
			Tag = null;
		}
		#endregion
		#endregion

		#region internal
		private OptionItemCollection m_parentCollection;

		internal InternalOptionItemFlags m_flags;
		internal string m_title;
		private string m_name;
		private object m_tag;


		internal int m_height;



		//-1 = position is not set
		internal int m_position = -1;
		/// <summary>
		/// While the position is unset (-1), Bottom is meaningless; Invalidate skips rows in that
		/// state.
		/// </summary>
		internal int Bottom { get { return m_position + m_height; } }

		#endregion
		#region methods
		/// <summary>
		/// Invalidates row repaint.
		/// </summary>
		public virtual void Invalidate()
		{
			UIOptionView optionView = null;
			if (m_position >= 0 && m_parentCollection != null)
				if ((optionView = m_parentCollection.Owner) != null)
					optionView.Invalidate(this);
		}

		/// <summary>
		/// Refreshes automatic height of label.
		/// </summary>
		internal void RefreshAutoHeight()
		{
			if (m_parentCollection != null)
			{
				UIOptionView view = m_parentCollection.Owner;
				// Only labels take part in automatic sizing, and nothing is measured while the
				// view's layout is suspended.
				if (view != null && !view.IsLayoutSuspended && this is OptionLabel)
					view.RecalculateAutoSizes((OptionLabel)this);
			}
		}
		/// <summary>
		/// Refreshes Viewlayout.
		/// </summary>
		internal void UpdateViewlayout()
		{
			UIOptionView view = null;
			if (m_parentCollection != null)
			{
				UIOptionView v2 = m_parentCollection.Owner;
				view = v2;
				// Layout is processed before the content is invalidated, so the repaint uses the
				// new row positions.
				if (v2 != null && !view.IsLayoutSuspended)
				{
					view.ProcessLayoutUpdate();
					view.InvalidateContent();
				}
			}
		}
		#endregion

		#region Collection ownership
		/// <summary>
		/// Gets parent collection of this row.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OptionItemCollection ParentCollection
		{
			get { return m_parentCollection; }
		}

		/// <summary>
		/// Raises the ParentCollectionChanged event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnParentCollectionChanged(EventArgs e)
		{
		}

		/// <summary>
		/// Sets the parent collection.
		/// </summary>
		/// <param name="parentCollection">The new parent collection.</param>
		internal virtual void SetParentCollection(OptionItemCollection parentCollection)
		{
			m_parentCollection = parentCollection;
			if (m_element != null && parentCollection != null)
			{
				UIOptionView view;
				if ((view = parentCollection.Owner) != null)
				{
					// The element is registered again when it is not yet a template or its parent
					// view differs from the new owner, as when a row moves between views.
					if (!m_element.IsTemplate || m_element.Parent != parentCollection.Owner)
					{
						m_element.RegisterAsTemplate(view);
						// Bounds are only set once the row has a positive height; before that the
						// view has no row rectangle to give.
						if (m_height > 0) m_element.SetBounds(view.ItemBounds(this));
					}
				}
			}
			OnParentCollectionChanged(EventArgs.Empty);
		}
		#endregion

		#region right control management
		private UIElement m_element;

		/// <summary>
		/// Gets right control of this row.
		/// </summary>
		[XmlIgnore]
		public UIElement RightControl
		{
			get
			{
				if (m_element == null)
				{
					// The element is created lazily on first access; when the factory returns null
					// this runs again on every access.
					if ((m_element = OnCreateElement()) != null)
					{
						m_element.SetFlags(ElementInternalFlags.CanInvalidateTemplate);
						if (ParentCollection != null)
						{
							UIOptionView view;
							if ((view = ParentCollection.Owner) != null)
							{
								m_element.RegisterAsTemplate(view);
								if (m_height > 0) m_element.SetBounds(view.ItemBounds(this));
							}
						}
						// Focusable elements end edit mode when they lose focus, through
						// OnSelectionChanged(false).
						if (m_element.IsFocusable) m_element.LostFocus += new EventHandler(this.OnLostFocus);
					}
					// Set even when no element was created, so the next paint pass looks at the
					// control again.
					m_flags |= InternalOptionItemFlags.ControlDrawNeeded;
				}
				return m_element;
			}
		}

		internal bool HasVisibleFocusableControl { get { return m_element != null && m_element.IsEnabledVisible && m_element.IsFocusable && Enabled; } }
		#endregion

		private void OnLostFocus(object sender, EventArgs e)
		{
			OnSelectionChanged(false);
		}

		/// <summary>
		/// Creates a new element that will be painted in this row. This is a protected virtual method.
		/// </summary>
		/// <returns>A new element to display in this row.</returns>
		protected virtual UIElement OnCreateElement()
		{
			return null;
		}

		/// <summary>
		/// Called when a row is selected and when is row unselected. This is a protected virtual method.
		/// </summary>
		/// <param name="bSelected">Determines if row is selected or unselected,</param>
		protected internal virtual void OnSelectionChanged(bool bSelected)
		{
			if (m_element != null && m_element.IsFocusable)
			{
				if (bSelected)
				{
					if (this.Enabled)
					{
						m_flags |= InternalOptionItemFlags.InEditMode;
						// Clearing the Template flag makes the element a live control while the
						// row is being edited.
						m_element.ResetFlags(ElementInternalFlags.Template);
						if (m_element is UIControl)
						{
							((UIControl)m_element).Text = m_title;
						}
						// An element without its own host control is attached to its parent's host
						// before it is shown and focused.
						if (m_element.m_control == null)
						{
							UIControl parent = m_element.m_parent;
							UIControl x = parent;
							if (parent != null && x.m_control != null) m_element.SetContainer(x.m_control, x);
						}
						m_element.Visible = true;
						m_element.Focus();
					}
				}
				else
				{
					m_flags &= ~InternalOptionItemFlags.InEditMode;
					if (m_element.ElementIsVisible)
					{
						if (m_element is UIControl)
						{
							// The edited text is copied back through Text, so subclasses' change
							// handling runs.
							this.Text = ((UIControl)m_element).Text;
						}
						m_element.SetFlags(ElementInternalFlags.Template);
						m_element.Visible = false;
						// Focus goes back to the view so the hidden element no longer keeps
						// keyboard input.
						m_element.Parent.Focus();

						// This cast assumes that only labels carry the AutoHeight flag.
						if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0 && m_element.Parent != null)
						{
							UIOptionView view = (UIOptionView)m_element.Parent;
							if (view.RecalculateAutoSizes((OptionLabel)this))
								m_flags |= InternalOptionItemFlags.ControlDrawNeeded;
							// Re-measuring already updates the view, so the plain invalidate below
							// is skipped.
							return;
						}
					}
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Returns the control only when it needs redrawing; a pending layout update is applied
		/// first and marks it for drawing.
		/// </summary>
		internal UIElement ControlToRecalculate
		{
			get
			{
				UIElement rightControl = this.RightControl;
				if (rightControl == null)
					return null;
				if (rightControl.HasFlags(ElementInternalFlags.LayoutUpdated))
				{
					rightControl.ResetFlags(ElementInternalFlags.LayoutUpdated);
					rightControl.ProcessLayoutUpdate();
					m_flags |= InternalOptionItemFlags.ControlDrawNeeded;
				}
				if ((m_flags & InternalOptionItemFlags.ControlDrawNeeded) == 0)
					return null;
				return rightControl;
			}
		}
		/// <summary>
		/// Draws right control. This protected virtual method is called in each update of option row. If you need draw right control always then you must draw it by yourself.
		/// </summary>
		/// <param name="e">UIPaintEventArgs including paint info . </param>
		/// <param name="rect">Row rectangle to draw.</param>
		/// <param name="pos">Next position of row.</param>
		protected internal virtual void DrawRightControl(UIPaintEventArgs e, Rectangle rect, Point pos)
		{
			UIElement element = RightControl;
			if (element != null && element.ElementIsVisible)
			{
				Rectangle bounds = element.Bounds;
				Point location = bounds.Location;
				// Element bounds are relative to the row, so they are shifted by the row's drawing
				// position.
				location.Offset(pos.X, pos.Y);
				element.DrawElement(e, location);
			}
		}
		#region serialize

		/// <summary>
		/// Reads the row from XML.
		/// </summary>
		/// <param name="reader">The UIReader from which to read.</param>
		public virtual void ReadXml(UIReader reader)
		{
			reader.ReadProperties(this, null, null);
		}

		/// <summary>
		/// Writes the row to XML .
		/// </summary>
		/// <param name="writer">The UIWriter to which you want to write.</param>
		/// <param name="name">Name of the item.</param>
		public virtual void WriteXml(UIWriter writer, string name)
		{
			writer.WriteProperties(name, this, true);
		}
		#endregion
	}
}
