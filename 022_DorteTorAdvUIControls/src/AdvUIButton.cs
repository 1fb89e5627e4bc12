using System;
using System.Drawing;
using Renvaren.UIElements;
#if DORTETOR
using DorteTor.AdvUIControls.Drawing;
#else
using AdvUIControls.Drawing;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    /// <summary>
    /// Button whose colours follow ColorSet when AutoColors is on, or DefaultColorSet when off, and
    /// which is redrawn whenever the current colour set changes.
    /// </summary>
    public class AdvUIButton : UIButton, IColorSet
    {
        private bool pAutoColors;
        private bool pFlat;
        private bool pAccent;
        private bool pForceColoredBackground;
        private bool pForceNotColoredBackground;

        private Color pMaterialBackColor = ColorSet.ThemePrimaryColor;
        private Color pOriginalMaterialBackColor;

        private bool pDisableSmartImageCaching = true;
        private bool pForceCapsLockText;

        public AdvUIButton()
        {
            init();
            initColors();

            // Static event subscription keeps this button reachable until Dispose removes the
            // handler, so Dispose must run for the button to be collected.
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 50);
            }
        }
        public Action<object, object> ClickAction { get; set; }

        /// <summary>
        /// ClickAction runs before the base click handlers and receives the DataContext as its
        /// second argument.
        /// </summary>
        protected override void OnClick(UIMouseEventArgs e)
        {
            if (ClickAction != null)
                ClickAction(this, DataContext);
            base.OnClick(e);
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                // No equality check here, so assigning the same value still reapplies every
                // colour.
                pAutoColors = value;
                initColors();
            }
        }

        public bool Flat
        {
            get { return pFlat; }
            set
            {
                if (pFlat != value)
                {
                    pFlat = value;
                    initColors();
                }
            }
        }

        public bool Accent
        {
            get { return pAccent; }
            set
            {
                if (pAccent != value)
                {
                    pAccent = value;
                    initColors();
                }
            }
        }

        public bool ForceColoredBackground
        {
            get { return pForceColoredBackground; }
            set
            {
                if (pForceColoredBackground != value)
                {
                    pForceColoredBackground = value;
                    initColors();
                }
            }
        }

        public bool ForceNotColoredBackground
        {
            get { return pForceNotColoredBackground; }
            set
            {
                if (pForceNotColoredBackground != value)
                {
                    pForceNotColoredBackground = value;
                    initColors();
                }
            }
        }

        public Color MaterialBackColor
        {
            get { return pMaterialBackColor; }
            set
            {
                pMaterialBackColor = value;
                // Transparent, the colour initColors last chose, or a manual colour is always
                // applied; a custom colour under AutoColors is applied only at run time, so the
                // designer keeps showing the theme colour.
                if (pMaterialBackColor == Color.Transparent || pMaterialBackColor == pOriginalMaterialBackColor || !pAutoColors)
                    NormalBackground.BackColor = pMaterialBackColor;
                else
                {
                    if (Site == null || (Site != null && !Site.DesignMode))
                    {
                        NormalBackground.BackColor = pMaterialBackColor;
                    }
                }
                
                // Raised buttons press to a 20% brightness change of their own colour; flat
                // buttons use the card colour, or stay transparent when they have no text.
                if (!pFlat)
                    PressedBackground.BackColor = pMaterialBackColor.ChangeColorBrightness(0.2f);
                else
                {
                    if (!string.IsNullOrEmpty(Text))
                        PressedBackground.BackColor = pAutoColors ? ColorSet.ThemeCardColor : DefaultColorSet.ThemeCardColor;
                    else
                        PressedBackground.BackColor = Color.Transparent;
                }
            }
        }

        public Color OriginalMaterialBackColor
        {
            get { return pOriginalMaterialBackColor; }
        }

        public bool DisableSmartImageCaching
        {
            get { return pDisableSmartImageCaching; }
            set { pDisableSmartImageCaching = value; }
        }

        /// <summary>
        /// At run time the assigned bitmap is turned into a standard and a disabled image against
        /// the button background; in the designer it is stored unchanged.
        /// </summary>
        public Image SmartImage
        {
            get { return Image; }
            set
            {
                if (Site == null || (Site != null && !Site.DesignMode))
                {
                    if (value != null)
                    {
                        string key = string.Empty;
                        // The cache key is the type's full name plus Name, so two named buttons of
                        // the same type share one cached image pair whatever their colours; it is
                        // taken only for an image with the same pixels as the one it was made from.
                        if (!string.IsNullOrEmpty(Name) && !pDisableSmartImageCaching)
                        {
                            key = GetType().FullName + "." + Name;

                            var retrieved = FormManager.Instance.GetCacheObject(key);
                            if (retrieved != null && retrieved.IsMadeFrom(value))
                            {
                                ImageTransparentColor = retrieved.TransparentColor;
                                Image = retrieved.StandardImage;
                                DisabledImage.Image = retrieved.DisabledImage;
                                return;
                            }
                        }

                        Color backColor = pMaterialBackColor;
                        // A transparent button has no colour of its own, so the images are
                        // prepared against the theme background instead.
                        if (pMaterialBackColor == Color.Transparent)
                            backColor = pAutoColors ? ColorSet.ThemeBackColor : DefaultColorSet.ThemeBackColor;

                        Bitmap image, disabled;
                        Color transparentColor;

                        Utility.MakeFixedImages((Bitmap)value, backColor, out transparentColor, out image, out disabled);

                        // Caching stores under the empty key when Name is empty.
                        if (!pDisableSmartImageCaching)
                            FormManager.Instance.StoreCacheObject(key, new ButtonImageCacheObject(value, image, disabled, transparentColor));

                        ImageTransparentColor = transparentColor;
                        Image = image;
                        DisabledImage.Image = disabled;
                    }
                    else
                        Image = null;
                }
                else
                    Image = value;
            }
        }

        public bool ForceCapsLockText
        {
            get { return pForceCapsLockText; }
            set
            {
                pForceCapsLockText = value;
                // Reassigning Text reruns the setter so the caps rule takes effect on the current
                // text.
                Text = Text;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Flat buttons are always shown in upper case; the original casing is not kept.
                base.Text = (pFlat || pForceCapsLockText) && !string.IsNullOrEmpty(value) ? value.ToUpper() : value;
                if (pFlat)
                {
                    if (Site == null || (Site != null && !Site.DesignMode))
                    {
                        if (!string.IsNullOrEmpty(Text))
                            PressedBackground.BackColor = pAutoColors ? ColorSet.ThemeCardColor : DefaultColorSet.ThemeCardColor;
                        else
                            PressedBackground.BackColor = Color.Transparent;
                    }
                }
            }
        }

        private void init()
        {
            Font = new Font("Roboto", 14f, FontStyle.Bold);
            RoundedCornerRadius = 3;
            TextImageSpacing = 10;
            BorderThickness = 0;
            PressedBackground.BorderThickness = 0;
            DisabledBackground.BorderThickness = 0;
            FocusedBackground.BorderThickness = 0;
            Padding = new Thickness(9, 3, 9, 3);
            // Buttons never take focus, so tapping one does not move focus away from an input
            // field.
            IsFocusable = false;

            // fixed images
            ImageTransparentColor = Color.Magenta;
        }

        /// <summary>
        /// Chooses background, text, border, pressed and disabled colours from flat, accent and the
        /// force flags; accent wins over both force flags, which only matter in the dark theme.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                if (pFlat)
                {
                    // Each branch sets MaterialBackColor and the original together, so the setter
                    // sees them equal and always applies the colour.
                    MaterialBackColor = pOriginalMaterialBackColor = Color.Transparent;

                    if (pAccent)
                        ForeColor = ColorSet.Theme == ColorSet.ThemeShade.Dark ? ColorSet.ThemeAccentDarkColor : ColorSet.ThemeAccentLightColor;
                    else
                        ForeColor = ColorSet.Theme == ColorSet.ThemeShade.Dark ? ColorSet.ThemePrimaryDarkColor : ColorSet.ThemePrimaryLightColor;
                }
                else
                {
                    if (pAccent)
                        MaterialBackColor = pOriginalMaterialBackColor = ColorSet.ThemeAccentColor;
                    else if (pForceColoredBackground && ColorSet.Theme == ColorSet.ThemeShade.Dark)
                        MaterialBackColor = pOriginalMaterialBackColor = ColorSet.ThemePrimaryColor;
                    else if (pForceNotColoredBackground && ColorSet.Theme == ColorSet.ThemeShade.Dark)
                        MaterialBackColor = pOriginalMaterialBackColor = ColorSet.ThemeCardSelectedColor;
                    else
                        MaterialBackColor = pOriginalMaterialBackColor = ColorSet.Theme == ColorSet.ThemeShade.Dark ? ColorSet.ThemePrimaryColor : ColorSet.ThemeCardSelectedColor;

                    // Text colour is picked for contrast with the background just set.
                    ForeColor = ColorSet.IdealTextColor(BackColor);
                    if (ColorSet.Theme == ColorSet.ThemeShade.Dark)
                        BorderColor = pAccent ? ColorSet.ThemeAccentDarkColor : ColorSet.ThemePrimaryDarkColor;
                    else
                        BorderColor = pAccent ? ColorSet.ThemeAccentColor : ColorSet.ThemePrimaryColor;
                }

                if (Site == null || (Site != null && !Site.DesignMode))
                {
                    PressedBackground.BorderColor = FocusedBackground.BorderColor = BorderColor;
                    PressedText.ForeColor = ForeColor;
                    DisabledBackground.BackColor = pFlat ? Color.Transparent : ColorSet.ThemeDisabledColor;
                    // Disabled text is darkened by 20% on dark themes and lightened by 20% on
                    // light ones.
                    DisabledForeColor = ColorSet.ThemeDisabledColor.ChangeColorBrightness(ColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.2f : 0.2f);
                }

                // Reassigning the image rebuilds it against the new background.
                if (Image != null)
                    SmartImage = SmartImage;
            }
            else
            {
                if (pFlat)
                {
                    MaterialBackColor = pOriginalMaterialBackColor = Color.Transparent;

                    if (pAccent)
                        ForeColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? DefaultColorSet.ThemeAccentDarkColor : DefaultColorSet.ThemeAccentLightColor;
                    else
                        ForeColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? DefaultColorSet.ThemePrimaryDarkColor : DefaultColorSet.ThemePrimaryLightColor;
                }
                else
                {
                    if (pAccent)
                        MaterialBackColor = pOriginalMaterialBackColor = DefaultColorSet.ThemeAccentColor;
                    else if (pForceColoredBackground && DefaultColorSet.Theme == ColorSet.ThemeShade.Dark)
                        MaterialBackColor = pOriginalMaterialBackColor = DefaultColorSet.ThemePrimaryColor;
                    else if (pForceNotColoredBackground && DefaultColorSet.Theme == ColorSet.ThemeShade.Dark)
                        MaterialBackColor = pOriginalMaterialBackColor = DefaultColorSet.ThemeCardSelectedColor;
                    else
                        MaterialBackColor = pOriginalMaterialBackColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? DefaultColorSet.ThemePrimaryColor : DefaultColorSet.ThemeCardSelectedColor;
                    ForeColor = ColorSet.IdealTextColor(BackColor);
                    if (DefaultColorSet.Theme == ColorSet.ThemeShade.Dark)
                        BorderColor = pAccent ? DefaultColorSet.ThemeAccentDarkColor : DefaultColorSet.ThemePrimaryDarkColor;
                    else
                        BorderColor = pAccent ? DefaultColorSet.ThemeAccentColor : DefaultColorSet.ThemePrimaryColor;
                }

                if (Site == null || (Site != null && !Site.DesignMode))
                {
                    PressedBackground.BorderColor = FocusedBackground.BorderColor = BorderColor;
                    PressedText.ForeColor = ForeColor;
                    DisabledBackground.BackColor = pFlat ? Color.Transparent : DefaultColorSet.ThemeDisabledColor;
                    DisabledForeColor = DefaultColorSet.ThemeDisabledColor.ChangeColorBrightness(DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.2f : 0.2f);
                }

                if (Image != null)
                    SmartImage = SmartImage;
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (pAutoColors)
            {
                // The colour set can change on another thread; controls may only be changed on the
                // UI thread.
                if (InvokeRequired)
                    Invoke(new EventHandler(currentColorSetChanged), sender, e);
                else
                {
                    // Initialize colors
                    initColors();
                }
            }
        }

        protected override void OnForeColorChanged()
        {
            if (pAutoColors)
            {
                // Under AutoColors a raised button ignores external ForeColor values; assigning
                // ForeColor here raises this event again.
                if (!pFlat)
                    ForeColor = ColorSet.IdealTextColor(BackColor);
            }
            base.OnForeColorChanged();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Paints the pressed state at once, before the beep plays.
            Update();
            Media.Beeper.Instance.Play();
        }

        /// <summary>
        /// When SmartImage is set it alone is serialized, so the designer does not also save the
        /// derived Image.
        /// </summary>
        protected override bool ShouldSerializeImage()
        {
            if (SmartImage != null)
                return false;
            return base.ShouldSerializeImage();
        }

        protected void ResetSmartImage()
        {
            SmartImage = null;
            ResetImage();
        }

        protected bool ShouldSerializeSmartImage()
        {
            return SmartImage != null;
        }

        protected override bool ShouldSerializeForeColor()
        {
            // Under AutoColors the colours come from the theme at run time, so none of them are
            // saved by the designer.
            if (pAutoColors)
                return false;
            return base.ShouldSerializeForeColor();
        }

        protected override bool ShouldSerializeDisabledText()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializeDisabledText();
        }

        protected override bool ShouldSerializePressedText()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializePressedText();
        }

        protected override bool ShouldSerializeNormalBackground()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializeNormalBackground();
        }

        protected override bool ShouldSerializePressedBackground()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializePressedBackground();
        }

        protected override bool ShouldSerializeDisabledBackground()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializeDisabledBackground();
        }

        protected override bool ShouldSerializeBorderColor()
        {
            if (pAutoColors)
                return false;
            return base.ShouldSerializeBorderColor();
        }

        protected bool ShouldSerializeMaterialBackColor()
        {
            return !pAutoColors;
        }

        public void ResetAutoColors()
        {
            AutoColors = true;
        }

        /// <summary>
        /// Always serialized so a saved false is not read back as the default.
        /// </summary>
        protected bool ShouldSerializeAutoColors()
        {
            return true;
        }

        protected bool ShouldSerializeClickAction()
        {
            return false;
        }
    }
}
