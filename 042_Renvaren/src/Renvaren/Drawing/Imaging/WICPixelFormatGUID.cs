/*
 * Holds pixel-format identifiers as static readonly Guid fields, each parsed from its string once
 * when the class is first used and then shared by every caller in the assembly.
 */
using System;

namespace Renvaren.Drawing.Imaging
{
	internal class WICPixelFormatGUID
	{
		/// <summary>
		/// The constructor sets no state, since every member is static and can be read without an
		/// instance.
		/// </summary>
		public WICPixelFormatGUID()
		{ }

		/// <summary>
		/// These are readonly fields rather than const because C# does not allow a Guid as a
		/// compile-time constant.
		/// </summary>
		public static readonly Guid WICPixelFormat32bppBGR = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc90e");

		public static readonly Guid WICPixelFormat1bppIndexed = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc901");
		public static readonly Guid WICPixelFormat2bppIndexed = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc902");
		public static readonly Guid WICPixelFormat4bppIndexed = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc903");
		public static readonly Guid WICPixelFormat8bppIndexed = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc904");

		public static readonly Guid WICPixelFormat16bppBGRA5551 = new Guid("05ec7c2b-f1e6-4961-ad46-e1cc810a87d2");
		public static readonly Guid WICPixelFormat32bppBGRA = new Guid("6fddc324-4e03-4bfe-b185-3d77768dc90f");
		public static readonly Guid WICPixelFormat32bppRGBA = new Guid("f5c7ad2d-6a8d-43dd-a7a8-a29935261ae9");
	}
}
