/*
 * Three justifications, Left, Right and Center, implicitly 0 to 2.
 */
namespace ManagedFramework.Device.Printer
{
	public enum JustifyType
	{
		Left,
		Right,
		Center
	}
}
