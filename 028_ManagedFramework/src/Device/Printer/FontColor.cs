/*
 * Five font colours, implicitly 0 (Black) to 4 (Yellow).
 */
namespace ManagedFramework.Device.Printer
{
	public enum FontColor
	{
		Black,
		Red,
		Green,
		Blue,
		Yellow
	}
}
