/*
 * Three rotations, Zero, Ninety and OneHundred80, implicitly 0 to 2.
 */
namespace ManagedFramework.Device.Printer
{
	public enum Rotation
	{
		Zero,
		Ninety,
		OneHundred80
	}
}
