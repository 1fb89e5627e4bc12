/*
 * Loads PNG images and draws them, with their transparency, onto a Graphics surface, using one of
 * three decoders that the static constructor picks once per process. Factory methods either wrap
 * the encoded bytes in an Imaging API image object or keep them in an unmanaged buffer for the
 * native libpng or WIC paths. For the buffer paths, decoding happens lazily on the first Draw, and
 * the decoded pixels stay cached for later draws. Size reads dimensions from whichever form the
 * instance holds. Dispose frees the unmanaged buffers and the cached back buffer.
 */
using System;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DorteTor.AdvUIControls.AlphaDraw
{
    public class AlphaImage :IDisposable
    {
        /// <summary>
        /// Tells which decoding back end all instances use; None means detection found nothing, and
        /// every factory method then throws.
        /// </summary>
        public enum Decoder
        {
            None = 0,
            ImagingApi = 1,
            WIC = 2,
            LibPNG = 3
        }

        /// <summary>
        /// Shared factory, non-null only when the Imaging API path was chosen;
        /// CreateImageFromStream and CreateImageFromBuffer call it without a further null check.
        /// </summary>
        private static readonly IImagingFactory pFactory;
        private static Decoder _DecoderType;
        private IImage _image;
        /// <summary>
        /// Constant opacity applied on the Imaging API draw path; the default 0xFF means fully
        /// opaque.
        /// </summary>
        private byte _alpha = 0xFF;
        /// <summary>
        /// Off-screen bitmap reused across Imaging API draws while destRect keeps the same width
        /// and height.
        /// </summary>
        private Bitmap _alphabuffer;

        /// <summary>
        /// Raw file bytes held for the libpng and WIC paths until Decode turns them into pixels.
        /// </summary>
        UnmanagedByteArray m_EncodedDataBuffer;
        UnmanagedByteArray m_DecodedDataBuffer;
        /// <summary>
        /// Row length in bytes of the decoded pixels, which the native draw functions need to walk
        /// rows.
        /// </summary>
        int m_DecodedStride;
        /// <summary>
        /// Bytes per pixel; filled by the Size getter on the WIC path and by Decode on the libpng
        /// path.
        /// </summary>
        int m_ImageChannels;

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int DecodeImage(IntPtr ptrEncodedBuffer, int bufferLength, IntPtr ptrDecodedBuffer, out uint outWidth, out uint outHeight, out uint outStride, out uint outImgChannels);

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int DrawImage(IntPtr hdc, int destRectX, int destRectY, int destRectWidth, int destRectHeight, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int DrawImageUnscaled(IntPtr hdc, int destX, int destY, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int DrawImageWic(IntPtr hdc, int destRectX, int destRectY, int destRectWidth, int destRectHeight, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int DrawImageUnscaledWic(IntPtr hdc, int destX, int destY, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);

        [DllImport("PNGNative.dll", SetLastError = true)]
        private static extern int GetImageInfo(IntPtr ptrEncodedBuffer, int bufferLength, out uint imageWidth, out uint imageHeight, out uint imageChannels);

        public AlphaImage() { }

        private static IImagingFactory CreateFactory()
        {
            // The Imaging API is a Windows CE component; elsewhere creating the COM class aborts Mono.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
                return null;
            try
            {
                Type t = Type.GetTypeFromCLSID(new Guid("327ABDA8-072B-11D3-9D7B-0000F81EF32E"));

                IImagingFactory o = (IImagingFactory)Activator.CreateInstance(t);
                return o;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the decoder in a fixed order of preference: Imaging API first, then WIC, then the
        /// native libpng DLLs. The first one found wins, and the choice never changes afterwards.
        /// </summary>
        static AlphaImage()
        {
            pFactory = CreateFactory();
            _DecoderType = Decoder.None;

            if(pFactory != null)
            {
                _DecoderType = Decoder.ImagingApi;
            }
            else if (WIC.WICTools.GetImagingFactory() != null)
            {
                _DecoderType = Decoder.WIC;
            }
            else if(IsPngNativeDllPresent)
            {
                _DecoderType = Decoder.LibPNG;
            }
        }

        private static bool IsPngNativeDllPresent
        {
            get
            {
                // All three DLLs must exist beside the runtime; a missing dependency rules out the
                // libpng path even if PNGNative.dll is present.
                return (File.Exists(Platform.GetRuntimePathForFile("PNGNative.dll")) &&
                    File.Exists(Platform.GetRuntimePathForFile("lpngce.dll"))) &&
                    File.Exists(Platform.GetRuntimePathForFile("zlibce.dll"));
            }
        }

        public static Decoder DecoderType
        {
            get
            {
                return _DecoderType;
            }
        }

        public Size Size
        {
            get
            {
                // Each path queries dimensions anew on every call, so Draw, which reads Size
                // several times, makes repeated native calls.
                if (DecoderType == Decoder.ImagingApi && _image != null)
                {
                    if (_image == null)
                    {
                        return new Size();
                    }
                    ImageInfo ii;
                    Marshal.ThrowExceptionForHR((int)_image.GetImageInfo(out ii));
                    return new Size((int)ii.Width, (int)ii.Height);
                }
                else if(m_EncodedDataBuffer != null)
                {
                    if (DecoderType == Decoder.LibPNG)
                    {
                        uint imageWidth, imageHeight, imageChannels;
                        int result = GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out imageWidth, out imageHeight, out imageChannels);
                        if (result != 0)
                        {
                            throw new Exception("Can't retrieve image info from the encoded image data buffer by PNGNative.dll. Error code from function GetImageInfo: " + result.ToString());
                        }

                        return new Size((int)imageWidth, (int)imageHeight);
                    }
                    else if(DecoderType == Decoder.WIC)
                    {
                        Size imageSize;
                        // Also stores the channel count in m_ImageChannels, which Decode relies on
                        // for the WIC buffer size, so Size must be read before that allocation.
                        if (!WIC.GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out m_ImageChannels, out imageSize))
                        {
                            throw new Exception("Can't retrieve image info from the encoded image data buffer by WIC.");
                        }
                        return imageSize;
                    }
                }
                else
                {
                    throw new Exception("Can't retrieve image size.");
                }
                // Reached when an encoded buffer exists but the decoder is neither libpng nor WIC.
                return Size.Empty;
            }
        }

        public byte Alpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                // Any byte value is accepted; only the Imaging API draw path reads it.
                _alpha = value;
            }
        }

        public static AlphaImage CreateImageFromFile(string imageFileName)
        {
            if (DecoderType == Decoder.ImagingApi)
            {
                // The whole file is copied into a MemoryStream; CreateImageFromStream reads it
                // through GetBuffer and Length, so the stream position left after Write does not
                // matter.
                using (var ms = new MemoryStream())
                using (FileStream file = new FileStream(imageFileName, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[file.Length];

                    file.Read(bytes, 0, (int)(file.Length));
                    ms.Write(bytes, 0, (int)(file.Length));

                    return CreateImageFromStream(ms);
                }
            }
            else if(DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
            {
                // Only the raw bytes are loaded here; decoding is deferred to the first Draw.
                AlphaImage ai = new AlphaImage();
                if (!ai.LoadFromFileToUnmanagedByteArray(imageFileName))
                {
                    throw new Exception("Can't load data to memory from file.");
                }
                return ai;
            }
            else
            {
                throw new Exception("No decoder capable of PNG decoding was detected. Please check whether appropriate PNGNative.dll, libpngce.dll, zlibce.dll was copied to device.");
            }
        }

        /// <summary>
        /// Returns false when the file is missing, larger than int.MaxValue bytes, or cannot be
        /// opened; otherwise it returns ReadFile's result.
        /// </summary>
        private unsafe bool LoadFromFileToUnmanagedByteArray(string filePath)
        {
            if(!File.Exists(filePath))
            {
                return false;
            }
            FileInfo fInfo = new FileInfo(filePath);
            IntPtr hPngFile;
            int nBytesLeftToRead;

            if(fInfo.Length > int.MaxValue)
            {
                return false;
            }

            // The buffer is sized to the full file length so that a single ReadFile call can fill
            // it.
            m_EncodedDataBuffer = new UnmanagedByteArray((int)fInfo.Length);

            hPngFile = Platform.CreateFile(filePath, 0x80000000, 0, 0, /*OPEN_EXISTING*/ 3, 0, 0);
            if (hPngFile == IntPtr.Zero)
            {
                return false;
            }
            bool readResult = Platform.ReadFile(hPngFile, m_EncodedDataBuffer.ByteArray.ToPointer(), m_EncodedDataBuffer.Length, &nBytesLeftToRead, 0);
            // The handle is closed right after the read, whether or not the read succeeded.
            Platform.CloseHandle(hPngFile);
            return readResult;
        }

        public static AlphaImage CreateImageFromResource(string imageResourceName)
        {
            // The Compact Framework hands out a MemoryStream, desktop runtimes an UnmanagedMemoryStream.
            Stream resource = Assembly.GetCallingAssembly().GetManifestResourceStream(imageResourceName);
            // Reuses the resource stream when it is already a MemoryStream; otherwise it copies
            // into a new one, or keeps null if the resource name is not found.
            MemoryStream copy = resource as MemoryStream ?? (resource == null ? null : new MemoryStream());
            if (resource != null && copy != resource) { resource.CopyTo(copy); copy.Position = 0; }
            // Disposes the copy once the image is created, because both creation paths copy or
            // wrap its buffer first.
            using (MemoryStream file = copy)
            {
                return CreateImageFromStream(file);
            }
        }

        /// <summary>
        /// Returns null for a null stream, which is how a missing resource reaches the caller.
        /// </summary>
        private static AlphaImage CreateImageFromStream(MemoryStream stream)
        {
            if (stream == null)
            {
                return null;
            }
            AlphaImage ai = new AlphaImage();
            
            if (DecoderType == Decoder.ImagingApi)
            {
                byte[] bytes = stream.GetBuffer();
                // Length, not the buffer size, bounds the copy, because GetBuffer can return an
                // array larger than the written data.
                uint len = (uint)stream.Length;

                IntPtr pMemBuf = Marshal.AllocHGlobal((int)len);
                Marshal.Copy(bytes, 0, pMemBuf, (int)len);
                // The GlobalFree flag hands the HGlobal block to the factory to release, so the
                // block is not freed here.
                pFactory.CreateImageFromBuffer(pMemBuf, len, BufferDisposalFlag.BufferDisposalFlagGlobalFree, out ai._image);
            }
            else if(DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
            {
                ai.m_EncodedDataBuffer = new UnmanagedByteArray(stream.GetBuffer());
            }
            else
            {
                throw new Exception("No decoder capable of PNG decoding was detected. Please check whether appropriate PNGNative.dll, libpngce.dll, zlibce.dll was copied to device.");
            }
            return ai;
        }

        public static AlphaImage CreateImageFromBuffer(byte[] buffer)
        {
            // Null or empty input yields null rather than an exception.
            if ((buffer == null) || (buffer.Length <= 0))
            {
                return null;
            }
            AlphaImage ai = new AlphaImage();

            if (DecoderType == Decoder.ImagingApi)
            {
                uint bufferLength = (uint)buffer.Length;
                IntPtr pMemBuf = Marshal.AllocHGlobal((int)bufferLength);
                Marshal.Copy(buffer, 0, pMemBuf, (int)bufferLength);
                pFactory.CreateImageFromBuffer(pMemBuf, bufferLength, BufferDisposalFlag.BufferDisposalFlagGlobalFree, out ai._image);
            }
            else if (DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
            {
                ai.m_EncodedDataBuffer = new UnmanagedByteArray(buffer);
            }
            else
            {
                throw new Exception("No decoder capable of PNG decoding was detected. Please check whether appropriate PNGNative.dll, libpngce.dll, zlibce.dll was copied to device.");
            }
            return ai;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the back buffer and both unmanaged byte buffers and drops the image reference;
        /// a second call finds every field null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_alphabuffer != null)
            {
                _alphabuffer.Dispose();
                _alphabuffer = null;
            }
            if (m_EncodedDataBuffer != null)
            {
                m_EncodedDataBuffer.Dispose();
                m_EncodedDataBuffer = null;
            }
            if(m_DecodedDataBuffer != null)
            {
                m_DecodedDataBuffer.Dispose();
                m_DecodedDataBuffer = null;
            }
            _image = null;
        }

        #endregion

        public void Draw(Graphics gx, Rectangle destRect)
        {
            Size size = Size;
            // Draws the whole image by using a source rectangle that covers its full Size.
            Draw(gx, destRect, new Rectangle(0, 0, size.Width, size.Height));
        }

        public void Draw(Graphics gx, Rectangle destRect, Rectangle sourRect)
        {
            // Drawing is skipped entirely on any platform other than Windows CE.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                return;
            }
            if (DecoderType == Decoder.ImagingApi)
            {
                ImageInfo ii;
                Marshal.ThrowExceptionForHR((int)_image.GetImageInfo(out ii));

                // Converts the pixel source rectangle to units of 1/2540 inch, scaling both axes
                // by DpiX. Its Width and Height slots hold the far edges. For example, at 96 dpi,
                // X 48 and Width 96 give X 1270 and Width 2540 + 1270 = 3810.
                Rectangle r = new Rectangle((int)(((float)sourRect.X / gx.DpiX) * 2540.0f), (int)(((float)sourRect.Y / gx.DpiX) * 2540.0f),
                    ((int)(((float)sourRect.Width / gx.DpiX) * 2540.0f) + ((int)(((float)sourRect.X / gx.DpiX) * 2540.0f))), ((int)(((float)sourRect.Height / gx.DpiX) * 2540.0f) + ((int)(((float)sourRect.Y / gx.DpiX) * 2540.0f))));

                if ((_alphabuffer == null) || (_alphabuffer.Width != destRect.Width) || (_alphabuffer.Height != destRect.Height))
                {
                    _alphabuffer = new Bitmap(destRect.Width, destRect.Height, PixelFormat.Format32bppPArgb);
                }

                using (Graphics g = Graphics.FromImage(_alphabuffer))
                {
                    IntPtr pDest = g.GetHdc();
                    IntPtr pScreen = gx.GetHdc();
                    // Copies the screen area under destRect into the back buffer first, so that
                    // transparent pixels of the image end up over the existing background.
                    DrawingAPI.BitBlt(pDest, 0, 0, _alphabuffer.Width, _alphabuffer.Height, pScreen, destRect.X, destRect.Y, DrawingAPI.SRCCOPY);


                    Rectangle targetRc = new Rectangle(0, 0, _alphabuffer.Width, _alphabuffer.Height);
                    _image.Draw(pDest, ref targetRc, ref r);

                    // Below full opacity, the composed buffer is blended back with a constant
                    // alpha; at 0xFF, a plain copy is enough.
                    if (_alpha < 0xFF)
                    {
                        BlendFunction Db;
                        Db.BlendOp = 0;
                        Db.BlendFlags = 0;
                        Db.SourceConstantAlpha = _alpha;
                        Db.AlphaFormat = 0;
                        DrawingAPI.AlphaBlend(pScreen, destRect.X, destRect.Y, destRect.Width, destRect.Height, pDest, 0, 0, _alphabuffer.Width, _alphabuffer.Height, Db);
                    }
                    else
                    {
                        DrawingAPI.BitBlt(pScreen, destRect.X, destRect.Y, destRect.Width, destRect.Height, pDest, 0, 0, DrawingAPI.SRCCOPY);
                    }
                    gx.ReleaseHdc(pScreen);
                    g.ReleaseHdc(pDest);
                }
            }
            else if (DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
            {
                // Decodes lazily on the first draw; if decoding leaves no buffer, the method
                // returns without drawing.
                if (!IsDecodedBuffer)
                {
                    this.Decode();
                }
                if (!IsDecodedBuffer)
                {
                    return;
                }
                IntPtr pDest = gx.GetHdc();
                try
                {
                    // Chooses the scaling native call only when destRect differs from the image
                    // size; for example, a 64x64 image drawn into a 32x32 rect is scaled.
                    if (destRect.Width != this.Size.Width || destRect.Height != this.Size.Height)
                    {
                        if (DecoderType == Decoder.LibPNG)
                        {
                            DrawImage(pDest, destRect.X, destRect.Y, destRect.Width, destRect.Height, m_DecodedDataBuffer.ByteArray, this.Size.Width, this.Size.Height, m_DecodedStride, m_ImageChannels);
                        }
                        else if(DecoderType == Decoder.WIC)
                        {
                            DrawImageWic(pDest, destRect.X, destRect.Y, destRect.Width, destRect.Height, m_DecodedDataBuffer.ByteArray, this.Size.Width, this.Size.Height, m_DecodedStride, m_ImageChannels);
                        }
                    }
                    else
                    {
                        if (DecoderType == Decoder.LibPNG)
                        {
                            DrawImageUnscaled(pDest, destRect.X, destRect.Y, m_DecodedDataBuffer.ByteArray, this.Size.Width, this.Size.Height, m_DecodedStride, m_ImageChannels);
                        }
                        else if(DecoderType == Decoder.WIC)
                        {
                            DrawImageUnscaledWic(pDest, destRect.X, destRect.Y, m_DecodedDataBuffer.ByteArray, this.Size.Width, this.Size.Height, m_DecodedStride, m_ImageChannels);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Native failures are wrapped, and the finally block still releases the HDC.
                    throw new Exception("Can't draw PNG image.", exception);
                }
                finally
                {
                    gx.ReleaseHdc(pDest);
                }
            }
        }

        /// <summary>
        /// Decodes m_EncodedDataBuffer into a freshly allocated m_DecodedDataBuffer, replacing any
        /// earlier one. It throws on failure and leaves no decoded buffer.
        /// </summary>
        private void Decode()
        {
            if (m_EncodedDataBuffer == null)
                return;
            if (m_DecodedDataBuffer != null)
            {
                m_DecodedDataBuffer.Dispose();
                m_DecodedDataBuffer = null;
            }

            int result = -1;
            uint decodedStride = 0;

            if (DecoderType == Decoder.LibPNG)
            {
                uint width, height, imgChannels;
                int getInfoResult = GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out width, out height, out imgChannels);

                if (getInfoResult == 0)
                {
                    // Sizes the buffer from the header as width × height × channels; for example,
                    // 100 × 100 × 4 gives 40,000 bytes.
                    int allocBufferSize = (int)(width * height * imgChannels);
                    int stride = (int)(width * imgChannels);
                    m_DecodedDataBuffer = new UnmanagedByteArray(allocBufferSize);
                    result = DecodeImage(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, m_DecodedDataBuffer.ByteArray,
                        out width, out height, out decodedStride, out imgChannels);
                    if (result == 0)
                    {
                        m_DecodedStride = stride;
                    }
                }
                if (getInfoResult != 0 || result != 0)
                {
                    if (m_DecodedDataBuffer != null)
                    {
                        m_DecodedDataBuffer.Dispose();
                        m_DecodedDataBuffer = null;
                    }
                    throw new Exception(string.Format("Can't decode PNG image by PNGNative.dll. Error code returned from DecodeImage function: {0}.", (getInfoResult != 0) ? getInfoResult : result));
                }

                // The stride kept is the one reported by DecodeImage.
                m_DecodedStride = (int)decodedStride;
                m_ImageChannels = (int)imgChannels;
            }
            else if(DecoderType == Decoder.WIC)
            {
                // Reading Size here also sets m_ImageChannels, which the next allocation uses.
                Size imageSize = Size;
                m_DecodedDataBuffer = new UnmanagedByteArray(imageSize.Width * imageSize.Height * m_ImageChannels);
                
                m_DecodedStride = imageSize.Width * m_ImageChannels;

                if (!WIC.DecodeImage(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, m_DecodedDataBuffer.ByteArray, m_DecodedDataBuffer.Length))
                {
                    m_DecodedDataBuffer.Dispose();
                    m_DecodedDataBuffer = null;
                    throw new Exception("Can't decode PNG image by WIC.");
                }
            }
        }

        private bool IsEncodedBuffer { get { return m_EncodedDataBuffer != null; } }
        private bool IsDecodedBuffer { get { return m_DecodedDataBuffer != null; } }
    }
}
