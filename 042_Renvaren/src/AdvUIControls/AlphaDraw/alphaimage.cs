using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using InteropIImage = AdvUIControls.AlphaDraw.IImage;
using System.IO;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace AdvUIControls.AlphaDraw
{
    /// <summary>
    /// Fields stay in left, top, right, bottom order because values of this type are passed by
    /// reference to the imaging interfaces. The Rectangle constructor turns width and height into
    /// right and bottom edges.
    /// </summary>
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
        public RECT(int l, int t, int r, int b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }
        public RECT(Rectangle r)
        {
            left = r.X;
            top = r.Y;
            right = r.Right;
            bottom = r.Bottom;
        }
    }
    /// <summary>
    /// Field order mirrors the lock structure filled by IBitmapImage.LockBits. Scan0 and Stride
    /// describe the locked pixels only until UnlockBits.
    /// </summary>
    internal struct BitmapData
    {
        public uint Width;
        public uint Height;
        public int Stride;
        public PixelFormatID PixelFormat;
        public IntPtr Scan0;
        public IntPtr Reserved;
        public BitmapData(uint width, uint height, int stride, PixelFormatID pixelFormat, IntPtr scan0)
        {
            Width = width;
            Height = height;
            Stride = stride;
            PixelFormat = pixelFormat;
            Scan0 = scan0;
            Reserved = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Is the internal image class that holds/uses the imaging.dll
    /// interop structures/etc.
    /// </summary>
    public class AlphaImage : IDisposable
    {
        /// <summary>
        /// Created once, when the type is first used, and shared by every image this class creates.
        /// </summary>
        private static readonly IImagingFactory pFactory = CreateFactory();

        private IImage _image = null;
        internal IImage Image
        {
            get
            {
                return this._image;
            }
            set
            {
                // Assigning the same image keeps the cached draw buffer.
                if (this._image == value)
                    return;

                this._image = value;
                // The cached buffer was sized for drawing the previous image, so it is dropped.
                if (this._alphabuffer != null)
                    this._alphabuffer.Dispose();
                this._alphabuffer = null;

            }
        }

        private System.Drawing.Bitmap _alphabuffer = null;
        private byte _alpha = (byte)255;// 255 means not transparent

        /// <summary>
        /// Get image size
        /// </summary>
        public System.Drawing.Size Size
        {
            get
            {
                // With no image the size is empty.
                if (this._image == null)
                    return Size.Empty;

                ImageInfo imageinfo;
                Marshal.ThrowExceptionForHR((int)this._image.GetImageInfo(out imageinfo));

                return new Size((int)imageinfo.Width, (int)imageinfo.Height);
            }
        }
        /// <summary>
        /// Set or get image alpha. (0-255, 0 means transparent, 255 means not transparent)
        /// </summary>
        public byte Alpha
        {
            get { return this._alpha; }
            set { this._alpha = value; }
        }



        public static AlphaImage CreateImageFromFile(string imageFileName)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (FileStream fs = new FileStream(imageFileName, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is copied into memory so it can go through the same path as
                    // resources.
                    byte[] bin = new byte[fs.Length];
                    fs.Read(bin, 0, (int)fs.Length);
                    ms.Write(bin, 0, (int)fs.Length);
                }
                return CreateImageFromStream(ms);
            }
        }
        public static AlphaImage CreateImageFromResource(string imageResourceName)
        {
            // The resource is looked up in the calling assembly, and its stream is cast to
            // MemoryStream so its buffer can be read directly.
            using (MemoryStream ms = (MemoryStream)(Assembly.GetCallingAssembly().GetManifestResourceStream(imageResourceName)))
            {
                return CreateImageFromStream(ms);
            }
        }
        private static AlphaImage CreateImageFromStream(MemoryStream stream)
        {
            AlphaImage image = new AlphaImage();
            // GetBuffer can be longer than the data, so only Length bytes are copied below.
            byte[] iImgData = stream.GetBuffer();
            uint size = (uint)(stream.Length);

            IntPtr pGlobalBuf = Marshal.AllocHGlobal((int)size);

            Marshal.Copy(iImgData, 0, pGlobalBuf, (int)size);

            // The GlobalFree disposal flag hands the unmanaged buffer to the image, so this method
            // must not free it.
            pFactory.CreateImageFromBuffer(pGlobalBuf, size, BufferDisposalFlag.BufferDisposalFlagGlobalFree, out image._image);

            return image;
        }
        public static AlphaImage CreateImageFromBuffer(byte[] buffer)
        {
            AlphaImage image = new AlphaImage();

            uint size = (uint)buffer.Length;
            IntPtr pGlobalBuf = Marshal.AllocHGlobal((int)size);
            Marshal.Copy(buffer, 0, pGlobalBuf, (int)size);

            pFactory.CreateImageFromBuffer(pGlobalBuf, size, BufferDisposalFlag.BufferDisposalFlagGlobalFree, out image._image);

            return image;
        }
        private static IImagingFactory CreateFactory()
        {
            // Instantiates the COM class registered under this CLSID; the cast throws if it does
            // not implement IImagingFactory.
            IImagingFactory fy = (IImagingFactory)Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("327ABDA8-072B-11D3-9D7B-0000F81EF32E")));
            return fy;
        }

        #region IDisposable Members

        /// <summary>
        /// Release all objects cached by the AlphaImage
        /// </summary>
        public void Dispose()
        {
            if (this._alphabuffer != null)
                this._alphabuffer.Dispose();
            this._alphabuffer = null;
            this._image = null;
        }

        #endregion

        /// <summary>
        /// Draw image in the specified graphics by destRect.
        /// <para>Note: The image will be stretched to fit the destRect.</para>
        /// </summary>
        /// <remarks>
        /// Note: The image will be stretched to fit the destRect.
        /// </remarks>
        public void Draw(Graphics gx, Rectangle destRect)
        {
            // The whole image is the source.
            this.Draw(gx, destRect, new Rectangle(0, 0, Size.Width, Size.Height));
        }
        /// <summary>
        /// Draw image in the specified graphics by destRect.
        /// <para>Note: The image will be stretched to fit the destRect.</para>
        /// </summary>
        /// <remarks>
        /// Note: The image will be stretched to fit the destRect.
        /// </remarks>
        public void Draw(Graphics gx, Rectangle destRect, Rectangle sourRect)
        {
            ImageInfo imageinfo;
            Marshal.ThrowExceptionForHR((int)this._image.GetImageInfo(out imageinfo));

            Size imageSize = new Size((int)imageinfo.Width, (int)imageinfo.Height);

            // IImage.Draw takes the source in hundredths of a millimetre (2540 per inch), with the
            // slots holding left, top, right and bottom edges. At 96 dpi, source (0, 0, 96, 48)
            // becomes (0, 0, 2540, 1270). Both axes are scaled by DpiX.
            Rectangle srcRect = new Rectangle(
                                   (int)((float)sourRect.X / (float)gx.DpiX * 2540f),
                                  (int)((float)sourRect.Y / (float)gx.DpiX * 2540f),
                                  (int)((float)sourRect.Width / (float)gx.DpiX * 2540f) + (int)((float)sourRect.X / (float)gx.DpiX * 2540),
                                  (int)((float)sourRect.Height / (float)gx.DpiX * 2540f) + (int)((float)sourRect.Y / (float)gx.DpiX * 2540f));

            // The buffer is reused between calls and recreated only when the target size changes.
            if (this._alphabuffer == null || this._alphabuffer.Width != destRect.Width || this._alphabuffer.Height != destRect.Height)
                this._alphabuffer = new Bitmap(destRect.Width, destRect.Height, PixelFormat.Format32bppRgb);


            using (Graphics tempgx = Graphics.FromImage(_alphabuffer))
            {
                // Both device contexts stay open until the final blit. The target's pixels under
                // destRect are copied first, so the image is composed over the existing
                // background.
                IntPtr tmpDC = tempgx.GetHdc();
                IntPtr srcDC = gx.GetHdc();
                DrawingAPI.BitBlt(tmpDC, 0, 0, this._alphabuffer.Width, this._alphabuffer.Height, srcDC, destRect.X, destRect.Y, DrawingAPI.SRCCOPY);
                Rectangle dstRect = new Rectangle(0, 0, this._alphabuffer.Width, this._alphabuffer.Height);

                this._image.Draw(tmpDC, ref dstRect, ref srcRect);
                // Below 255 the buffer is blended with a constant alpha; AlphaFormat 0 ignores
                // per-pixel alpha. At alpha 128 each pixel is roughly half image, half background.
                if (this._alpha < 255)
                {
                    BlendFunction blend = new BlendFunction();
                    blend.BlendOp = 0;
                    blend.BlendFlags = 0;
                    blend.SourceConstantAlpha = _alpha;
                    blend.AlphaFormat = 0;
                    DrawingAPI.AlphaBlend(srcDC, destRect.X, destRect.Y, destRect.Width, destRect.Height, tmpDC, 0, 0, this._alphabuffer.Width, this._alphabuffer.Height, blend);
                }
                else
                {
                    DrawingAPI.BitBlt(srcDC, destRect.X, destRect.Y, destRect.Width, destRect.Height, tmpDC, 0, 0, DrawingAPI.SRCCOPY);
                }
                gx.ReleaseHdc(srcDC);
                tempgx.ReleaseHdc(tmpDC);
            }
        }
        /// <summary>
        /// Returns null when there is no image or any step fails; on success the caller owns the
        /// returned Bitmap.
        /// </summary>
        public Bitmap GetBitmap()
        {
            if (this._image == null)
                return null;

            ImageInfo imageinfo;
            Marshal.ThrowExceptionForHR((int)this._image.GetImageInfo(out imageinfo));

            IBitmapImage iBitmap = null;
            Bitmap bmp = new Bitmap((int)imageinfo.Width, (int)imageinfo.Height, PixelFormat.Format32bppArgb);

            System.Drawing.Imaging.BitmapData bmpdata = null;
            uint error;
            bool result = false;
            try
            {
                // Convert the iimage to ibitmap
                error = pFactory.CreateBitmapFromImage(this._image
                    , (uint)bmp.Width
                    , (uint)bmp.Height
                    , PixelFormatID.PixelFormat32bppARGB
                    , InterpolationHint.Default
                    , out iBitmap
                    );
                if (error != (uint)0)
                    return null;

                // Use the ibitmap to lock its memory
                RECT rect = new RECT(0, 0, bmp.Width, bmp.Height);
                BitmapData iBmpData = new BitmapData();
                error = iBitmap.LockBits(ref rect, BitmapLockMode.Read, PixelFormatID.PixelFormat32bppARGB, ref iBmpData);
                if (error != (uint)0)
                    return null;

                bmpdata = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                if (bmpdata == null)
                    return null;

                // Both sides are 32-bit ARGB at the same size. A 100×50 image has a 400-byte
                // stride and copies 20000 bytes.
                DrawingAPI.memcpy(bmpdata.Scan0, iBmpData.Scan0, (int)iBmpData.Stride * (int)iBmpData.Height);
                error = iBitmap.UnlockBits(ref iBmpData);

                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // unlock the bitmap
                if (bmpdata != null)
                    bmp.UnlockBits(bmpdata);
                bmpdata = null;

                // release the iimage
                if (iBitmap != null)
                    Marshal.ReleaseComObject(iBitmap);
                iBitmap = null;
            }
            if (!result)
                return null;

            return bmp;
        }
    }
}
