/*
 * Four color modes, Mono to None, with implicit values 0 to 3.
 */
namespace ManagedFramework.Device.Printer
{
	public enum ColorType
	{
		Mono,
		Cmy,
		Cmyk,
		None
	}
}
