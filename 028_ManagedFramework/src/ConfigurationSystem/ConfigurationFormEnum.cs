namespace ManagedFramework.ConfigurationSystem
{
	/// <summary>
	/// The page ConfigurationFormNew opens on (its tab index): NORMAL the I/O page, PRINTER the
	/// printers page.
	/// </summary>
	public enum ConfigurationFormEnum
	{
		NORMAL,
		PRINTER
	}
}
