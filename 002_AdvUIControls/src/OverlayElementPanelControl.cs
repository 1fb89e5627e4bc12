using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
#if DORTETOR
using DorteTor.AdvUIControls.AlphaDraw;
#else
using AdvUIControls.AlphaDraw;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    /// <summary>
    /// Represents a user interface container control which has shadow-overlay effect and can contain 
    /// other <see cref="UIElement"/> objects.
    /// </summary>
    internal class OverlayElementPanelControl : UIElementPanelControl
    {
        /// <summary>
        /// Set after the first paint with children so the screen capture and overlay are built once
        /// per instance.
        /// </summary>
        private bool m_ShadowOverlay;
        /// <summary>
        /// Shadow images and bitmaps are static and shared by every overlay panel; they are loaded
        /// once per process.
        /// </summary>
        private static bool m_cachedShadowsLoaded = false;
        private static AlphaImage shBottomImage;
        private static AlphaImage shBottomLeftImage;
        private static AlphaImage shBottomRightImage;
        private static AlphaImage shLeftImage;
        private static AlphaImage shRightImage;
        private static AlphaImage shTopImage;
        private static AlphaImage shTopLeftImage;
        private static AlphaImage shTopRightImage;
        private static OffScreenBitmap m_backgroundBitmap;
        private static OffScreenBitmap m_overlayBitmap;

        /// <summary>
        /// Raises the <see cref="Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!m_ShadowOverlay && Children.Count > 0)
            {
                // Any failure while building the overlay is swallowed and the flag is still set,
                // so the panel paints without the effect and does not retry.
                try
                {
                    LoadShadows();
                    PrepareShadowOverlay();
                }
                catch
                {
                }
                m_ShadowOverlay = true;
            }
            base.OnPaint(e);
        }
        private static void LoadShadows()
        {
            if (m_cachedShadowsLoaded)
                return;
            shBottomImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_bottom.png");
            shBottomLeftImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_bottom_left.png");
            shBottomRightImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_bottom_right.png");
            shLeftImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_left.png");
            shRightImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_right.png");
            shTopImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_top.png");
            shTopLeftImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_top_left.png");
            shTopRightImage = AlphaImage.CreateImageFromResource("AdvUIControls.AlphaDraw.Shadows.shadow_top_right.png");
            m_cachedShadowsLoaded = true;
        }
        private static OffScreenBitmap BackgroundBitmap
        {
            get
            {
                // Sized to the whole primary screen because the overlay covers the full screen.
                return m_backgroundBitmap ?? (m_backgroundBitmap = new OffScreenBitmap(Screen.PrimaryScreen.Bounds));
            }
        }
        private static OffScreenBitmap OverlayBitmap
        {
            get
            {
                return m_overlayBitmap ?? (m_overlayBitmap = new OffScreenBitmap(Screen.PrimaryScreen.Bounds));
            }
        }
        private void PrepareShadowOverlay()
        {
            // Screen capture and alpha blending are done only on Windows CE; elsewhere a plain
            // gray background stands in.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                BackColor = Color.Gray;
                return;
            }
            Bounds = Screen.PrimaryScreen.Bounds;
            // The first child is taken to be a UIRectangle; its bounds frame the shadow.
            Rectangle rect = ((UIRectangle)Children[0]).Bounds;
            // Shadows are pulled in by the corner radius plus 5 so they do not show past rounded
            // corners.
            int offsetShadow = ((UIRectangle)Children[0]).RoundedCornerRadius + 5;
            using (OffScreenGraphics g = OffScreenGraphics.FromVirtualImage(OverlayBitmap))
            {
                // The screen is captured before this panel paints over it, so the dimmed image
                // shows what was behind.
                ExtendDraw.CopyScreen(BackgroundBitmap, Bounds);
                OffScreenGraphics.DrawImage(g.Graphics, BackgroundBitmap, this.Bounds, new Rectangle(0, 0, Width, Height));
                Color colorOverlay = Drawing.ColorSet.Theme== Drawing.ColorSet.ThemeShade.Light ? Color.FromArgb(unchecked((int)0xA0000000)) : Color.FromArgb(unchecked((int)0xB0000000));
                Color bgcol = BackgroundBitmap.Image.GetPixel(0, 0);
                // On a very dark background (average channel below 30) a lighter overlay alpha is
                // used so the dimming stays visible.
                if ((bgcol.R + bgcol.G + bgcol.B) / 3 < 30)
                    colorOverlay = Color.FromArgb(unchecked((int)0x90000000));
                ExtendDraw.BlendRect(g.Graphics, Bounds, colorOverlay);
                shTopImage.Draw(g.Graphics, new Rectangle(rect.Left + offsetShadow, rect.Top - 20 + offsetShadow, rect.Width - offsetShadow * 2, 20));
                shBottomImage.Draw(g.Graphics, new Rectangle(rect.Left + offsetShadow, rect.Bottom - offsetShadow, rect.Width - offsetShadow * 2, 20));
                shLeftImage.Draw(g.Graphics, new Rectangle(rect.Left - 20 + offsetShadow, rect.Top + offsetShadow, 20, rect.Height - offsetShadow * 2));
                shRightImage.Draw(g.Graphics, new Rectangle(rect.Right - offsetShadow, rect.Top + offsetShadow, 20, rect.Height - offsetShadow * 2));
                shTopLeftImage.Draw(g.Graphics, new Rectangle(rect.Left - 20 + offsetShadow, rect.Top - 20 + offsetShadow, 20, 20));
                shTopRightImage.Draw(g.Graphics, new Rectangle(rect.Right - offsetShadow, rect.Top - 20 + offsetShadow, 20, 20));
                shBottomLeftImage.Draw(g.Graphics, new Rectangle(rect.Left - 20 + offsetShadow, rect.Bottom - offsetShadow, 20, 20));
                shBottomRightImage.Draw(g.Graphics, new Rectangle(rect.Right - offsetShadow, rect.Bottom - offsetShadow, 20, 20));
            }
            BackgroundImage = OverlayBitmap.Image;
        }
    }
}
