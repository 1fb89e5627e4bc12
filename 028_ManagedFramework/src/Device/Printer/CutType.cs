/*
 * Two cut kinds: Partial is 0, Full is 1.
 */
namespace ManagedFramework.Device.Printer
{
	public enum CutType
	{
		Partial,
		Full
	}
}
