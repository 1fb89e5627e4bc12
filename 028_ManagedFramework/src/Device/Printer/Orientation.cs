/*
 * Page orientation: Portrait is 0, Landscape is 1.
 */
namespace ManagedFramework.Device.Printer
{
	public enum Orientation
	{
		Portrait,
		Landscape
	}
}
