using System;

namespace Renvaren.Controls.Design
{
	/// <summary>
	/// An attribute to expose the Images property of the internal ImageListProxy to form designer.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Class, Inherited = false)]
	public class ImageListProxyAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageListProxyAttribute"/> class.
		/// </summary>
		public ImageListProxyAttribute()
			: base()
		{
		}
	}
}
