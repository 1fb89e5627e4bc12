/*
 * Paints an image over a background, either stretched to fill or centred, into a fresh off-screen
 * bitmap on each paint, then copies that bitmap to the screen in one draw. When no Image is set,
 * Windows CE builds draw a PNG loaded from resources by ImageName instead. Each property setter
 * refreshes the control at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SeltaTro.Controls
{
    public class ImageBox : TransparentControl
    {
        public enum ImageMode
        {
            Stretch,
            Center
        }
        private Image _Image;
        private string _ImageName;
        private ImageMode _StretchMode;
        private Color _BorderColor = Color.Black;
        private System.ComponentModel.IContainer components = null;
        public ImageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Left empty, because OnPaint fills the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // A zero-sized client area makes the Bitmap constructor throw; the catch below
                // traces it and nothing is drawn.
                using (Bitmap buffer = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(buffer))
                    {
                        // A transparent control draws whatever DrawBackground supplies instead of
                        // clearing to a colour.
                        if (BackColor == Color.Transparent)
                            DrawBackground(graphics);
                        else
                            graphics.Clear(BackColor);

                        if (this.Image == null)
                        {
                            if ((Environment.OSVersion.Platform == PlatformID.WinCE)
                                && (!string.IsNullOrEmpty(ImageName)))
                            {
                                byte[] image = LoadPngFromResource(ImageName);
                                GraphicsExtension.DrawPNGImage(graphics, image, ClientRectangle, ImageAlignmant.Center);
                            }
                        }
                        else
                        {
                            // Image is cast to Bitmap in both modes, so an image that is not a
                            // Bitmap ends in the catch.
                            if (this.StretchMode == ImageMode.Stretch)
                                GraphicsExtension.DrawImageWithTransparency(graphics, (Bitmap)Image, this.ClientRectangle);
                            else
                            {
                                // Centres the image at its natural size. Example: a 100 by 80 area
                                // and a 40 by 20 image give left 30 and top 30; a larger image
                                // gets negative offsets and is clipped.
                                int left = ClientRectangle.Width / 2 - Image.Width / 2;
                                int top = ClientRectangle.Height / 2 - Image.Height / 2;
                                GraphicsExtension.DrawImageWithTransparency(graphics, (Bitmap)Image, new Rectangle(left, top, Image.Width, Image.Height));
                            }
                        }
                    }
                    pe.Graphics.DrawImage(buffer, 0, 0);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        public Color BorderColor
        {
            get { return this._BorderColor; }
            set { this._BorderColor = value; this.Refresh(); }
        }
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; this.Refresh(); }
        }
        public string ImageName
        {
            get { return _ImageName; }
            set { _ImageName = value; this.Refresh(); }
        }
        public ImageMode StretchMode
        {
            get { return _StretchMode; }
            set { _StretchMode = value; this.Refresh(); }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion


    }
}
