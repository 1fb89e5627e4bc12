using System;
using System.Drawing;
using Renvaren.UIElements;

namespace AdvUIControls
{
    /// <summary>
    /// Common UILabel used in the application
    /// </summary>
    public class AdvUILabel : UILabel, Drawing.IColorSet
    {
        #region ......Construction & Destruction......
        /// <summary>
        /// Colours are applied once here and again on every theme change; the handler must be
        /// removed in Dispose or the static event keeps this label alive.
        /// </summary>
        public AdvUILabel()
        {
            init();
            initColors();
            // The event is static, so it can fire from any thread; the handler marshals to the UI
            // thread itself.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        protected override void Dispose(bool disposing)
        {
            // Unsubscribe before base disposal so a theme change during teardown cannot touch a
            // disposed control.
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        #endregion........................

        #region ......properties......
        private bool pDisableSmartImageCaching;
        private bool pAutoColors = true;

        /// <summary>
        /// By default the control follows the current colorset
        /// </summary>
        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        /// <summary>
        /// Redefine default size
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }
        #endregion

        #region ......Methods......
        /// <summary>
        /// Initializes default properties
        /// </summary>
        private void init()
        {
            Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
            BackColor = Color.Transparent;
            TextImageSpacing = 10;
            AutoSize = false;
            TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            RoundedCornerRadius = 3;
            BorderThickness = 0;
        }
        /// <summary>
        /// initialize colors
        /// </summary>
        private void initColors()
        {
            // With AutoColors off the label uses the default colour set, not the colours it had
            // before, so custom colours set earlier are overwritten.
            if (pAutoColors)
            {
                ForeColor = Drawing.ColorSet.ThemeTextColor;
                DisabledForeColor = Drawing.ColorSet.ThemeDisabledColor;
                BorderColor = Drawing.ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                DisabledForeColor = Drawing.DefaultColorSet.ThemeDisabledColor;
                BorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
            }
            // Focused and disabled borders always copy the current border colour, so they change
            // with it.
            DisabledBackground.BorderColor = FocusedBackground.BorderColor = BorderColor;
        }
        /// <summary>
        /// reset colors according to the current colorset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // Checked before marshalling so a label with AutoColors off never pays for an Invoke.
            if (!pAutoColors)
                return;
            if (InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has repainted the colours.
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }
        /// <summary>
        /// A theme-driven border colour is not written into designer code, or it would be frozen at
        /// design time.
        /// </summary>
        protected override bool ShouldSerializeBorderColor()
        {
            if (pAutoColors)
                return false;
            else
                return base.ShouldSerializeBorderColor();
        }
        #endregion

        #region ......SmartImage properties......
        /// <summary>
        /// Set or get smart Image property
        /// </summary>
        public System.Drawing.Image SmartImage
        {
            get
            {
                return base.Image;
            }

            set
            {
                // At design time the image is stored as given; only at run time is it converted
                // and cached.
                if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
                {
                    if (value != null)
                    {
                        var key = string.Empty;
                        // The cache key is the full type name plus the control name; an entry is
                        // taken only when it was made from an image with the same pixels.
                        if (!string.IsNullOrEmpty(Name) && pDisableSmartImageCaching == false)
                        {
                            key = GetType().FullName + "." + Name;
                            var foundObject = FormManager.Instance.GetCacheObject(key);
                            // A cache hit skips conversion; another image is converted anew.
                            if (foundObject != null && foundObject.IsMadeFrom(value))
                            {
                                this.ImageTransparentColor = foundObject.TransparentColor;

                                this.Image = foundObject.StandardImage;
                                DisabledImage.Image = foundObject.DisabledImage;
                                return;
                            }
                        }

                        Bitmap standardImage, disabledImage;
                        Color transparentColor;
                        // The conversion uses BackColor as the background; with the default
                        // transparent background the cached images depend on that.
                        Utility.MakeFixedImages((Bitmap)value, BackColor, out transparentColor, out standardImage, out disabledImage);

                        // When Name is empty the key stays empty and all unnamed labels store
                        // under that one key, which they never read back.
                        if (pDisableSmartImageCaching == false)
                            FormManager.Instance.StoreCacheObject(key, new ButtonImageCacheObject(value, standardImage, disabledImage, transparentColor));

                        this.ImageTransparentColor = transparentColor;

                        this.Image = standardImage;
                        DisabledImage.Image = disabledImage;
                    }
                    else
                    {
                        // Only the standard image is cleared; DisabledImage keeps its last value.
                        Image = null;
                    }
                }
                else
                {
                    base.Image = value;
                }
            }
        }

        /// <summary>
        /// Disable design and run time Smart Image Caching
        /// </summary>
        public bool DisableSmartImageCaching
        {
            get { return pDisableSmartImageCaching; }
            set { pDisableSmartImageCaching = value; }
        }

        /// <summary>
        /// Resets SmartImage
        /// </summary>
        protected void ResetSmartImage()
        {
            // Clears both the smart image and the base image so the designer reset leaves nothing
            // behind.
            SmartImage = null;
            ResetImage();
        }

        /// <summary>
        /// This Method decides if SmartImage should be serialized
        /// </summary>
        protected bool ShouldSerializeSmartImage()
        {
            return (SmartImage != null);
        }

        /// <summary>
        /// This Method decides if Image should be serialized
        /// </summary>
        protected override bool ShouldSerializeImage()
        {
            // When a smart image is set, only it is serialized, so the image is not written twice.
            if (SmartImage != null)
                return false;
            return base.ShouldSerializeImage();
        }
        #endregion
    }
}
