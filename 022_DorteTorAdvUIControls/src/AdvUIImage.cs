/*
 * Image control that paints either the base image or, once one is assigned, an AlphaImage whose
 * alpha can be changed. The constructor applies fixed defaults and colors, then subscribes to
 * ColorSet.CurrentColorSetChanged, and Dispose unsubscribes. That handler and the AutoColors
 * setter both rerun initColors, which takes colors from the live ColorSet when AutoColors is true
 * and from DefaultColorSet otherwise. Assigning AImage, directly or through the SetAlphaImage
 * loaders, triggers a repaint. OnPaint hands drawing back to the base control whenever _AImage is
 * null.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.AlphaDraw;

namespace DorteTor.AdvUIControls
{
    public class AdvUIImage:UIImage
    {
        /// <summary>
        /// False by default, so a new control uses DefaultColorSet until AutoColors is turned on.
        /// </summary>
        private bool pAutoColors = false;
        /// <summary>
        /// The alpha-blended image; while it is null OnPaint draws through the base control and
        /// AlphaValue reads as 0.
        /// </summary>
        AlphaImage _AImage;
        public AdvUIImage()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);

        }

        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
                // Reapplies colors at once, so toggling switches between the live theme and the
                // default set without waiting for a theme change event.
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
            BorderThickness = 0;
            RoundedCornerRadius = 3;
            ImageSizeMode = Renvaren.UIElements.ImageSizeMode.Normal;
            // Magenta is only the initial transparent color; a runtime SmartImage assignment
            // replaces it.
            ImageTransparentColor = Color.Magenta;
        }

        void initColors()
        {
            // BackColor is reset to Transparent on every call, including calls caused by theme
            // changes.
            BackColor = Color.Transparent;
            if (pAutoColors)
            {
                ForeColor = ColorSet.ThemeTextColor;
                DisabledForeColor = ColorSet.ThemeDisabledColor;
                BorderColor = ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = DefaultColorSet.ThemeTextColor;
                DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
                BorderColor = DefaultColorSet.ThemeBorderColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same instance method compares equal to the subscribed one, so
            // this removes the handler; otherwise the event would keep referencing and calling
            // this disposed control.
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            // When the event is raised off the UI thread, the handler re-invokes itself on the
            // control's thread and returns, so initColors only runs there.
            if (InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); return; }
            initColors();
        }



        public Image SmartImage
        {
            get
            {
                return base.Image;
            } 
            set
            {
                base.Image = value;
                // Pixel sampling happens only outside the designer, that is when there is no Site
                // or the Site is not in design mode.
                if ((Site == null) || (Site != null && !Site.DesignMode))
                {
                    if (base.Image != null)
                    {
                        // The top-left pixel of a Bitmap copy of the assigned image becomes
                        // ImageTransparentColor; for example, an icon on a white background makes
                        // white the transparent color.
                        base.ImageTransparentColor = new Bitmap(base.Image).GetPixel(0, 0);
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
                // Invalidate schedules a repaint so the new image, or the base image when value is
                // null, gets drawn.
                Invalidate();
            }
        }

        public byte AlphaValue
        {
            get
            {
                return (_AImage == null) ? (byte)0 : _AImage.Alpha;
            }
            set
            {
                // With no AImage the value is dropped, so AlphaValue has to be set after an image
                // is assigned.
                if (_AImage != null)
                {
                    _AImage.Alpha = value;
                    Invalidate();
                }
            }
        }

        public void SetAlphaImage(string imagePath)
        {
            // A null or empty path clears AImage, which makes OnPaint fall back to the base image.
            AImage = string.IsNullOrEmpty(imagePath) ? null : AlphaImage.CreateImageFromFile(imagePath);

        }

        public void SetAlphaImageFromBinaryResource(string imageResourceName)
        {
            AImage = string.IsNullOrEmpty(imageResourceName) ? null : AlphaImage.CreateImageFromResource(imageResourceName);
        }

        public void SetAlphaImage(byte[] imageBuffer)
        {
            AImage = AlphaImage.CreateImageFromBuffer(imageBuffer);
        }


        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            if (_AImage == null)
            {
                base.OnPaint(e, rect);
                return;
            }
            Size ctrlSize = rect.Size;
            // Nothing is drawn for an empty area or a sizeless image, which also keeps the zoom
            // scale from dividing by a zero image dimension.
            if (ctrlSize.Width <= 0 || ctrlSize.Height <= 0)
                return;

            Size imgSize = _AImage.Size;

            if (imgSize.Width <= 0 || imgSize.Height <= 0)
                return;

            Renvaren.UIElements.ImageSizeMode drawingMode = ImageSizeMode;
            // Tile, Normal and CentreImage are not drawn as named: an image smaller than the
            // control in both dimensions is centered, and anything else is zoomed. For example, in
            // a 200x200 control a 150x150 image is centered, but a 150x250 image is zoomed.
            if (drawingMode == ImageSizeMode.Tile ||
                drawingMode == ImageSizeMode.Normal ||
                drawingMode == ImageSizeMode.CentreImage)
            {
                if (imgSize.Height < ctrlSize.Height && imgSize.Width < ctrlSize.Width)
                    drawingMode = ImageSizeMode.CenterImage;
                else
                    drawingMode = ImageSizeMode.ZoomImage;
            }

            if (drawingMode == ImageSizeMode.ZoomImage)
            {
                // The smaller ratio keeps the whole image inside rect. For example, a 600x300
                // image in a 300x200 rect gives min(0.5, 0.667) = 0.5, so it is drawn at 300x150.
                double scale = Math.Min(
                    (double)rect.Width / (double)imgSize.Width,
                    (double)rect.Height / (double)imgSize.Height);

                Rectangle targetRect = new Rectangle(0, 0,
                    (int)(((double)imgSize.Width) * scale),
                    (int)(((double)imgSize.Height) * scale));
                // Centers the scaled image. Continuing the example, the top is rect.Top + (200 -
                // 150) / 2 = 25 and the left is rect.Left.
                targetRect.Location = new Point(rect.Left + (rect.Width - targetRect.Width) / 2,
                    rect.Top + (rect.Height - targetRect.Height) / 2);
                _AImage.Draw(e.Graphics, targetRect, new Rectangle(0, 0, imgSize.Width, imgSize.Height));
            }
            else if (drawingMode == ImageSizeMode.CenterImage)
            {
                // Larger dimensions are cropped from the middle of the image, and smaller ones are
                // offset into the middle of the control. For example, a 160x40 image in a 100x100
                // control gives srcPos.X = 30 with a width of 100, and targetPos.Y moves down 30.
                Point srcPos = Point.Empty;
                Point targetPos = rect.Location;
                if (imgSize.Width > ctrlSize.Width)
                {
                    srcPos.X = (imgSize.Width - ctrlSize.Width) / 2;
                    imgSize.Width = ctrlSize.Width;
                }
                else
                    targetPos.X += (ctrlSize.Width - imgSize.Width) / 2;

                if (imgSize.Height > ctrlSize.Height)
                {
                    srcPos.Y = (imgSize.Height - ctrlSize.Height) / 2;
                    imgSize.Height = ctrlSize.Height;
                }
                else
                    targetPos.Y += (ctrlSize.Height - imgSize.Height) / 2;

                _AImage.Draw(e.Graphics, new Rectangle(targetPos.X, targetPos.Y, imgSize.Width, imgSize.Height),
                              new Rectangle(srcPos.X, srcPos.Y, imgSize.Width, imgSize.Height));
            }
            else//stretch mode
            {
                // Any other mode maps the whole image onto the full rect.
                _AImage.Draw(e.Graphics, rect, new Rectangle(0, 0, imgSize.Width, imgSize.Height));
            }

        }

        /// <summary>
        /// The designer never persists AImage, so it has to be set at runtime, for example through
        /// the SetAlphaImage methods.
        /// </summary>
        protected bool ShouldSerializeAImage()
        {
            return false;
        }
        /// <summary>
        /// SmartImage is persisted only when it holds an image.
        /// </summary>
        protected bool ShouldSerializeSmartImage()
        {
            return SmartImage != null;
        }




    }
}
