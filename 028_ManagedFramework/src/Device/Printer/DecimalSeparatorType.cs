/*
 * Four decimal separator options, implicitly 0 (Never) to 3 (Comma).
 */
namespace ManagedFramework.Device.Printer
{
	public enum DecimalSeparatorType
	{
		Never,
		Without,
		Point,
		Comma,
	}
}
