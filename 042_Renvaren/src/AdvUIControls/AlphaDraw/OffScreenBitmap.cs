namespace AdvUIControls.AlphaDraw
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    /// <summary>
    /// Off-Screen Bitmap Class
    /// （画面外キャッシュ用ビットマップクラス）
    /// </summary>
	internal sealed class OffScreenBitmap : IDisposable
	{
        /// <summary>
        /// Disposed Flag
        /// （リソース解放確認用フラグ）
        /// </summary>
        bool m_bDisposed;

        /// <summary>
        /// .Net Object(Bitmap)
        /// （.Net用Bitmapオブジェクト）
        /// </summary>
		Bitmap m_image;

        /// <summary>
        /// BitmapData Object(used with Bitmap)
        /// （BitmapDataオブジェクト）
        /// </summary>
        BitmapData m_bitmapData;

        /// <summary>
        /// Construction From Rectangle
        /// （コンストラクタ（Rectangleから））
        /// </summary>
        /// <param name="rect">
        /// [in] Rectangle object
        /// （Rectangleオブジェクト）
        /// </param>
		public OffScreenBitmap(Rectangle rect) : this(rect.Width, rect.Height)
		{
		}

        Size m_size = Size.Empty;

        /// <summary>
        /// Construction From Width and Height
        /// （コンストラクタ（幅と高さから））
        /// </summary>
        /// <param name="width">
        /// [in] Width of Bitmap
        /// （ビットマップの横幅）
        /// </param>
        /// <param name="height">
        /// [in] Height of Bitmap
        /// （ビットマップの高さ）
        /// </param>
        OffScreenBitmap(int width, int height)
		{
            m_bDisposed = false;

			// If the default 32bpp ARGB buffer cannot be allocated, the constructor retries at
			// 16bpp RGB565, which halves the memory. For example, 240x320 needs 307,200 bytes at
			// 32bpp but 153,600 bytes at 16bpp.
			try
			{
                m_image = new Bitmap(width, height);
			}
			catch (OutOfMemoryException)
			{
                m_image = new Bitmap(
                    width, height, PixelFormat.Format16bppRgb565);
			}
		}

		/// <summary>
		/// Destructor
        /// （デストラクタ）
		/// </summary>
        ~OffScreenBitmap()
        {
            Dispose(false);
        }

        /// <summary>
        /// Release Resource
        /// （リソース解放）
        /// </summary>
        #region IDisposable メンバ
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed objects are released only when called from Dispose, because from the finalizer
        /// they may already be finalized. The flag makes repeated calls do nothing.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (m_bDisposed == false)
            {
                if ((disposing == true) && (m_image != null))
                {
                    // Locked bits must be unlocked before the image is disposed.
                    if (m_bitmapData != null)
                    {
                        m_image.UnlockBits(m_bitmapData);
                    }
                    m_image.Dispose();
                }
                m_bDisposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Disposed Flag
        /// （リソース解放確認用フラグ）
        /// </summary>
        /// <returns>
        /// Whether Resource was released or not
        /// （解放されていればtrue、そうでなければfalse）
        /// </returns>
        public bool IsDisposed
        {
            get
            {
                return (m_bDisposed);
            }
        }

        /// <summary>
        /// Get HBitmap
        /// （Bitmapハンドル取得）
        /// </summary>
        /// <remarks>
        /// m_imageがNULLの場合は必ずIntPtr.Zeroを返す。
        /// </remarks>
        public IntPtr HBitmap
        {
            get
            {
                // Bitmap.GetHbitmap creates a new GDI bitmap on every read, and the caller owns
                // each handle it returns.
                return (m_image == null) ? IntPtr.Zero : m_image.GetHbitmap();
            }
        }

        /// <summary>
        /// Get Raw Object
        /// （生オブジェクト取得）
        /// </summary>
        public Bitmap Image
        {
            get
            {
                return (m_image);
            }
        }

        /// <summary>
        /// Get Width
        /// （幅取得）
        /// </summary>
        public int Width
        {
            get
            {
                return (m_image == null) ? m_size.Width : m_image.Width;
            }
        }

        /// <summary>
        /// Get Height
        /// （高さ取得）
        /// </summary>
        public int Height
        {
            get
            {
                return (m_image == null) ? m_size.Height : m_image.Height;
            }
        }

        /// <summary>
        /// Length of one scan-line
        /// （走査線の長さ）
        /// </summary>
        public int Stride
        {
            get
            {
                // Stride is 0 whenever the bits are not locked.
                return (m_bitmapData == null) ? 0 : m_bitmapData.Stride;
            }
        }

        /// <summary>
        /// Get Bit-Array
        /// （ビット列取得）
        /// </summary>
        public IntPtr Scan0 { get { return m_bitmapData.Scan0; }}

        /// <summary>
        /// Start Bit-Access
        /// （ビット操作開始）
        /// </summary>
        public void Lock()
        {
            if (m_image != null)
            {
            // Locks the whole image as 16bpp RGB565 for reading and writing, so Stride and Scan0
            // describe that layout, two bytes per pixel. Scan0 may be read only between Lock and
            // Unlock.
            m_bitmapData = m_image.LockBits(
                new Rectangle(0, 0, m_image.Width, m_image.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb565);
            }
        }

        /// <summary>
        /// End Bit-Access
        /// （ビット操作終了）
        /// </summary>
        public void Unlock()
        {
            if ((m_image != null) && (m_bitmapData != null))
            {
                m_image.UnlockBits(m_bitmapData);
            }
            // This is cleared even when there is no image, so Stride returns 0 and Dispose does
            // not unlock a second time.
            m_bitmapData = null;
        }
    }
}
