/*
 * Wraps one encoded image (PNG, per the error texts) and draws it onto a Graphics with an optional
 * constant opacity. The static constructor picks one decoder for the whole process. With the
 * Imaging API, the factories hand the bytes to a COM image. That image draws itself into a scratch
 * bitmap, which is then blended or copied to the target. With WIC or LibPNG, the factories keep
 * the raw bytes in an unmanaged buffer, and the first Draw decodes them into a pixel buffer that
 * PNGNative.dll routines paint. Dispose frees the scratch bitmap and both unmanaged buffers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms.Design;
using Log;
using System.Drawing.Imaging;

namespace AdvUIControls.AlphaDraw
{
	public class AlphaImage : IDisposable
	{
		// Types
		public enum Decoder
		{
			/// <summary>
			/// None means no decoder was found, and the factory methods then throw on any data they
			/// are given.
			/// </summary>
			None = 0,
			ImagingApi = 1,
			WIC = 2,
			LibPNG = 3
		}

		// Statics
		private static readonly IImagingFactory pFactory = CreateFactory();
		/// <summary>
		/// Set only by the static constructor and never changed afterwards, so every instance uses
		/// the same decoder path.
		/// </summary>
		private static Decoder _DecoderType = Decoder.None;

		// Fields
		private IImage _image;
		/// <summary>
		/// Scratch bitmap for the Imaging API path, kept between Draw calls and recreated only when
		/// the destination size changes.
		/// </summary>
		private Bitmap _alphabuffer;
		/// <summary>
		/// Raw encoded bytes for the WIC and LibPNG paths; it stays null for Imaging API instances.
		/// </summary>
		private UnmanagedByteArray m_EncodedDataBuffer;
		/// <summary>
		/// Pixels produced by Decode; it is null until the first draw and again after a failed
		/// decode.
		/// </summary>
		private UnmanagedByteArray m_DecodedDataBuffer;
		private int m_DecodedStride;
		/// <summary>
		/// Bytes per pixel; on the WIC path the Size getter writes it as a side effect.
		/// </summary>
		private int m_ImageChannels;
		/// <summary>
		/// Only the Imaging API branch of Draw reads this value; 255 gives an opaque copy.
		/// </summary>
		private byte _alpha = 255;

		/// <summary>
		/// Decoders are tried in a fixed order: Imaging API, then WIC, then LibPNG. If none is
		/// available, the type stays None.
		/// </summary>
		static AlphaImage()
		{
			if (pFactory != null)
			{
				_DecoderType = Decoder.ImagingApi;
			}
			else if (WIC.WICTools.GetImagingFactory() != null)
			{
				_DecoderType = Decoder.WIC;
			}
			else if (IsPngNativeDllPresent)
			{
				_DecoderType = Decoder.LibPNG;
			}
		}

		// Properties
		private static bool IsPngNativeDllPresent
		{
			get
			{
				// All three native libraries must sit in the runtime folder; if any one is
				// missing, LibPNG is ruled out.
				return File.Exists(Platform.GetRuntimePathForFile("PNGNative.dll"))
					&& File.Exists(Platform.GetRuntimePathForFile("lpngce.dll"))
					&& File.Exists(Platform.GetRuntimePathForFile("zlibce.dll"));
			}
		}
		public static Decoder DecoderType { get { return _DecoderType; } }
		public Size Size
		{
			get
			{
				// Nothing is cached, so each read asks a decoder again. Imaging API asks the COM
				// image, LibPNG parses the encoded bytes in PNGNative.dll, and WIC parses them
				// too.
				if (DecoderType == Decoder.ImagingApi && _image != null)
				{
					if (_image == null) return new Size();
					ImageInfo ii;
					Marshal.ThrowExceptionForHR((int)_image.GetImageInfo(out ii));
					return new Size((int)ii.Width, (int)ii.Height);
				}
				else if (m_EncodedDataBuffer == null)
				{
					throw new Exception("Can't retrieve image size.");
				}
				else if (DecoderType == Decoder.LibPNG)
				{
					uint imgWidth, imgHeight, imgChannelsNo;
					// A nonzero result is an error code and is copied into the exception text.
					int result = GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out imgWidth, out imgHeight, out imgChannelsNo);
					if (result != 0) throw new Exception("Can't retrieve image info from the encoded image data buffer by PNGNative.dll. Error code from function GetImageInfo: " + result.ToString());
					return new Size((int)imgWidth, (int)imgHeight);
				}
				else if (DecoderType == Decoder.WIC)
				{
					Size sz;
					// Besides the size, this call fills m_ImageChannels, which Decode relies on
					// when it sizes the WIC pixel buffer.
					if(!WIC.GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out this.m_ImageChannels, out sz))
					{
						throw new Exception("Can't retrieve image info from the encoded image data buffer by WIC.");
					}
					return sz;
				}

				return Size.Empty; // Impossible way.
			}
		}
		public byte Alpha
		{
			get { return _alpha; }
			set { _alpha = value; }
		}

		// Factory methods
		public static AlphaImage CreateImageFromFile(string imageFileName)
		{
			// The whole file is read into a MemoryStream so it can go through the same stream path
			// as resources.
			if (DecoderType == Decoder.ImagingApi)
			{
				using(MemoryStream ms = new MemoryStream())
				using(FileStream fs = new FileStream(imageFileName, FileMode.Open, FileAccess.Read))
				{
					byte[] bytes = new byte[fs.Length];
					fs.Read(bytes, 0, (int)fs.Length);
					ms.Write(bytes, 0, (int)fs.Length);

					return CreateImageFromStream(ms);
				}
			}
			// These decoders keep the still-encoded file bytes; decoding waits until the first
			// Draw.
			if (DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
			{
				AlphaImage ai = new AlphaImage();
				if (!ai.LoadFromFileToUnmanagedByteArray(imageFileName)) throw new Exception("Can't load data to memory from file.");
				return ai;
			}

			throw new Exception("No decoder capable of PNG decoding was detected. Please check whether appropriate PNGNative.dll, libpngce.dll, zlibce.dll was copied to device.");
		}
		/// <summary>
		/// Load whole data from file to memory (allocated as unmanaged byte array)
		/// </summary>
		/// <param name="filePath">Path to file.</param>
		/// <returns>True, if loading done successfully.</returns>
		private unsafe bool LoadFromFileToUnmanagedByteArray(string filePath)
		{
			if (!File.Exists(filePath)) return false;
			FileInfo fi = new FileInfo(filePath);
			if (fi.Length > int.MaxValue) return false; // wouldn't fit
			m_EncodedDataBuffer = new UnmanagedByteArray((int)fi.Length);
			// generic read, no sharing, open existing
			IntPtr hFile = Platform.CreateFile(filePath, 0x80000000u, 0u, 0u, 3u, 0u, 0);
			if (hFile == IntPtr.Zero) return false;
			int bytesRead;
			bool result = Platform.ReadFile(hFile, m_EncodedDataBuffer.ByteArray.ToPointer(), m_EncodedDataBuffer.Length, &bytesRead, 0);
			Platform.CloseHandle(hFile);
			return result;
		}
		public static AlphaImage CreateImageFromResource(string imageResourceName)
		{
			// The resource stream is copied to a MemoryStream (the Compact Framework hands one out,
			// desktop runtimes an UnmanagedMemoryStream) so GetBuffer can be used; a missing
			// resource gives null, and the result is then null.
			Stream resource = Assembly.GetCallingAssembly().GetManifestResourceStream(imageResourceName);
			MemoryStream copy = resource as MemoryStream ?? (resource == null ? null : new MemoryStream());
			if (resource != null && copy != resource) { resource.CopyTo(copy); copy.Position = 0; }
			using (MemoryStream ms = copy)
			{
				return CreateImageFromStream(ms);
			}
		}
		private static AlphaImage CreateImageFromStream(MemoryStream stream)
		{
			if (stream == null) return null;
			AlphaImage ai = new AlphaImage();
			if (DecoderType == Decoder.ImagingApi)
			{
				byte[] bytes = stream.GetBuffer();
				uint byteLength = (uint)stream.Length;
				// The managed bytes are copied into a global memory block. The GlobalFree disposal
				// flag leaves freeing that block to the Imaging API, so it is not freed here.
				IntPtr unmanagedBytes = Marshal.AllocHGlobal((int)byteLength);
				Marshal.Copy(bytes, 0, unmanagedBytes, (int)byteLength);
				pFactory.CreateImageFromBuffer(
					unmanagedBytes,
					byteLength,
					BufferDisposalFlag.BufferDisposalFlagGlobalFree,
					out ai._image);
			}
			else if (DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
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
			// Null or empty input returns null instead of throwing, even when no decoder exists.
			if (buffer == null || buffer.Length <= 0) return null;
			AlphaImage ai = new AlphaImage();
			if (DecoderType == Decoder.ImagingApi)
			{
				uint byteLength = (uint)buffer.Length;
				IntPtr unmanagedBytes = Marshal.AllocHGlobal((int)byteLength);
				Marshal.Copy(buffer, 0, unmanagedBytes, (int)byteLength);
				pFactory.CreateImageFromBuffer(
					unmanagedBytes,
					byteLength,
					BufferDisposalFlag.BufferDisposalFlagGlobalFree,
					out ai._image);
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

		// IDisposable members
		public void Dispose()
		{
			// Each buffer is null-checked and then set to null, so a second Dispose call does
			// nothing more.
			if (_alphabuffer != null)
			{
				_alphabuffer.Dispose();
				_alphabuffer = null;
			}

			if (this.m_EncodedDataBuffer != null)
			{
				this.m_EncodedDataBuffer.Dispose();
				this.m_EncodedDataBuffer = null;
			}

			if (m_DecodedDataBuffer != null)
			{
				m_DecodedDataBuffer.Dispose();
				m_DecodedDataBuffer = null;
			}

			_image = null;
		}

		// Image methods
		public void Draw(Graphics gx, Rectangle destRect)
		{
			// The source rectangle covers the whole image, from (0,0) to its full size.
			Size imageSize = Size;
			this.Draw(gx, destRect, new Rectangle(0, 0, imageSize.Width, imageSize.Height));
		}

		public void Draw(Graphics gx, Rectangle destRect, Rectangle sourRect)
		{
			// Nothing is drawn outside Windows CE.
			if (Environment.OSVersion.Platform != PlatformID.WinCE) return;
			if (DecoderType == Decoder.ImagingApi)
			{
				ImageInfo ii;
				Marshal.ThrowExceptionForHR((int)_image.GetImageInfo(out ii));

				// The source rectangle is scaled from pixels using gx.DpiX. For example, X = 48 at
				// 96 DPI gives 48 / 96 * 2540 = 1270. The third and fourth values add the offset
				// to the extent, so they hold the right and bottom edges rather than a width and
				// height.
				Rectangle readRect = new Rectangle(
					(int)(sourRect.X / gx.DpiX * 2540),
					(int)(sourRect.Y / gx.DpiX * 2540),
					((int)(sourRect.Width / gx.DpiX * 2540)) + ((int)(sourRect.X / gx.DpiX * 2540)),
					((int)(sourRect.Height / gx.DpiX * 2540)) + ((int)(sourRect.Y / gx.DpiX * 2540))
				);

				// Scale image
				if (_alphabuffer == null || _alphabuffer.Width != destRect.Width || _alphabuffer.Height != destRect.Height)
				{
					_alphabuffer = new Bitmap(destRect.Width, destRect.Height, PixelFormat.Format32bppRgb);
				}

				using (Graphics tmp = Graphics.FromImage(_alphabuffer))
				{
					IntPtr tmpHdc = tmp.GetHdc();
					IntPtr hdc = gx.GetHdc();

					// Copy background of destination to buffer
					DrawingAPI.BitBlt(tmpHdc, 0, 0, _alphabuffer.Width, _alphabuffer.Height, hdc, destRect.X, destRect.Y, DrawingAPI.SRCCOPY);

					// The image is drawn over the copied background, so its transparent pixels
					// keep what was already at the destination.
					Rectangle DestinationRect = new Rectangle(0, 0, _alphabuffer.Width, _alphabuffer.Height);

					try
					{
						_image.Draw(tmpHdc, ref DestinationRect, ref readRect);
					}
					catch (Exception ex)
					{
						// A failed image draw is only logged, so the buffer, which then holds just
						// the background, is still written back.
						LogFile.StoreError(ex);
					}

					// Below 255 the buffer is blended with constant alpha. For example, 128 mixes
					// buffer and destination about half and half. At 255 a plain copy is used.
					if (_alpha < 255)
					{
						// Alpha blenda buffer to destination
						BlendFunction blendFunction = new BlendFunction();
						blendFunction.BlendOp = 0;
						blendFunction.BlendFlags = 0;
						blendFunction.SourceConstantAlpha = _alpha;
						blendFunction.AlphaFormat = 0;
						DrawingAPI.AlphaBlend(hdc, destRect.X, destRect.Y, destRect.Width, destRect.Height, tmpHdc, 0, 0, _alphabuffer.Width, _alphabuffer.Height, blendFunction);
					}
					else
					{
						// Copy buffer to destination
						DrawingAPI.BitBlt(hdc, destRect.X, destRect.Y, destRect.Width, destRect.Height, tmpHdc, 0, 0, DrawingAPI.SRCCOPY);
					}

					gx.ReleaseHdc(hdc);
					tmp.ReleaseHdc(tmpHdc);
				}
			}
			else if (DecoderType == Decoder.LibPNG || DecoderType == Decoder.WIC)
			{
				// Decoding happens once, and the pixel buffer is reused by later draws until
				// Dispose.
				if (!IsDecodedBuffer)
				{
					Decode();
				}

				// Decode leaves no buffer when there are no encoded bytes, and nothing is drawn
				// then.
				if (!IsDecodedBuffer) return;

				IntPtr hdc = gx.GetHdc();

				try
				{
					
					// A destination size that differs from the image size takes the scaling native
					// routine, and an equal size takes the unscaled one. Each Size read here
					// queries the decoder again.
					if (destRect.Width != Size.Width || destRect.Height != Size.Height)
					{
						if (DecoderType == Decoder.LibPNG)
						{
							DrawImage(hdc, destRect.X, destRect.Y, destRect.Width, destRect.Height, m_DecodedDataBuffer.ByteArray, Size.Width, Size.Height, this.m_DecodedStride, this.m_ImageChannels);
						}
						else if (DecoderType == Decoder.WIC)
						{
							DrawImageWic(hdc, destRect.X, destRect.Y, destRect.Width, destRect.Height, m_DecodedDataBuffer.ByteArray, Size.Width, Size.Height, this.m_DecodedStride, this.m_ImageChannels);
						}
					}
					else
					{
						if (DecoderType == Decoder.LibPNG)
						{
							DrawImageUnscaled(hdc, destRect.X, destRect.Y, m_DecodedDataBuffer.ByteArray, Size.Width, Size.Height, this.m_DecodedStride, this.m_ImageChannels);
						}
						else if (DecoderType == Decoder.WIC)
						{
							DrawImageUnscaledWic(hdc, destRect.X, destRect.Y, m_DecodedDataBuffer.ByteArray, Size.Width, Size.Height, this.m_DecodedStride, this.m_ImageChannels);
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure is wrapped, and the finally block still releases the HDC.
					throw new Exception("Can't draw PNG image.", ex);
				}
				finally
				{
					gx.ReleaseHdc(hdc);
				}
			}
		}
		
		// Interop methods
		[DllImport("PNGNative.dll", EntryPoint = "DecodeImage", SetLastError = true)]
		private static extern int DecodeImage(IntPtr ptrEncodedBuffer, int bufferLength, IntPtr ptrDecodedBuffer, out uint outWidth, out uint outHeight, out uint outStride, out uint outImgChannels);
		/// <summary>
		/// Callers treat 0 from GetImageInfo and DecodeImage as success; Draw does not read the
		/// results of the four draw routines.
		/// </summary>
		[DllImport("PNGNative.dll", EntryPoint = "DrawImage", SetLastError = true)]
		private static extern int DrawImage(IntPtr hdc, int destRectX, int destRectY, int destRectWidth, int destRectHeight, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);
		[DllImport("PNGNative.dll", EntryPoint = "DrawImageUnscaled", SetLastError = true)]
		private static extern int DrawImageUnscaled(IntPtr hdc, int destX, int destY, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);
		[DllImport("PNGNative.dll", EntryPoint = "DrawImageWic", SetLastError = true)]
		private static extern int DrawImageWic(IntPtr hdc, int destRectX, int destRectY, int destRectWidth, int destRectHeight, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);
		[DllImport("PNGNative.dll", EntryPoint = "DrawImageUnscaledWic", SetLastError = true)]
		private static extern int DrawImageUnscaledWic(IntPtr hdc, int destX, int destY, IntPtr decodedImageBuffer, int imageWidth, int imageHeight, int imageStride, int imageChannels);
		[DllImport("PNGNative.dll", EntryPoint = "GetImageInfo", SetLastError = true)]
		private static extern int GetImageInfo(IntPtr ptrEncodedBuffer, int bufferLength, out uint imageWidth, out uint imageHeight, out uint imageChannels);

		// Helper methods
		private static IImagingFactory CreateFactory()
		{
			// The Imaging API is a Windows CE component; elsewhere creating the COM class aborts Mono.
			if (Environment.OSVersion.Platform != PlatformID.WinCE)
				return null;
			// Any exception while creating the COM class yields null, and the static constructor
			// then moves on to WIC.
			try
			{
				IImagingFactory factory =
				  (IImagingFactory)Activator.CreateInstance(
					Type.GetTypeFromCLSID(new Guid("327ABDA8-072B-11D3-9D7B-0000F81EF32E"))
				  );
				return factory;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Any earlier pixel buffer is freed first. Without encoded bytes the method returns with
		/// nothing decoded, and Draw then skips drawing.
		/// </summary>
		private void Decode()
		{
			if (m_EncodedDataBuffer == null) return;
			if (m_DecodedDataBuffer != null)
			{
				m_DecodedDataBuffer.Dispose();
				m_DecodedDataBuffer = null;
			}

			int result = -1;
			uint stride = 0;
			if (DecoderType == Decoder.LibPNG)
			{
				uint imgWidth, imgHeight, imgChannelsNo;
				int retval = GetImageInfo(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, out imgWidth, out imgHeight, out imgChannelsNo);
				if (retval == 0)
				{
					// The pixel buffer is sized with no row padding. For example, a 100 x 50 image
					// with 4 channels needs 100 * 50 * 4 = 20000 bytes, or 400 bytes per row.
					int bytesNecessaryToDecodeImage = (int)(imgWidth*imgHeight*imgChannelsNo);
					int scanlineBytes = (int)(imgWidth*imgChannelsNo);

					m_DecodedDataBuffer = new UnmanagedByteArray(bytesNecessaryToDecodeImage);
					result = DecodeImage(m_EncodedDataBuffer.ByteArray, m_EncodedDataBuffer.Length, m_DecodedDataBuffer.ByteArray, out imgWidth, out imgHeight, out stride, out imgChannelsNo);

					if (result == 0)
					{
						m_DecodedStride = scanlineBytes; // In this concrete case, stride is equal to (m_DecodedImageSize.Width * 4)
					}
				}

				// On either failure the partial buffer is freed so IsDecodedBuffer stays false.
				// The reported code is GetImageInfo's if that call failed, otherwise
				// DecodeImage's.
				if (retval != 0 || result != 0)
				{
					if (m_DecodedDataBuffer != null)
					{
						m_DecodedDataBuffer.Dispose();
						m_DecodedDataBuffer = null;
					}
					throw new Exception(string.Format("Can't decode PNG image by PNGNative.dll. Error code returned from DecodeImage function: {0}.", (retval != 0) ? retval : result));
				}
				else
				{
					// The stride kept is the one DecodeImage reports.
					m_DecodedStride = (int)stride;
					this.m_ImageChannels = (int)imgChannelsNo;
				}
			}
			else if (DecoderType == Decoder.WIC)
			{
				// Reading Size sets m_ImageChannels, so it must come before the buffer length and
				// stride are computed from that field.
				Size size = this.Size;
				this.m_DecodedDataBuffer = new UnmanagedByteArray(size.Width * size.Height * this.m_ImageChannels);
				this.m_DecodedStride = size.Width * this.m_ImageChannels;

				bool success = WIC.DecodeImage(this.m_EncodedDataBuffer.ByteArray, this.m_EncodedDataBuffer.Length, this.m_DecodedDataBuffer.ByteArray, this.m_DecodedDataBuffer.Length);
				if(!success)
				{
					this.m_DecodedDataBuffer.Dispose();
					this.m_DecodedDataBuffer = null;
					throw new Exception("Can't decode PNG image by WIC.");
				}
			}
		}

		private bool IsEncodedBuffer { get { return m_EncodedDataBuffer != null; } }
		private bool IsDecodedBuffer { get { return m_DecodedDataBuffer != null; } }
	}
}
