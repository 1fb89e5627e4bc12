/*
 * Single-method contract, MakeTest, applied to one IExtension.
 */
namespace ManagedFramework.Plugin
{
	public interface IExtensionTester
	{
		void MakeTest(IExtension extension);
	}
}
