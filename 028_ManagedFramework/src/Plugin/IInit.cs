/*
 * Contract with a single parameterless void method, LoadSetting.
 */
namespace ManagedFramework.Plugin
{
	public interface IInit
	{
		void LoadSetting();
	}
}
