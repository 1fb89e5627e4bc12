using System;
using System.Runtime.InteropServices;
using System.Drawing;

#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw
#else
namespace AdvUIControls.AlphaDraw
#endif
{
    /// <summary>
    /// Contains surface attributes for a bitmap image.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct BitmapData
    {
        /// <summary>
        /// Specifies the pixel width of the image. If this is a thumbnail image, this is the thumbnail width.
        /// </summary>
        public UInt32 Width;
        /// <summary>
        /// Specifies the pixel height of the image. If this is a thumbnail image, this is the thumbnail height.
        /// </summary>
        public UInt32 Height;
        /// <summary>
        /// Specifies the stride width (in bytes) of the image.
        /// </summary>
        public Int32 Stride;
        /// <summary>
        /// Specifies the format of the pixel data.
        /// </summary>
        public PixelFormatID PixelFormat;
        /// <summary>
        /// A union either of type VOID* that represents the starting address of the pixel buffer, or of type BYTE* that is used for pixel arithmetic.
        /// </summary>
        public IntPtr Scan0;
        /// <summary>
        /// Reserved.
        /// </summary>
        public IntPtr Reserved;

        /// <summary>
        /// The fields are marshalled sequentially to native imaging code, so their order and sizes
        /// must stay as declared.
        /// </summary>
        public BitmapData(UInt32 width, UInt32 height, Int32 stride, PixelFormatID pixelFormat, IntPtr scan0)
        {
            this.Width = width;
            this.Height = height;
            this.Stride = stride;
            this.PixelFormat = pixelFormat;
            this.Scan0 = scan0;
            // A struct constructor must assign every field, so Reserved is set to zero rather than
            // left out.
            this.Reserved = IntPtr.Zero;
        }
    }

    /// <summary>
    /// The RECT structure defines a rectangle by the coordinates of its upper-left and lower-right corners.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RECT
    {
        /// <summary>
        /// Specifies the x-coordinate of the upper-left corner of the rectangle.
        /// </summary>
        public Int32 left;

        /// <summary>
        /// Specifies the y-coordinate of the upper-left corner of the rectangle.
        /// </summary>
        public Int32 top;

        /// <summary>
        /// Specifies the x-coordinate of the lower-right corner of the rectangle.
        /// </summary>
        public Int32 right;

        /// <summary>
        /// Specifies the y-coordinate of the lower-right corner of the rectangle.
        /// </summary>
        public Int32 bottom;

        /// <summary>
        /// Creates a new instance of the RECT structure.
        /// </summary>
        /// <param name="l">Specifies the x-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="t">Specifies the y-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="r">Specifies the x-coordinate of the lower-right corner of the rectangle.</param>
        /// <param name="b">Specifies the y-coordinate of the lower-right corner of the rectangle.</param>
        public RECT(Int32 l, Int32 t, Int32 r, Int32 b)
        {
            // The values are copied as given, with no check that right is at least left or bottom
            // at least top.
            this.left = l;
            this.top = t;
            this.right = r;
            this.bottom = b;
        }

        /// <summary>
        /// Creates a new instance of the RECT structure.
        /// </summary>
        /// <param name="r">A rectangle</param>
        public RECT(Rectangle r)
        {
            // Converts from width/height form to edge form. For example, X 10 and Width 30 give
            // left 10 and right 40. Right and Bottom come from Rectangle, which places them one
            // past the last pixel.
            this.left = r.X;
            this.top = r.Y;
            this.right = r.Right;
            this.bottom = r.Bottom;
        }
    }
}
