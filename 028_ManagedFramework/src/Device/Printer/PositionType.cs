/*
 * Two positions: Left is 0, Right is 1.
 */
namespace ManagedFramework.Device.Printer
{
	public enum PositionType
	{
		Left,
		Right
	}
}
