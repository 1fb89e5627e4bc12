/*
 * Shows either a regular image through the base control or an AlphaImage painted by its own
 * OnPaint, and keeps theme colors in step. SmartImage wraps the base Image and, outside the
 * designer, takes the top-left pixel as the transparent color. Once AImage is set, OnPaint no
 * longer defers to the base; it picks destination and source rectangles from ImageSizeMode
 * instead. The designer serialization hooks at the end skip AImage and write SmartImage only when
 * it is set.
 */
using System;
using System.Linq;
using Renvaren.UIElements;
using System.Drawing;
using AdvUIControls.Drawing;
using AdvUIControls.AlphaDraw;

namespace AdvUIControls
{
    public class AdvUIImage : UIImage
    {
        /// <summary>
        /// Replaced by the AImage setter and the SetAlphaImage overloads, each of which invalidates
        /// the control.
        /// </summary>
        private AlphaImage _AImage;

        private bool pAutoColors = true;

        public AdvUIImage()
        {
            init();
            initColors();

            Drawing.ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 200);
            }
        }

        private void init()
        {
            this.BorderThickness = 0;
            this.RoundedCornerRadius = 3;
            this.ImageSizeMode = ImageSizeMode.Normal;
            // Magenta is the starting transparent color; assigning SmartImage at runtime replaces
            // it.
            this.ImageTransparentColor = Color.Magenta;
        }

        private void initColors()
        {
            this.BackColor = Color.Transparent;

            if (pAutoColors)
            {
                this.ForeColor = ColorSet.ThemeTextColor;
                this.DisabledForeColor = ColorSet.ThemeDisabledColor;
                this.BorderColor = ColorSet.ThemeBorderColor;
            }else
            {
                this.ForeColor = DefaultColorSet.ThemeTextColor;
                this.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
                this.BorderColor = DefaultColorSet.ThemeBorderColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) 
                return;

            if (this.InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); }
            else
            {
                initColors();
            }
        }

        #region image
        public new Image SmartImage
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;

                // This amounts to "not in design mode": the block runs when the control is unsited
                // or sited outside the designer.
                if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
                {
                    if (base.Image != null)
                    {
                        // The image is copied into a Bitmap so its pixel at (0, 0) can be read,
                        // and that color becomes the transparent color.
                        this.ImageTransparentColor = (new Bitmap(base.Image)).GetPixel(0, 0);
                    }
                }
            }
        }

        public AlphaImage AImage
        {
            get { return _AImage; }
            set
            {
                _AImage = value;
                this.Invalidate();
            }
        }

        public byte AlphaValue
        {
            get
            {
                // Returns 0 when no AlphaImage is loaded. The setter does nothing in that case, so
                // a value set before an image is loaded is not kept.
                if (_AImage != null)
                    return _AImage.Alpha;
                else
                    return 0;
            }
            set
            {
                if (_AImage != null)
                {
                    _AImage.Alpha = value;
                    this.Invalidate();
                }
            }
        }

        public void SetAlphaImage(string imagePath)
        {
            // A null or empty path clears the image instead of loading one.
            AImage = (string.IsNullOrEmpty(imagePath)) ? null : AlphaImage.CreateImageFromFile(imagePath);
        }

        /// <summary>
        ///  Sets image from resource binary data
        /// </summary>
        /// <param name="imageResourceName">Full resource image name</param>
        public void SetAlphaImageFromBinaryResource(string imageResourceName)
        {
            AImage = (string.IsNullOrEmpty(imageResourceName)) ? null : AlphaImage.CreateImageFromResource(imageResourceName);
        }

        /// <summary>
        ///  Sets image from byte array
        /// </summary>
        /// <param name="imageBuffer">Byte array containig image</param>
        public void SetAlphaImage(byte[] imageBuffer)
        {
            AImage = AlphaImage.CreateImageFromBuffer(imageBuffer);
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            // Without an AlphaImage, the base class draws SmartImage as usual.
            if (this._AImage == null)
            {
                base.OnPaint(e, rect);
                return;
            }

            Size size = rect.Size;
            // An empty control area or an empty image would give a zero or infinite zoom, so
            // nothing is drawn.
            if (size.Width <= 0 || size.Height <= 0) return;

            Size _originalSize = this._AImage.Size;
            if (_originalSize.Width <= 0 || _originalSize.Height <= 0) return;

            ImageSizeMode sizeMode = base.ImageSizeMode;
            // The three simple modes are remapped: an image strictly smaller than the area in both
            // directions is centered at its own size, and any other is scaled to fit with its
            // aspect ratio kept.
            if (sizeMode == ImageSizeMode.Centered || sizeMode == ImageSizeMode.Normal || sizeMode == ImageSizeMode.Clip)
            {
                if (_originalSize.Height < size.Height && _originalSize.Width < size.Width)
                {
                    sizeMode = ImageSizeMode.CenterImageAndFit;
                }
                else
                {
                    sizeMode = ImageSizeMode.RatioStretch;
                }
            }
            if (sizeMode == ImageSizeMode.RatioStretch)
            {
                // The smaller of the two scale factors makes the image fit both ways. For example,
                // a 400x100 image in a 200x100 area gives zoom 0.5 and a 200x50 result, centered
                // 25 pixels down.
                double zoom = Math.Min((double)rect.Width / (double)_originalSize.Width, (double)rect.Height / (double)_originalSize.Height);
                Rectangle destination = new Rectangle(0, 0, (int)(_originalSize.Width * zoom), (int)(_originalSize.Height * zoom));
                destination.Location = new Point(rect.Left + (rect.Width - destination.Width) / 2, rect.Top + (rect.Height - destination.Height) / 2);
                this._AImage.Draw(e.Graphics, destination, new Rectangle(0, 0, _originalSize.Width, _originalSize.Height));
            }
            else if (sizeMode == ImageSizeMode.CenterImageAndFit)
            {
                // Each axis is handled on its own: a larger image is cropped to its centered
                // middle and a smaller one is centered in the area, so a 50x30 image in a 200x200
                // area at (0, 0) draws at (75, 85). Cropping occurs only when ImageSizeMode is
                // itself CenterImageAndFit, since the remap above picks this mode only for smaller
                // images.
                Point source = Point.Empty;
                Point destination = rect.Location;
                if (_originalSize.Width > size.Width)
                {
                    source.X = (_originalSize.Width - size.Width) / 2;
                    _originalSize.Width = size.Width;
                }
                else
                {
                    destination.X += (size.Width - _originalSize.Width) / 2;
                }
                if (_originalSize.Height > size.Height)
                {
                    source.Y = (_originalSize.Height - size.Height) / 2;
                    _originalSize.Height = size.Height;
                }
                else
                {
                    destination.Y += (size.Height - _originalSize.Height) / 2;
                }
                this._AImage.Draw(e.Graphics, new Rectangle(destination.X, destination.Y, _originalSize.Width, _originalSize.Height), new Rectangle(source.X, source.Y, _originalSize.Width, _originalSize.Height));
            }
            else
            {
                // Any other mode stretches the full image over the whole area without keeping its
                // aspect ratio.
                this._AImage.Draw(e.Graphics, rect, new Rectangle(0, 0, _originalSize.Width, _originalSize.Height));
            }            
        }

        #endregion image

        /// <summary>
        /// Returning false keeps the designer from writing AImage into generated code.
        /// </summary>
        protected bool ShouldSerializeAImage()
        {
            return false;
        }

        /// <summary>
        /// SmartImage is written only when an image is set.
        /// </summary>
        protected bool ShouldSerializeSmartImage()
        {
            return SmartImage != null;
        }
    }
}
