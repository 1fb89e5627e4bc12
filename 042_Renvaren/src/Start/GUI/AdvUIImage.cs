/*
 * Extends UIImage so it can paint an optional AlphaImage at an adjustable alpha, falling back to
 * base painting when none is set. In OnPaint, AutoSize, Normal and Zoom become CenterImage when
 * the image is strictly smaller than the area in both dimensions, and Fit otherwise. Fit scales
 * with the aspect ratio kept and centers the result. CenterImage centers or crops around the
 * middle, and any other mode stretches the whole image over rect. Assigning AImage or AlphaValue
 * invalidates the control so it repaints.
 */
namespace Start.GUI
{
    using System.ComponentModel;
    using System.Drawing;
    using AdvUIControls.AlphaDraw;
    using Renvaren.UIElements;

    public class AdvUIImage : UIImage
    {
        /// <summary>
        /// While null, OnPaint defers entirely to the base class.
        /// </summary>
        private AlphaImage _AImage = null;

        //此字段标记是否将要自动完成状态颜色赋值
        private bool pAutoColors = true;

        public AdvUIImage()
            : base()
        {
            init();
            initColors();
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            // Any assignment reruns initColors, which resets BackColor to Transparent.
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        #region Constructor

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 200);
            }
        }

        private void init()
        {
            BorderThickness = 0;
            RoundedCornerRadius = 3;
            ImageSizeMode = ImageSizeMode.Normal;
        }

        private void initColors()
        {
            this.BackColor = Color.Transparent;  
        }


        #endregion

        #region Smart image properties and methods

        public Image SmartImage
        {
            get { return Image; }
            set
            {
                Image = value;
                // Equivalent to Site == null || !Site.DesignMode, so the transparent color is only
                // picked outside the designer.
                if (Site == null || ((Site != null) && !Site.DesignMode))
                {
                    // The top-left pixel of a new Bitmap copy becomes the transparent color, so
                    // that corner should be a background pixel.
                    if (Image != null)
                        this.ImageTransparentColor = new Bitmap(this.Image).GetPixel(0, 0);
                }
            }
        }

        [Browsable(false)]
        public AlphaImage AImage
        {
            get { return _AImage; }
            set { _AImage = value; Invalidate(); 
            }
        }

        public byte AlphaValue
        {
            // Reads 0 when there is no image. The setter ignores values until an image exists, so
            // assign AImage first.
            get { return _AImage != null ? _AImage.Alpha : (byte)0; }
            set
            { if (_AImage != null)
                {
                    _AImage.Alpha = value;
                    Invalidate();
                }
            }
        }

        public void SetAlphaImage(string imagePath)
        {
            // Assigning through the AImage property rather than the field triggers the repaint.
            AImage = AlphaImage.CreateImageFromFile(imagePath);
        }

        public void SetAlphaImageFromBinaryResource(string imageResourceName)
        {
            AImage = AlphaImage.CreateImageFromResource(imageResourceName);
        }

        public void SetAlphaImage(byte[] imageBuffer)
        {
            AImage = AlphaImage.CreateImageFromBuffer(imageBuffer);
        }
        #endregion

        #region Paint methods
        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            if (_AImage == null)
            {
                base.OnPaint(e, rect);
                return;
            }

            var rectSize = rect.Size;
            // With an empty area or image nothing is drawn, not even the base background.
            if (rectSize.Width <= 0 || rectSize.Height <= 0
                || _AImage.Size.IsEmpty)
                return;

            var imageSize = _AImage.Size;
            var mode = ImageSizeMode;

            if (mode == ImageSizeMode.AutoSize
                  || mode == ImageSizeMode.Normal
                  || mode == ImageSizeMode.Zoom)
            {
                // The comparison is strict. A 100x50 image in a 100x80 area is not narrower, so it
                // goes to Fit.
                if (imageSize.Height < rectSize.Height
                    && imageSize.Width < rectSize.Width)
                    mode = ImageSizeMode.CenterImage;
                else
                    mode = ImageSizeMode.Fit;
            }

            if (mode == ImageSizeMode.Fit)
            {
                // Example: a 400x200 image in a 200x200 area gives ratio min(0.5, 1.0) = 0.5, so
                // it is drawn at 200x100 with a top offset of 50. An explicit Fit mode can also
                // enlarge a small image.
                var ratio = System.Math.Min((double)rect.Width / imageSize.Width, (double)rect.Height / imageSize.Height);
                var dstRect = new System.Drawing.Rectangle(0, 0, (int)(imageSize.Width * ratio), (int)(imageSize.Height * ratio));
                dstRect.Location = new System.Drawing.Point(rect.Left + (rect.Width - dstRect.Width) / 2,
                    rect.Top + (rect.Height - dstRect.Height) / 2);

                _AImage.Draw(e.Graphics, dstRect, new Rectangle(0, 0, imageSize.Width, imageSize.Height));
                return;
            }

            if (mode == ImageSizeMode.CenterImage)
            {
                var srcLocation = System.Drawing.Point.Empty;
                var dstLocation = rect.Location;

                // Example: a 300-wide image in a 200-wide area reads source X 50 and width 200. A
                // 100-wide image is shifted right by 50 instead.
                if (imageSize.Width > rectSize.Width)
                {
                    srcLocation.X = (imageSize.Width - rectSize.Width) / 2;
                    imageSize.Width = rectSize.Width;
                }
                else
                    dstLocation.X += (rectSize.Width - imageSize.Width) / 2;

                if (imageSize.Height > rectSize.Height)
                {
                    srcLocation.Y = (imageSize.Height - rectSize.Height) / 2;
                    imageSize.Height = rectSize.Height;
                }
                else
                    dstLocation.Y += (rectSize.Height - imageSize.Height) / 2;

                _AImage.Draw(e.Graphics,
                    new Rectangle(dstLocation.X, dstLocation.Y, imageSize.Width, imageSize.Height),
                    new Rectangle(srcLocation.X, srcLocation.Y, imageSize.Width, imageSize.Height));
                return;
            }

            // Remaining modes stretch the whole image over rect without keeping its aspect ratio.
            _AImage.Draw(e.Graphics, rect, new Rectangle(0, 0, imageSize.Width, imageSize.Height));
        }
        #endregion

        #region Serialization methods

        /// <summary>
        /// The designer never serializes AImage. SmartImage is serialized only when it is set.
        /// </summary>
        protected bool ShouldSerializeAImage()
        {
            return false;
        }

        protected bool ShouldSerializeSmartImage()
        {
            return SmartImage != null;
        }

        #endregion
    }
}
