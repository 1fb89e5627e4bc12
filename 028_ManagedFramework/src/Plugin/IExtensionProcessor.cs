/*
 * Single-method contract that receives one IExtension to process.
 */
namespace ManagedFramework.Plugin
{
	public interface IExtensionProcessor
	{
		void ProcessExtension(IExtension extension);
	}
}
