/*
 * Draws an image, or failing that a named PNG resource, into an off-screen bitmap the size of the
 * control and then copies that bitmap to the screen in one call. The background is the parent's
 * look when BackColor is Transparent, otherwise a solid clear. Setting Image, ImageName,
 * StretchMode or BorderColor calls Refresh, so each change repaints at once.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using SeltaTro.Utility;

namespace SeltaTro.Controls
{
    public partial class ImageBox : TransparentControl
    {
        public enum ImageMode
        {
            Stretch,
            Center
        }
        private Image _Image; public Image Image { get { return _Image; } set { _Image = value; Refresh(); } }
        private string _ImageName; public string ImageName { get { return _ImageName; } set { _ImageName = value; Refresh(); } }
        private ImageMode _StretchMode; public ImageMode StretchMode { get { return _StretchMode; } set { _StretchMode = value; Refresh(); } }
        private Color _BorderColor = Color.Black; public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; Refresh(); } }
        public ImageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole bitmap, background included, so the area is
        /// painted once, from that bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // With zero width or height the Bitmap constructor throws; the catch below only
                // traces it and nothing is drawn.
                using (Bitmap bitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        if (this.BackColor == Color.Transparent)
                            DrawBackground(g);
                        else
                            g.Clear(BackColor);

                        if(this.Image == null)
                        {
                            // A named resource is used only on Windows CE and only when no Image
                            // is set; elsewhere an image-less box shows just its background.
                            if(Environment.OSVersion.Platform == PlatformID.WinCE && !string.IsNullOrEmpty(ImageName))
                            {
                                byte[] buffer = LoadPngFromResource(ImageName);
                                g.DrawPNGImage(buffer , ClientRectangle, ImageAlignmant.Center);
                            }
                        }
                        else
                        {
                            if (StretchMode == ImageMode.Stretch)
                            {
                                g.DrawImageWithTransparency((Bitmap)this.Image, this.ClientRectangle);
                            }
                            else
                            {
                                //Center
                                int x = ClientRectangle.Width / 2 - Image.Width / 2;
                                // Integer centering, e.g. a 100x60 control and a 30x20 image give
                                // x = 50 - 15 = 35 and y = 30 - 10 = 20; a larger image gives
                                // negative offsets and is clipped.
                                int y = ClientRectangle.Height / 2 - Image.Height / 2;
                                g.DrawImageWithTransparency((Bitmap)this.Image,new Rectangle(x, y, Image.Width, Image.Height));
                            }
                        }
                    }
                    pe.Graphics.DrawImage(bitmap, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
