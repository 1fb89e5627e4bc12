/*
 * Label with fixed font and layout defaults whose colors follow either the live ColorSet or
 * DefaultColorSet, chosen by AutoColors. The constructor subscribes to CurrentColorSetChanged and
 * Dispose unsubscribes, while theme changes rerun initColors on the UI thread. At runtime,
 * SmartImage turns an assigned bitmap into a standard image, a disabled image and a transparent
 * color through Utility.MakeFixedImages. It can reuse earlier results from a FormManager cache
 * keyed by type and control name. The ShouldSerialize and Reset methods make the designer persist
 * SmartImage in place of Image and skip BorderColor while theme colors are active.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using Renvaren.Drawing;
using DorteTor.AdvUIControls.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUILabel:UILabel,IColorSet
    {
        private bool pAutoColors = false;
        public AdvUILabel()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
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
                initColors();
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        private void init()
        {
            Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
            BackColor = Color.Transparent;
           TextImageSpacing = 10;                        
            AutoSize = false;
            TextAlignment = Alignment.MiddleLeft;
            RoundedCornerRadius = 3;
            BorderThickness = 0;
        }

        void initColors()
        {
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

            // The focused and disabled backgrounds get the same border color, so the border does
            // not change with the control's state.
            DisabledBackground.BorderColor = FocusedBackground.BorderColor = BorderColor;
        }
        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            if (InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); return; }
            initColors();
        }

        /// <summary>
        /// True by default, so SmartImage converts every assignment afresh unless caching is turned
        /// on.
        /// </summary>
        private bool pDisableSmartImageCaching = true;

        public bool DisableSmartImageCaching
        {
            get
            {
                return pDisableSmartImageCaching;
            }
            set
            {
                pDisableSmartImageCaching = value;
            }
        }


        public Image SmartImage
        {
            get { return base.Image; }
            set
            {
                // In the designer the image is stored unconverted; the conversion happens only at
                // runtime.
                if ((Site == null) || (Site != null && !Site.DesignMode))
                {
                    if (value != null)
                    {
                        string cacheName = string.Empty;
                        // A lookup needs caching enabled and a non-empty Name; otherwise cacheName
                        // stays empty and the image is always converted.
                        if (!string.IsNullOrEmpty(this.Name) && !pDisableSmartImageCaching)
                        {
                            // Labels of this type with the same Name share one cache entry, which
                            // is taken only for an image with the same pixels as the one it was made from.
                            cacheName = this.GetType().FullName + "." + this.Name;
                            ButtonImageCacheObject cacheObj = FormManager.Instance.GetCacheObject(cacheName);
                            if (cacheObj != null && cacheObj.IsMadeFrom(value))
                            {
                                base.ImageTransparentColor = cacheObj.TransparentColor;
                                base.Image = cacheObj.StandardImage;
                                base.DisabledImage.Image = cacheObj.DisabledImage;
                                return;
                            }
                        }


                        Bitmap StandardImage;
                        Bitmap DisabledImage;
                        Color transparentColor;
                        // The cast requires value to be a Bitmap. BackColor is passed in, so the
                        // result depends on the label's background at the moment of assignment.
                        Utility.MakeFixedImages((Bitmap)value, this.BackColor, out transparentColor, out StandardImage, out DisabledImage);
                        // Storing the conversion lets a later assignment of the same picture to a
                        // label with the same type and Name skip MakeFixedImages.
                        if (!pDisableSmartImageCaching)
                        {
                            FormManager.Instance.StoreCacheObject(cacheName, new ButtonImageCacheObject(value, StandardImage, DisabledImage, transparentColor));
                        }
                        base.ImageTransparentColor = transparentColor;
                        base.Image = StandardImage;
                        base.DisabledImage.Image = DisabledImage;
                    }
                    else
                    {
                        // Clearing resets only base.Image; DisabledImage and ImageTransparentColor
                        // keep their last values.
                        base.Image = null;
                    }
                }
                else
                {
                    base.Image = value;
                }
            }
        }


        protected override bool ShouldSerializeBorderColor()
        {
            // With theme colors active, BorderColor comes from the ColorSet, so the designer does
            // not write it.
            if (pAutoColors) return false;
            return base.ShouldSerializeBorderColor();
        }


        protected override bool ShouldSerializeImage()
        {
            // SmartImage reads base.Image, so any image makes this false and only SmartImage is
            // persisted, which keeps the picture from being stored twice.
            if (SmartImage != null)
                return false;
            return base.ShouldSerializeImage();
        }

        /// <summary>
        /// For a designer reset, clears through SmartImage and then lets the base class reset
        /// Image.
        /// </summary>
        protected void ResetSmartImage()
        {
            SmartImage = null;
            ResetImage();
        }
        protected bool ShouldSerializeSmartImage()
        {
            return SmartImage != null;
        }
    }
}
