/*
 * Two print modes: Text is 0, Graphic is 1.
 */
namespace ManagedFramework.Device.Printer
{
	public enum PrintType
	{
		Text,
		Graphic
	}
}
