/*
 * Implements a check box on top of UIButton whose state lives in two flags: Pressed for Checked
 * and Indeterminate for the third state. CheckState, Checked, PerformCheck and painting all read
 * and write these flags. The state images sit in m_bitmap, which starts as the theme's shared
 * array. Getters load missing images from the theme, and the first change through SetBtnBitmap
 * copies the array and sets StateIconsCloned, which stops the theme loading. OnPaint picks the
 * image for the current state, places it by CheckAlign and draws the label in the remaining area,
 * using the vector DrawCheckBox when no image exists.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	public class UICheckBox : UIButton 
	{
		/// <summary>
		/// Slots 0 to 3 hold the Checked, Unchecked, Disabled and Indeterminated images. The
		/// getters read these fixed slots while SetBtnBitmap writes slot (int)type, so the
		/// CheckBoxType values must match them.
		/// </summary>
		internal Bitmap[] m_bitmap;
		private bool m_ThreeState;

		public UICheckBox()
			: this(null, null)
		{
			m_privateLabelFlags |= LabelInternalFlags.IsTwoStateButton;
		}

		internal Renvaren.Drawing.Alignment m_boxAlignment = Drawing.Alignment.MiddleLeft;

		internal UICheckBox(Themes.UIStyle style, string name) : base(style, name)
		{
			// AutoCheck is on by default, which is why ShouldSerializeAutoCheck persists only the
			// case where it is cleared.
			m_privateLabelFlags |= LabelInternalFlags.AutoCheck | LabelInternalFlags.IsTwoStateButton;
			m_layoutRules = LayoutBehaviorRules.Moveable;

			// Each new instance holds the theme's array itself, not a copy, until SetBtnBitmap
			// changes an image.
			m_bitmap = UIThemeManager.CurrentTheme.CheckBoxBitmaps.StateIcons;
		}

		internal override ElementInternalFlags DefaultFlags()
		{
			return base.DefaultFlags() | ElementInternalFlags.AutoSizeMode;
		}

		protected override bool ShouldSerializeAutoCheck()
		{
			return (m_privateLabelFlags & LabelInternalFlags.AutoCheck) == 0;
		}

		#region BoxImage
        public Bitmap CheckedBoxImage
		{
			get
			{
				// Missing images are filled from the theme only while the array is still shared.
				// After cloning, a null slot stays null and OnPaint falls back to DrawCheckBox.
				if (m_bitmap[0] == null)
				{
					if (( m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == 0)	//means we don't have rights to change images
					{
						UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(m_bitmap, this, CheckBoxType.Checked);
					}
				}
				return m_bitmap[0];
			}
			set
			{
				SetBtnBitmap(CheckBoxType.Checked, value);
			}
		}

		/// <summary>
		/// Returns <c>true</c> if this property value should be persisted in InitializeComponent, which is false if value equals theme value.
		/// </summary>
		protected virtual bool ShouldSerializeCheckedBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(CheckedBoxImage, this, CheckBoxType.Checked);
		}

		/// <summary>
		/// Resets property value to theme-specific default.
		/// </summary>
		public virtual void ResetCheckedBoxImage()
		{
			// Goes through SetBtnBitmap, which does nothing if the slot already holds this image
			// and otherwise clones a still-shared array first.
			this.CheckedBoxImage = UIThemeManager.CurrentTheme.CheckBoxBitmaps.StateIcon(CheckBoxType.Checked);
		}

        public Bitmap UncheckedBoxImage
		{
			get
			{
				if (m_bitmap[1] == null)
				{
					if (( m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == 0)	//means we don't have rights to change images
					{
						UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(m_bitmap, this, CheckBoxType.Unchecked);
					}
				}
				return m_bitmap[1];
			}
			set
			{
				SetBtnBitmap(CheckBoxType.Unchecked, value);
			}
		}

		/// <summary>
		/// Returns <c>true</c> if this property value should be persisted in InitializeComponent, which is false if value equals theme value.
		/// </summary>
		protected virtual bool ShouldSerializeUncheckedBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(UncheckedBoxImage, this, CheckBoxType.Unchecked);
		}

		/// <summary>
		/// Resets property value to theme-specific default.
		/// </summary>
		public virtual void ResetUncheckedBoxImage()
		{
			this.UncheckedBoxImage = UIThemeManager.CurrentTheme.CheckBoxBitmaps.StateIcon(CheckBoxType.Unchecked);
		}

        public Bitmap DisabledCheckBoxImage
		{
			get
			{
				if (m_bitmap[2] == null)
				{
					if (( m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == 0)	//means we don't have rights to change images
					{
						UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(m_bitmap, this, CheckBoxType.Disabled);
					}
				}
				return m_bitmap[2];
			}
			set
			{
				SetBtnBitmap(CheckBoxType.Disabled, value);
			}
		}

		/// <summary>
		/// Returns <c>true</c> if this property value should be persisted in InitializeComponent, which is false if value equals theme value.
		/// </summary>
		protected virtual bool ShouldSerializeDisabledCheckBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(DisabledCheckBoxImage, this, CheckBoxType.Disabled);
		}

		/// <summary>
		/// Resets property value to theme-specific default.
		/// </summary>
		public virtual void ResetDisabledCheckBoxImage()
		{
			this.DisabledCheckBoxImage = UIThemeManager.CurrentTheme.CheckBoxBitmaps.StateIcon(CheckBoxType.Disabled);
		}

        public Bitmap IndeterminatedCheckBoxImage
		{
			get
			{
				if (m_bitmap[3] == null)
				{
					if (( m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == 0)	//means we don't have rights to change images
					{
						UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(m_bitmap, this, CheckBoxType.Indeterminated);
					}
				}
				return m_bitmap[3];
			}
			set
			{
				SetBtnBitmap(CheckBoxType.Indeterminated, value);
			}
		}

		/// <summary>
		/// Returns <c>true</c> if this property value should be persisted in InitializeComponent, which is false if value equals theme value.
		/// </summary>
		protected virtual bool ShouldSerializeIndeterminatedCheckBoxImage()
		{
			return ! UIThemeManager.CurrentTheme.StateIconsEqual(IndeterminatedCheckBoxImage, this, CheckBoxType.Indeterminated);
		}

		/// <summary>
		/// Resets property value to theme-specific default.
		/// </summary>
		public virtual void ResetIndeterminatedCheckBoxImage()
		{
			this.IndeterminatedCheckBoxImage = UIThemeManager.CurrentTheme.CheckBoxBitmaps.StateIcon(CheckBoxType.Indeterminated);
		}
		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal override Size DefaultSize
		{
			get
			{
				return new Size(100,20);
			}
		}

        /// <summary>
        /// One pen is shared by all DrawCheckBox calls, and its width is changed on every call.
        /// </summary>
        internal static Pen m_BoxPen;


		#region private members
		protected override Size OnCalculateDesiredContentSize()
		{
			// Without a container nothing is measured and the size is empty.
			if(ElementContainer != null)
			{
				Size	res			= MeasureContentSize(null,new Size(int.MaxValue,int.MaxValue));
				// The unchecked image stands in for every state when sizing; if there is none, a
				// 15-pixel box scaled for DPI is assumed.
				Bitmap	buttonImage = (m_bitmap != null) ? UncheckedBoxImage : null;
				Size	BoxImageSize;

				if ( buttonImage != null )
					BoxImageSize = buttonImage.Size;
				else
					BoxImageSize = new Size( Constants.DPIScaleX(15), Constants.DPIScaleX(15) );

				// Side alignments add the box width plus TextImageSpacing, and top or bottom
				// center add the box height; any other alignment adds nothing. For example, 60x13
				// text, a 13x13 box and a spacing of 4 at MiddleLeft give 77x13.
				switch(m_boxAlignment)
				{
					case Renvaren.Drawing.Alignment.MiddleRight:
					case Renvaren.Drawing.Alignment.MiddleLeft:
					case Renvaren.Drawing.Alignment.BottomRight:
					case Renvaren.Drawing.Alignment.BottomLeft:
					case Renvaren.Drawing.Alignment.TopRight:
					case Renvaren.Drawing.Alignment.TopLeft:
						res.Width += BoxImageSize.Width + TextImageSpacing;
						break;
						
					case Renvaren.Drawing.Alignment.BottomCenter:
					case Renvaren.Drawing.Alignment.TopCenter:
						res.Height += BoxImageSize.Height;
						break;
				}

				// Whatever the alignment, the result is never smaller than the box itself.
				if ( res.Width < BoxImageSize.Width )
					res.Width = BoxImageSize.Width;

				if ( res.Height < BoxImageSize.Height )
					res.Height = BoxImageSize.Height;

				return res;
			}
			else
				return Size.Empty;
		}

		[XmlAttribute]
        public Renvaren.Drawing.Alignment CheckAlign
		{
			get
			{
				return m_boxAlignment;
			}
			set
			{
				if (m_boxAlignment != value)
				{
					m_boxAlignment = value;
					this.Invalidate();
				}
			}
		}

		protected virtual bool ShouldSerializeCheckAlign()
		{
			// MiddleLeft matches the field initializer, so only other values are persisted.
			return m_boxAlignment != Renvaren.Drawing.Alignment.MiddleLeft;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Checked
		{
			get
			{
                // Indeterminate counts as checked here. Setting true on an indeterminate box
                // therefore changes nothing, while setting false moves it to Unchecked.
                return (HasFlags(ElementInternalFlags.Pressed) | HasFlags(LabelInternalFlags.Indeterminate));
			}
			set
			{
				if (this.Checked != value)
					this.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
			}
		}

		[XmlAttribute]
		[DefaultValue(CheckState.Unchecked)]
		public CheckState CheckState
		{
			get
			{
				// Pressed is tested first, so if both flags were set the state would read as
				// Checked.
				if ( ( m_privateFlags & ElementInternalFlags.Pressed ) == ElementInternalFlags.Pressed)
					return CheckState.Checked;
				if ( ( m_privateLabelFlags & LabelInternalFlags.Indeterminate ) == LabelInternalFlags.Indeterminate)
					return CheckState.Indeterminate;
				return CheckState.Unchecked;
			}
			set
			{
				bool eventState = false;
				// Returns early when the state would not change; eventState records whether the
				// box was Checked before.
				if ( ( m_privateFlags & ElementInternalFlags.Pressed ) == ElementInternalFlags.Pressed)
				{
					if (value == CheckState.Checked) return;
					eventState = true;
				}
				else if ( ( m_privateLabelFlags & LabelInternalFlags.Indeterminate ) == LabelInternalFlags.Indeterminate)
				{
					if (value == CheckState.Indeterminate) return;
				}
				else
					if (value == CheckState.Unchecked) return;

				// Both flags are cleared before one is set, which keeps the two states exclusive.
				this.ResetFlags(ElementInternalFlags.Pressed);
				this.ResetFlags(LabelInternalFlags.Indeterminate);

				if (value == CheckState.Checked)
					this.SetFlags(ElementInternalFlags.Pressed);
				else if (value == CheckState.Indeterminate)
					this.SetFlags(LabelInternalFlags.Indeterminate);

				// CheckedChanged fires only when the earlier Pressed flag differs from IsPressed
				// after the update, while CheckStateChanged fires on every real change.
				if( eventState != this.IsPressed)
					OnCheckedChanged(EventArgs.Empty);

				OnCheckStateChanged(EventArgs.Empty);
				Invalidate();
			}
		}

		[DefaultValue(false)]
		[XmlAttribute]
		public bool ThreeState
		{
			get
			{
				return m_ThreeState;
			}
			set
			{
				if (m_ThreeState != value)
				{
					m_ThreeState = value;
					// Leaving three-state mode while indeterminate makes the box Checked, so a
					// two-state box never stays indeterminate.
					if ((!value) && (this.CheckState == CheckState.Indeterminate))
					{
						this.CheckState = CheckState.Checked;
					}
				}
			}
		}

		public event EventHandler CheckStateChanged;
		public event EventHandler CheckedChanged;
		protected virtual void OnCheckStateChanged(EventArgs e)
		{
			if(CheckStateChanged!=null)
				CheckStateChanged(this,e);
		}

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if(CheckedChanged!=null)
				CheckedChanged(this,e);
		}

		private Bitmap StateBitmap
		{
			get
			{
				// The indeterminate image is shown whether or not the box is enabled. A disabled
				// box shows the disabled image only when checked, and the normal unchecked image
				// otherwise.
				if (this.CheckState == CheckState.Indeterminate)
					return IndeterminatedCheckBoxImage;

				if (this.Enabled)
				{
					if (this.CheckState != CheckState.Checked)
						return UncheckedBoxImage;

					return CheckedBoxImage;
				}
				
				if (this.CheckState != CheckState.Checked)
					return UncheckedBoxImage;

				return DisabledCheckBoxImage;
			}
		}

		protected override bool PerformCheck()
		{
			// Two-state boxes toggle; three-state boxes cycle from Checked to Indeterminate to
			// Unchecked and back to Checked.
			if (!m_ThreeState)
				this.Checked = !Checked;
			else
			{
				switch (this.CheckState)
				{
					case CheckState.Checked:
						this.CheckState = CheckState.Indeterminate;
						break;

					case CheckState.Indeterminate:
						this.CheckState = CheckState.Unchecked;
						break;

					case CheckState.Unchecked:
						this.CheckState = CheckState.Checked;
						break;
				}
			}
			return this.IsPressed;
		}
		#endregion

		#region drawing
		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			Rectangle labelRect = rect;
			Bitmap buttonImage = m_bitmap != null ? StateBitmap : null;
			Size BoxImageSize = Size.Empty;
			
			if ( buttonImage != null )
				BoxImageSize = buttonImage.Size;
			else
				BoxImageSize.Width = BoxImageSize.Height = Constants.DPIScaleX(15);

			// labelRect is passed by ref so placing the box can change the area left for the
			// label, which is drawn there afterwards.
			Point BoxPosition = AlignmentToLocation(this.m_boxAlignment, rect, BoxImageSize, ref labelRect);

			if (buttonImage != null)
				ImageBrushProperties.DrawImage(e, buttonImage, BoxPosition );
			else
				DrawCheckBox(e.Graphics, BoxPosition, BoxImageSize, this.CheckState, this.Enabled);

			OnDrawImageAndText(e, labelRect, DisplayText, ImageToDraw);
		}

		//backward compatibility
		static public void DrawCheckBox(Graphics g, Point pos, Size sz, CheckState state, bool bEnabled)
		{
			// The pen is created on first use and reused by every later call.
			if ( m_BoxPen == null )
			{
				m_BoxPen = new Pen(Color.Black);
			}

			if (state == CheckState.Checked)
			{
				m_BoxPen.Width = 1;

				// create fat check mark
				float	ky = g.DpiY/96f;
                // The thick check comes from drawing the two strokes (int)(3.5*ky) times, each
                // pass one pixel lower: 3 passes at 96 DPI and 7 at 192 DPI. All points are fixed
                // fractions of sz, so the mark scales with the box.
                for(int i =0; i < (int)(3.5*ky); i++) 
                {
                    g.DrawLine(m_BoxPen,
                        pos.X + (int)(sz.Width/5.0),
                        pos.Y + (int)(sz.Height/2.7272 + i), 
                        pos.X + (int)(sz.Width/2.5),
                        pos.Y + (int)(sz.Height/1.764 + i));
                    g.DrawLine(m_BoxPen,
                        pos.X + (int)(sz.Width/2.307),
                        pos.Y + (int)(sz.Height/1.764 + i),
                        pos.X + (int)(sz.Width/1.3043),
                        pos.Y + (int)(sz.Height/4.285 + i));
                }			
			}
			else if (state == CheckState.Indeterminate)
			{
				//for indeterminate state, fat the check mark
				float ky = g.DpiY/96f;
				// Indeterminate draws only the edges of that thick check. The strokes are drawn at
				// offset 0 and at the last-pass offset t, then two vertical lines of length t are
				// added near the ends; dt is 0 at 96 DPI.
				m_BoxPen.Width = ky;
				int t;
				for(t = 0; t < 1; t++) 
				{
					g.DrawLine(m_BoxPen,
						pos.X + (int)(sz.Width/5.0),
						pos.Y + (int)(sz.Height/2.7272 + t), 
						pos.X + (int)(sz.Width/2.5),
						pos.Y + (int)(sz.Height/1.764 + t));
					g.DrawLine(m_BoxPen,
						pos.X + (int)(sz.Width/2.307),
						pos.Y + (int)(sz.Height/1.764 + t),
						pos.X + (int)(sz.Width/1.3043),
						pos.Y + (int)(sz.Height/4.285 + t));
				}

				t = (int)(3.5*ky) - 1;
				g.DrawLine(m_BoxPen,
					pos.X + (int)(sz.Width/5.0),
					pos.Y + (int)(sz.Height/2.7272 + t), 
					pos.X + (int)(sz.Width/2.5),
					pos.Y + (int)(sz.Height/1.764 + t));
				g.DrawLine(m_BoxPen,
					pos.X + (int)(sz.Width/2.307),
					pos.Y + (int)(sz.Height/1.764 + t),
					pos.X + (int)(sz.Width/1.3043),
					pos.Y + (int)(sz.Height/4.285 + t));

				//and then draw the dash
				int dt = (int)(ky) - 1;
				g.DrawLine(m_BoxPen,
					pos.X + (int)(sz.Width/5.0),
					pos.Y + (int)(sz.Height/2.7272 + dt), 
					pos.X + (int)(sz.Width/5.0),
					pos.Y + (int)(sz.Height/2.7272 + t + dt));
				g.DrawLine(m_BoxPen,
					pos.X + (int)(sz.Width/1.3043),
					pos.Y + (int)(sz.Height/5.0 + dt),
					pos.X + (int)(sz.Width/1.3043),
					pos.Y + (int)(sz.Height/5.0 + t + dt));
				
			}

			//draw the square
			m_BoxPen.Width = g.DpiX/96f;
			// Anyway, for large resolution CE devices, since the os draws the box "incompletely", but we always draw complete, so we should adjust it as follow
			int temp = (int)(m_BoxPen.Width - 1);
			// The frame's pen width follows DPI, and temp moves the top down and shrinks the size
			// so the frame stays inside sz. At 96 DPI the frame sits at pos with size sz - 1; at
			// 192 DPI, width 2 gives temp 1, the top at pos.Y + 1 and size sz - 3.
			g.DrawRectangle(m_BoxPen,
				pos.X,
				pos.Y + temp, 
				sz.Width - temp - (int)m_BoxPen.Width,
				sz.Height - temp - (int)m_BoxPen.Width);
		}

		#region private members
		private void SetBtnBitmap(Themes.CheckBoxType type, Bitmap bmp)
		{
			// Assigning the image already in the slot does nothing, not even a repaint.
			if (m_bitmap[(int)type] != bmp)
			{
				// The first change copies the theme array every instance was given, so edits stay
				// with this control. Array.Clone is shallow, so the bitmaps themselves are still
				// shared.
				if (( m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == 0)	//means we don't have rights to change images
				{
					// When the theme returns no clone, a copy of the shared array is used instead.
					Bitmap[] clone = Themes.UIThemeManager.CurrentTheme.CloneStateIcons(this);
					m_bitmap = (clone != null) ? clone : (Bitmap[])m_bitmap.Clone();
					// From this point on, the getters stop loading images from the theme.
					m_privateLabelFlags |= LabelInternalFlags.StateIconsCloned;
				}

				m_bitmap[(int) type] = bmp;
				Invalidate();
			}
		}

		internal override void SetDefaultAppearance(UIElementAppearance p, Themes.UIStyle style)
		{
			// Theme colors are applied first, then middle-left text and a padding of 2.
			style.DefaultColors.DefaultCheckBoxAppearance(p);
			this.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.Padding = new Thickness(2);
		}
		#endregion
		#endregion
	}
}
