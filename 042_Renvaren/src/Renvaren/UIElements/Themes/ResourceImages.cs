/*
 * Keeps a lazily created roller background that the theme owns and disposes, and loads theme
 * bitmaps by enum name.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Resources;

namespace Renvaren.UIElements.Themes
{
	/// <summary>
	/// Provides images used by the theme.
	/// </summary>
	public class ResourceImages : IDisposable
	{
		public ResourceImages()
		{
		}
		public virtual void Dispose()
		{
			if( m_rollerBkgnd != null ) { m_rollerBkgnd.Dispose(); m_rollerBkgnd = null; }
		}

		#region members
		private RollerBkgnd m_rollerBkgnd = null;
		#endregion

		#region
		internal RollerBkgnd GetRollerBkgnd( UIRollerStyle style )
		{
			// Only the first call's style is used; later calls return the cached instance whatever
			// style they pass.
			if( m_rollerBkgnd == null ) m_rollerBkgnd = new RollerBkgnd( 0, style );
			return m_rollerBkgnd;
		}
		#endregion

		#region private methods
		internal Bitmap LoadImage( ResourceImagesName name )
		{
			// The enum member name is prefixed with "Controls." to form the resource key.
			string resourceName = "Controls." + name.ToString();
			return Renvaren.UIElements.Resources.ElementImageManager.GetImage(resourceName);
		}
		#endregion
	}
}
