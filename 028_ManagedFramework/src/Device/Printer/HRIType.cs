/*
 * Four lowercase options, no, up, down and both, implicitly 0 to 3.
 */
namespace ManagedFramework.Device.Printer
{
	public enum HRIType
	{
		no,
		up,
		down,
		both
	}
}
