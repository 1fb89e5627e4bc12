/*
 * Extension contract: owning IPlugin, content string, extension point name and own name.
 */
namespace ManagedFramework.Plugin
{
	public interface IExtension
	{
		IPlugin Plugin { get; }
		string Content { get; }
		string ExtensionPointName { get; }
		string Name { get; }
	}
}
