/*
 * General exception categories whose implicit runs are pinned at 7, 18, 36, 39 and 75, leaving 6
 * and 10 to 17 unused.
 */
namespace ManagedFramework
{
	public enum ExceptionCategory
	{
		Generic,
		PluginTester,
		PluginLoader,
		ExtensionPointLoader,
		ExtensionLoader,
		ExtensionTester,

		AppCommandExecution = 7,
		AppEventRegister,
		AppEventUnRegister,
		Reflection = 18,
		EventRegister,
		EventUnRegister,
		EventSignal,
		
		SystemData,
		EventNotification,

		PrinterParse,
		Command,
		FileUtility,
		RetrieveResource,
		XmlParser,
		CommandProcess,

		LocalIpAddressNotFound,
		Configuration,
		VersionManager,
		ExtensionCreation,
		PluginEnd,

		PluginCreation,

		/// <summary>
		/// Explicit 36 equals the running value, since PluginCreation is 35; a member added above
		/// would make two names share 36 without a compiler error.
		/// </summary>
		UMFManagement = 36,
		MFStart,
		MFPluginStart,

		EXEManagement = 39,

		XmlReader,
		GetNodeList,

		MakePrint = 75
	}
}
