/*
 * Exception for the configuration system. Each constructor passes the application name from
 * EnvironmentInfo as the resource folder, a fixed area index of 2 and the category as an int to
 * the matching Base constructor, and pluginId becomes the prefix of IndexError.
 */
using ManagedFramework.Except;
using ManagedFramework.Sys;

namespace ManagedFramework.ConfigurationSystem
{
	class MFException : Base
	{
		protected override string pluginId
		{
			get { return "MF.ConfigurationSystem"; }
		}

		public MFException(ExceptionCategory categoria, string msgBase)
			: base(Path.EnvironmentInfo.Instance.ApplicationName, 2, (int)categoria, msgBase)
		{
		}
		
		public MFException(ExceptionCategory categoria, int detailIndex)
			: base(Path.EnvironmentInfo.Instance.ApplicationName, 2, (int)categoria, detailIndex)
		{
		}
		
		public MFException(ExceptionCategory categoria, int detailIndex, string detailMessage)
			: base(Path.EnvironmentInfo.Instance.ApplicationName, 2, (int)categoria, detailIndex, detailMessage)
		{
		}
		
		public MFException(ExceptionCategory categoria, ExceptionDetail detail, string detailMessage)
			: this(categoria, (int)detail, detailMessage)
		{
		}
		
		public MFException(ExceptionCategory categoria, string msgBase, int detailIndex, string detailMessage)
			: base(Path.EnvironmentInfo.Instance.ApplicationName, 2, (int)categoria, msgBase, detailIndex, detailMessage)
		{
		}
	}
}
