/*
 * Lifecycle contract with parameterless SetUp, Start, Restart and Stop methods.
 */
namespace ManagedFramework.Plugin
{
	public interface IPluginProcessor
	{
		void SetUp();
		void Start();
		void Restart();
		void Stop();
	}
}
