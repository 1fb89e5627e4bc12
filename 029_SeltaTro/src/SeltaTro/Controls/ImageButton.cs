/*
 * Draws a button as a rounded rectangle with an optional drop shadow, image and 3D caption.
 * Appearance setters call Refresh so changes repaint at once, and mouse down and up toggle
 * IsPressed and invalidate. OnPaint composes everything into an offscreen bitmap before copying it
 * to the screen. A click also pushes a non-None DialogResult onto the form found by
 * ControlExtension.FindForm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SeltaTro.Controls
{
	public class ImageButton : TransparentControl
	{
		protected bool IsPressed;

		private Color _BorderColor;
		/// <summary>
		/// Gets or sets the color of the border which is drawn around the rim of the button
		/// </summary>
		public Color BorderColor
		{
			get { return _BorderColor; }
			set 
			{ 
				_BorderColor = value;
				Refresh();
			}
		}

		private Color _ButtonColor;
		/// <summary>
		/// Gets or sets the color of the button
		/// </summary>
		public Color ButtonColor
		{
			get { return _ButtonColor; }
			set 
			{
				// Repaints only when the color actually changes, while BorderColor, Radius and
				// most other setters repaint on every assignment.
				if (value != _ButtonColor)
				{
					_ButtonColor = value;
					Refresh();
				}
			}
		}

		private DialogResult _DialogResult;
		public DialogResult DialogResult
		{
			get { return _DialogResult; }
			set { _DialogResult = value; }
		}

		private short _Radius;
		/// <summary>
		/// Gets or sets the radius of the radius which control the button's corner
		/// </summary>
		public short Radius
		{
			get { return _Radius; }
			set 
			{ 
				_Radius = value;
				Refresh();
			}
		}

		private bool IsClicked = false;

    /// <summary>
    /// Setting Image does not call Refresh, so a new image appears only on the next paint.
    /// </summary>
    private Image _image;
    public Image Image
    {
      get { return _image; }
      set { _image = value; }
    }

		private Color _ShadowColor = Color.DimGray;
		/// <summary>
		/// Gets or sets the color of the drop shadow
		/// </summary>
		public Color ShadowColor
		{
			get { return _ShadowColor; }
			set 
			{ 
				_ShadowColor = value; 
				Refresh();
			}
		}

		private int _ShadowDepth = 4;
		/// <summary>
		/// Gets or sets the offset down and to the right for the drop shadow.  If you don't want a drop shadow,
		/// set this value to 0
		/// </summary>
		public int ShadowDepth
		{
			get { return _ShadowDepth; }
			set 
			{ 
				_ShadowDepth = value;
				Refresh();
			}
		}

		private string _ImageName;
    public string ImageName
    {
      get { return _ImageName; }
      set
      {
        if (value != _ImageName)
        {
          _ImageName = value;
          Refresh();
        }
      }
    }

		/// <summary>
		/// Gets or sets the caption of the button
		/// </summary>
		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				Refresh();
			}
		}

		private TextAlignment _TextPosition;
		public TextAlignment TextPosition
		{
			get { return _TextPosition; }
			set { _TextPosition = value;
        Refresh();
      }
		}

		private TextStyle _TextStyle;
		public TextStyle TextStyle
		{
			get { return _TextStyle; }
			set { _TextStyle = value;
        Refresh();
      }
		}

		/// <summary>
		/// Each assignment goes through a setter, and several of those setters call Refresh during
		/// construction.
		/// </summary>
		public ImageButton()
		{
			this.BorderColor = System.Drawing.Color.Black;
			this.ButtonColor = System.Drawing.Color.Maroon;
			this.ForeColor = System.Drawing.Color.White;
			this.Radius = 16;
			this.TextPosition = TextAlignment.Center;
			this.TextStyle = TextStyle.Flat;
			this.DialogResult = System.Windows.Forms.DialogResult.None;
		}

		protected override void OnClick(EventArgs e)
		{
			// IsClicked blocks reentry while this click is being handled, for example when a Click
			// handler triggers another click; finally clears it even if a handler throws.
			if (!this.IsClicked)
			{
				this.IsClicked = true;
				try
				{
					if (this.DialogResult != System.Windows.Forms.DialogResult.None)
					{
						// Set before base.OnClick raises Click, so Click handlers already see the
						// form's DialogResult.
						ControlExtension.FindForm(this).DialogResult = this.DialogResult;
					}
					base.OnClick(e);
				}
				finally
				{
					this.IsClicked = false;
				}
			}
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			IsPressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			IsPressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Left empty so no default background is drawn under the button; OnPaint clears its own
		/// bitmap with the parent's BackColor, which lets the rounded corners match the parent.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Bitmap bmp = new Bitmap(Width, Height);

			Pen shadowpen = new Pen(this.ShadowColor);
			Pen borderpen = new Pen(this.BorderColor);
			Brush foreBrush = new SolidBrush(this.ForeColor);
			Brush shadowBrush = new SolidBrush(this.ShadowColor);
			try
			{
				// The face shrinks by ShadowDepth and the shadow is the same size shifted by
				// ShadowDepth: a 100x40 control with depth 4 gives a face of (0,0,96,36) and a
				// shadow of (4,4,96,36).
				Rectangle bounds = new Rectangle(
					ClientRectangle.X,
					ClientRectangle.Y,
					ClientRectangle.Width - ShadowDepth,
					ClientRectangle.Height - ShadowDepth);
				Rectangle shadowBounds = new Rectangle(
					ClientRectangle.X + ShadowDepth,
					ClientRectangle.Y + ShadowDepth,
					ClientRectangle.Width - ShadowDepth,
					ClientRectangle.Height - ShadowDepth);
				Size radii = new Size(Radius, Radius);
				Graphics g = Graphics.FromImage(bmp);
				try
				{
					// All drawing into the bitmap happens only on Windows CE; on other platforms
					// the untouched bitmap is copied as it is.
					if (Environment.OSVersion.Platform == PlatformID.WinCE)
					{
						if (this.Parent != null)
							g.Clear(this.Parent.BackColor);
						else
							g.Clear(this.BackColor);

						// The shadow is skipped for docked buttons and when ShadowDepth is 0 or
						// less.
						if ((Dock == DockStyle.None) && (ShadowDepth > 0))
							g.FillRoundedRectangle(shadowpen, ShadowColor, shadowBounds, radii);

						g.FillRoundedRectangle(
							borderpen,
							ButtonColor,
							bounds,
							radii);

						// bDrawn records whether any picture was drawn; if one was, the caption
						// moves to the bottom centre instead of using TextPosition.
						bool bDrawn = false;
						// Loading images from resources is skipped whenever IsDesignMode is true.
						if (!this.IsDesignMode() && !string.IsNullOrEmpty(ImageName))
						{
							bDrawn = true;
							var palNotPushed = LoadPngFromResource(this.ImageName);
							g.DrawPNGImage(palNotPushed, bounds, ImageAlignmant.Top);
						}

						if (this.Image != null)
						{
							bDrawn = true;
              // Centres the image horizontally at the top of the face: with a face width of 96 and
              // a 32-pixel image, X = 0 + 48 - 16 = 32.
              g.DrawImageWithTransparency((Bitmap)Image, new Rectangle(bounds.X + (bounds.Width / 2 - Image.Width / 2), bounds.Y, Image.Width, Image.Height));
						}

						if (bDrawn)
							g.Draw3DText(Text, Font, foreBrush, bounds, TextAlignment.BottomCenter, TextStyle, 2, Color.White, Color.DarkGray, 0);
						else
							g.Draw3DText(Text, Font, foreBrush, bounds, TextPosition, TextStyle, 2, Color.White, Color.DarkGray, 0);
					}
				}
				finally
				{
					if (g != null)
						g.Dispose();
				}

				// The finished bitmap is copied in a single call, so the picture reaches the
				// screen all at once.
				e.Graphics.DrawImage(bmp, 0, 0);
			}
			finally
			{
				// Pens, brushes and the bitmap are created on every paint and released here, even
				// if drawing throws.
				foreBrush.Dispose();
				shadowBrush.Dispose();
				borderpen.Dispose();
				shadowpen.Dispose();
				bmp.Dispose();
			}
		}
	}
}
