/*
 * Six justifications: the _Printer variants are 0 to 2, plain Left, Right, Center 3 to 5.
 */
namespace ManagedFramework.Device.Printer
{
	public enum JustifySingleFieldType
	{
		Left_Printer,
		Right_Printer,
		Center_Printer,
		Left,
		Right,
		Center
	}
}
