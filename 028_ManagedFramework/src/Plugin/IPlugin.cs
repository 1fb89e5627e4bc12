/*
 * Plugin contract: loaded Assembly, folder and DLL file name, descriptive strings, an int
 * Priority, an IPluginProcessor, IExtensionPoint lookup by index or key, and Clear.
 */
using System.Reflection;

namespace ManagedFramework.Plugin
{
	public interface IPlugin
	{
		Assembly Assembly { get; }
		IPluginProcessor Processor { get; }
		string Folder { get; }
		string DllFileName { get; }
		string Name { get; }
		string Version { get; }
		string Description { get; }
		int Priority { get; }
		IExtensionPoint this[int index] { get; }
		IExtensionPoint this[string key] { get; }
		void Clear();
	}
}
