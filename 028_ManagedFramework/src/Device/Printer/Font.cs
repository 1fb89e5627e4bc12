/*
 * Three font sizes, Normal, Small and Large, implicitly 0 to 2.
 */
namespace ManagedFramework.Device.Printer
{
	public enum Font
	{
		Normal,
		Small,
		Large,
	}
}
