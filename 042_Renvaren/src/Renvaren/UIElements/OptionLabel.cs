using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Implements label row for the OptionView derived.
	/// </summary>
	public class OptionLabel : OptionItem
	{
		internal OptionLabelType m_optionRowType;
		internal Bitmap m_icon;
		/// <summary>
		/// -1 means no image list entry is used.
		/// </summary>
		internal short m_imageIndex = -1;
		internal short m_labelWidth;
		internal short m_labelHeight;
		internal short m_textHeight;
		private string m_subTitle;

		#region constructors
		/// <summary>
		/// Creates new label item with default values.
		/// </summary>
		public OptionLabel()
			: base(null)
		{
			// Passing null keeps the title unset; Text still reads as an empty string.
			m_optionRowType = OptionLabelType.Default;
		}
		/// <summary>
		/// Creates new label item.
		/// </summary>
		/// <param name="title">The title of row.</param>
		public OptionLabel(string title) : base(title)
		{
			m_optionRowType = OptionLabelType.Default;
		}
		/// <summary>
		/// Creates new label item.
		/// </summary>
		/// <param name="type">A description of the param.</param>
		/// <param name="title">The title of the row.</param>
		/// <param name="subtitle">The subtitle of the row.</param>
		public OptionLabel(OptionLabelType type, string title, string subtitle)
			: base(title)
		{
			m_optionRowType = type;
			m_subTitle = subtitle;
		}
		#endregion

		#region option row type
		/// <summary>
		/// Gets or sets option row type. You can set, how is combined title (together or separately).
		/// </summary>
		[XmlAttribute]
		public OptionLabelType OptionLabelType
		{
			get { return m_optionRowType; }
			set
			{
				if (m_optionRowType != value)
				{
					m_optionRowType = value;
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines whether the OptionLabelType value should be serialized.
		/// </summary>
		/// <returns>True if the OptionLabelType value has changed from its default; otherwise, false.</returns>
		protected virtual bool ShouldSerializeOptionLabelType()
		{
			return m_optionRowType != OptionLabelType.Default;
		}
		/// <summary>
		/// Resets the OptionLabelType property.
		/// </summary>
		public virtual void ResetOptionLabelType()
		{
			OptionLabelType = OptionLabelType.Default;
		}
		#endregion

		#region icon

		/// <summary>
		/// Returns true if row has icon
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasIcon
		{
			// A zero-width bitmap counts as having no icon.
			get { return m_icon != null && m_icon.Width > 0; }
		}

		/// <summary>
		/// Gets or sets image index in image list. This property has no effect when Icon property is set.
		/// </summary>
		[DefaultValue(-1)]
		[XmlAttribute]
		public int ImageIndex
		{
			get { return m_imageIndex; }
			set
			{
				if (this.ImageIndex != value)
				{
					// Stored as a short, so values outside -32768..32767 wrap.
					m_imageIndex = (short)value;
					Invalidate();
				}
			}
		}
		/// <summary>
		///  Gets or sets icon of the row.
		/// </summary>
		public Bitmap Icon
		{
			get { return m_icon; }
			set
			{
				if (m_icon != value)
				{
					m_icon = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines whether the Icon value should be serialized.
		/// </summary>
		/// <returns>True if the Icon value has changed from its default; otherwise, false.</returns>
		protected virtual bool ShouldSerializeIcon()
		{
			return m_icon != null;
		}
		/// <summary>
		/// Resets the Icon property.
		/// </summary>
		public virtual void ResetIcon()
		{
			Icon = null;
		}
		#endregion

		#region label
		/// <summary>
		/// Gets or sets description of the row.
		/// </summary>
		[DefaultValue("")]
		[XmlAttribute]
		public string Label
		{
			get { return m_subTitle ?? String.Empty; }
			set
			{
				if (m_subTitle != value)
				{
					m_subTitle = value;
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
				}
			}
		}
		/// <summary>
		/// Use "Label" property instead of "SubTitle"
		/// </summary>
		[Obsolete("Use property \"Label\" instead of \"SubTitle\"", false)]
		[XmlIgnore]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SubTitle { get { return Label; } set { Label = value; } }
		#endregion

		#region text wrapping
		/// <summary>
		/// Gets or sets label wrapping.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(false)]
		public bool WrapText
		{
			get { return (m_flags & InternalOptionItemFlags.WrapText) != 0; }
			set
			{
				if (this.WrapText != value)
				{
					if (value) m_flags |= InternalOptionItemFlags.WrapText;
					else m_flags &= ~InternalOptionItemFlags.WrapText;
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets label wrapping.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(false)]
		public bool WrapLabel
		{
			get { return (m_flags & InternalOptionItemFlags.WrapLabel) != 0; }
			set
			{
				if (this.WrapLabel != value)
				{
					if (value) m_flags |= InternalOptionItemFlags.WrapLabel;
					else m_flags &= ~InternalOptionItemFlags.WrapLabel;
					if ((m_flags & InternalOptionItemFlags.AutoHeight) != 0) RefreshAutoHeight();
					else Invalidate();
				}
			}
		}
		#endregion
		#region height
		/// <summary>
		/// Gets or sets automatic height. When true, then Height attribute is set to -1.
		/// </summary>
		[DefaultValue(false)]
		[XmlAttribute]
		public bool AutoHeight
		{
			get { return (m_flags & InternalOptionItemFlags.AutoHeight) != 0; }
			set
			{
				if (this.AutoHeight != value)
				{
					if (value) m_flags |= InternalOptionItemFlags.AutoHeight;
					else m_flags &= ~InternalOptionItemFlags.AutoHeight;
					// Refreshed on both switches so the row is re-measured or returned to its
					// previous size.
					RefreshAutoHeight();
				}
			}
		}

		/// <summary>
		/// Gets or sets height of the row.
		/// </summary>
		[DefaultValue(-1)]
		[XmlAttribute]
		public int Height
		{
			get
			{
				// Height reads -1 unless a positive fixed height was set, even when automatic
				// sizing has computed m_height.
				if ((m_flags & InternalOptionItemFlags.FixedHeight) != 0) return m_height;
				return -1;
			}
			set
			{
				if (m_height != value)
				{
					m_height = value;
					// Setting Height turns off automatic height; a value of zero or less leaves
					// neither fixed nor automatic height set.
					m_flags &= ~(InternalOptionItemFlags.FixedHeight | InternalOptionItemFlags.AutoHeight);
					if (m_height > 0) m_flags |= InternalOptionItemFlags.FixedHeight;
					UpdateViewlayout();
				}
			}
		}
		#endregion

		#region events
		/// <summary>
		/// Raises the <see cref="E:Renvaren.UIElements.OptionTextBox.ItemChanging" /> event.
		/// </summary>
		/// <param name="e">A <see cref="T:Renvaren.UIElements.UIOptionItemChangingEventArgs" /> that contains the event data.</param>
		protected virtual void OnItemChanging(UIOptionItemChangingEventArgs e)
		{
			// Change events only reach listeners while the row belongs to a collection that has an
			// owning view.
			if (this.ParentCollection != null && this.ParentCollection.Owner != null)
				this.ParentCollection.Owner.OnItemChanging(e);
		}
		/// <summary>
		/// Raises the <see cref="E:Renvaren.UIElements.OptionTextBox.ItemChanged" /> event.
		/// </summary>
		/// <param name="e">A <see cref="T:Renvaren.UIElements.UIOptionActionEventArgs" /> that contains the event data.</param>
		protected virtual void OnItemChanged(UIOptionActionEventArgs e)
		{
			if (this.ParentCollection != null && this.ParentCollection.Owner != null)
				this.ParentCollection.Owner.OnItemChanged(e);
		}
		#endregion
		/// <summary>
		/// Represents empty label item.
		/// </summary>
		public static readonly OptionLabel Empty = new OptionLabel(null);
	}
}
