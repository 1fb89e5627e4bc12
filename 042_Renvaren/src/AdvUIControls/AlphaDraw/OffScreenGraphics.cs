namespace AdvUIControls.AlphaDraw
{
    using System;
	using System.Drawing;
	using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Off-Screen Graphics Class
    /// （画面外キャッシュ用グラフィックスクラス）
    /// </summary>
	internal sealed class OffScreenGraphics : IDisposable
	{
        #region Win32 API
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern bool DeleteDC(IntPtr hdc);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
		[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
		static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest,
			int nWidthDest, int nHeightDest,IntPtr hdcSrc, int nXOriginSrc,
			int nYOriginSrc, int nWidthSrc, int nHeightSrc, int dwRop);
        #endregion
        /// <summary>
        /// Raster operation that copies source pixels to the destination unchanged.
        /// </summary>
        const int SRCCOPY = 0x00CC0020;

        /// <summary>
        /// Disposed Event
        /// （リソース解放イベント）
        /// </summary>
        event EventHandler Disposed;

        /// <summary>
        /// Disposed Flag
        /// （リソース解放確認用フラグ）
        /// </summary>
        bool m_bDisposed;

        /// <summary>
        /// .Net Object(Graphics)
        /// （.Net用Graphicsオブジェクト）
        /// </summary>
        Graphics m_graphics;

        /// <summary>
        /// HWND's Context
        /// （ウィンドウハンドルに関連付けられたデバイスコンテキスト）
        /// </summary>
        IntPtr m_hDC;

        /// <summary>
        /// Previous Bitmap Object(used with Win32 CreateCompatibleDC)
        /// （直前のビットマップオブジェクト）
        /// </summary>
        IntPtr m_hOldObj;

        /// <summary>
        /// Construction From Context Handle
        /// （コンストラクタ（コンテクストハンドルから））
        /// </summary>
        /// <param name="hDC">
        /// [in] HWND's Context
        /// （ウィンドウハンドルに関連付けられたデバイスコンテキスト）
        /// </param>
        /// <param name="hOldObj">
        /// [in] Previous Bitmap Object(used with Win32 CreateCompatibleDC)
        /// （直前のビットマップオブジェクト）
        /// </param>
        OffScreenGraphics(IntPtr hDC, IntPtr hOldObj)
		{
			m_bDisposed = false;

			// This instance owns hDC. Dispose selects hOldObj back into it and deletes it.
			m_hDC = hDC;
			m_hOldObj = hOldObj;
            m_graphics = Graphics.FromHdc(hDC);
        }

        /// <summary>
        /// Construction From .Net Graphics
        /// （コンストラクタ（.Net用Graphicsオブジェクトから））
        /// </summary>
        /// <param name="gr">
        /// [in] .Net Graphics Object
        /// （.Net用Graphicsオブジェクト）
        /// </param>
        OffScreenGraphics(Graphics gr)
        {
            m_bDisposed = false;

            // Zero handles make Dispose skip the native cleanup, but the Graphics passed in is
            // still disposed with this object.
            m_hDC = IntPtr.Zero;
            m_hOldObj = IntPtr.Zero;
            m_graphics = gr;
        }

        /// <summary>
        /// Destructor
        /// （デストラクタ）
        /// </summary>
        ~OffScreenGraphics()
        {
            Dispose(false);
        }

        #region IDisposable メンバ
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            if (m_bDisposed == false)
            {
                // The managed Graphics is released only from Dispose, because the finalizer must
                // not touch other managed objects.
                if (disposing == true)
                {
                    if (m_graphics != null)
                    {
                        m_graphics.Dispose();
                    }
                    m_graphics = null;
                }

                // The native DC is released on both paths, including from the finalizer. The
                // previous object is selected back first, because GDI expects a DC's original
                // objects to be in place before it is deleted.
                if (m_hDC != IntPtr.Zero)
                {
                    SelectObject(m_hDC, m_hOldObj);
                    DeleteDC(m_hDC);
                }
                // The flag is set before Disposed is raised, so a handler that calls Dispose again
                // does nothing. When called from the finalizer, the event runs on the finalizer
                // thread.
                m_bDisposed = true;
                OnDisposed(EventArgs.Empty);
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
		/// Raise Disposed Event
        /// （Disposedイベント発行）
		/// </summary>
        void OnDisposed(EventArgs e)
        {
            if (Disposed != null)
            {
                Disposed(this, e);
            }
        }

        /// <summary>
        /// Construction From Off-Screen Bitmap Object
		/// （静的コンストラクタ（オフスクリーン用ビットマップから））    
        /// </summary>
        /// <param name="image">
        /// [in] Off-Screen Bitmap Object
        /// </param>
		public static OffScreenGraphics FromVirtualImage(OffScreenBitmap image)
		{
            if (image == null)
            {
                throw new ArgumentNullException("FromVirtualImage");
            }

            // 指定されたサイズの仮想画面を作成
			if (image.Image != null)
			{
                // A managed image is drawn on through GDI+ directly, and the returned object owns
                // this Graphics.
                Graphics graphics = Graphics.FromImage(image.Image);
				return new OffScreenGraphics(graphics);
			}

            // 表示領域のDCを取得
            IntPtr screenDC = GetDC(IntPtr.Zero);
			// GetDC with a zero window returns the screen DC. If it fails, the failure is reported
			// as OutOfMemoryException.
			if (screenDC == IntPtr.Zero)
			{
				throw new OutOfMemoryException();
			}

            IntPtr hOldObj = IntPtr.Zero;
            IntPtr hDC = OffScreenGraphics.CreateImageDC(
                screenDC, image.HBitmap, out hOldObj);

            // The screen DC only serves as the template for the compatible memory DC, which stays
            // valid after the screen DC is released.
            ReleaseDC(IntPtr.Zero, screenDC);
			return new OffScreenGraphics(hDC, hOldObj);
		}

        /// <summary>
        /// Blit NonStretch from Off-Screen Bitmap Object
		/// （等倍転送（オフスクリーン用ビットマップから））
        /// </summary>
        /// <param name="gr">
        /// [out] Device Context to Blit
        /// </param>
        /// <param name="image">
        /// [in] Off-Screen Bitmap Object
        /// </param>
        /// <param name="x">
        /// [in] X-Position
        /// </param>
        /// <param name="y">
        /// [in] Y-Position
        /// </param>
        public static void DrawImage(Graphics gr, OffScreenBitmap image, int x, int y)
        {
            if (image == null)
            {
                throw new ArgumentNullException("DrawImage");
            }

            if (image.Image == null)
            {
                // GetHdc locks gr, so no GDI+ call may use it until ReleaseHdc. The finally block
                // always reaches ReleaseHdc, even if the native calls throw.
                IntPtr hDC = gr.GetHdc();
                try
                {
                    IntPtr hOldObj = IntPtr.Zero;
                    IntPtr hDestOld = OffScreenGraphics.CreateImageDC(
                        hDC, image.HBitmap, out hOldObj);
                    // Copies the whole image at 1:1 to (x, y), starting from the source origin.
                    OffScreenGraphics.BitBlt(hDC, x, y, image.Width, image.Height,
                        hDestOld, 0, 0, SRCCOPY);
                    // Restore
                    hOldObj = SelectObject(hDestOld, hOldObj);
                    // The original object is back in the memory DC at this point, so the DC can be
                    // deleted.
                    DeleteDC(hDestOld);
                }
                finally
                {
                    if (hDC != IntPtr.Zero)
                    {
                        gr.ReleaseHdc(hDC);
                    }
                }
            }
            else
            {
                gr.DrawImage(image.Image, x, y);
            }
        }

        /// <summary>
        /// Blit Stretch from Off-Screen Bitmap Object
		/// （改変転送（オフスクリーン用ビットマップから））
        /// </summary>
        /// <param name="gr">
        /// [out] Device COntext to Blit
        /// </param>
        /// <param name="image">
        /// [in] Off-Screen Bitmap Object
        /// </param>
        /// <param name="dstRect">
        /// [in] Destination Rectangle
        /// </param>
        /// <param name="srcRect">
        /// [in] Source Rectangle
        /// </param>
		public static void DrawImage(Graphics gr, OffScreenBitmap image,
			Rectangle dstRect, Rectangle srcRect)
		{
            if (image == null)
            {
                throw new ArgumentNullException("DrawImage");
            }

            if (image.Image == null)
			{
				// GetHdc locks gr until ReleaseHdc in the finally block, so no GDI+ drawing on gr
				// may happen in between.
				IntPtr hDC = gr.GetHdc();
				try
				{
                    IntPtr hOldObj = IntPtr.Zero;
                    IntPtr hSrcDC = OffScreenGraphics.CreateImageDC(
                        hDC, image.HBitmap, out hOldObj);
                    // StretchBlt scales srcRect to dstRect on each axis. For example, a 100x50
                    // source drawn into a 200x100 destination doubles both sizes.
                    OffScreenGraphics.StretchBlt(hDC, dstRect.X, dstRect.Y,
                        dstRect.Width, dstRect.Height, hSrcDC,
						srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, SRCCOPY);
                    // Restore
                    SelectObject(hSrcDC, hOldObj);
                    DeleteDC(hSrcDC);
				}
				finally
				{
					if (hDC != IntPtr.Zero)
					{
						gr.ReleaseHdc(hDC);
					}
				}
			}
			else
			{
                // GraphicsUnit.Pixel makes srcRect count in image pixels, as on the native path.
                gr.DrawImage(image.Image,
					dstRect, srcRect, GraphicsUnit.Pixel);
			}
        }

        /// <summary>
        /// Get Graphics Object for .Net
		/// （.Net用Graphicsオブジェクト取得）
        /// </summary>
		public Graphics Graphics
		{
			get
			{
                return (m_graphics);
			}
		}

        /// <summary>
        /// Create Device Context From HWND Context
		/// （デバイスコンテキスト生成（ウィンドウハンドルに関連付けられたデバイスコンテキストから））
        /// </summary>
        /// <param name="hDC">
        /// [in] HWND's Context
        /// （ウィンドウハンドルに関連付けられたデバイスコンテキスト）
        /// </param>
        /// <param name="hBitmap">
        /// [in] Bitmap Object
        /// (used with Win32 CreateCompatibleDC)
        /// （ビットマップオブジェクト）
        /// </param>
        /// <param name="hOldObj">
        /// [out] Previous Bitmap Object
        /// (used with Win32 CreateCompatibleDC)
        /// （直前のビットマップオブジェクト）
        /// </param>
		static IntPtr CreateImageDC(IntPtr hDC, IntPtr hBitmap, out IntPtr hOldObj)
		{
			// The caller owns the returned DC and must select hOldObj back and then call DeleteDC.
			// If creation fails, nothing is selected and OutOfMemoryException is thrown.
			IntPtr hImgDC = CreateCompatibleDC(hDC);	// create off screen dc
			if (hImgDC == IntPtr.Zero)
			{
				throw new OutOfMemoryException();
			}

            // 生成したビットマップを選択
				hOldObj = SelectObject(hImgDC, hBitmap);
			return (hImgDC);
		}
	}
}
