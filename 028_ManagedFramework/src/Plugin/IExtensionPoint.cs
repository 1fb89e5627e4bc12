/*
 * Extension point contract with a schema list, a processor and a tester for extensions, and
 * IExtension lookup by index or string key.
 */
using System.Collections.Generic;

namespace ManagedFramework.Plugin
{
	public interface IExtensionPoint
	{
		string Name { get; }
		List<string> SchemaList { get; }
		IExtensionProcessor ExtensionProcessor { get; }
		IExtensionTester ExtensionTester { get; }
		IExtension this[int index] { get; }
		IExtension this[string key] { get; }
	}
}
