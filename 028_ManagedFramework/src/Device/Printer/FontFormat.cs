/*
 * Sequential values 0 to 3, not bit flags: Italic | Underline gives 3, which is Bold.
 */
namespace ManagedFramework.Device.Printer
{
	public enum FontFormat
	{
		Normal,
		Italic,
		Underline,
		Bold
	}
}
