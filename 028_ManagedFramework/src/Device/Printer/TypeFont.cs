/*
 * Eight font variants, implicitly 0 to 7, with each combined style as its own member.
 */
namespace ManagedFramework.Device.Printer
{
	public enum TypeFont
	{
		Normal,
		Compress,
		DoubleBeat,
		Cursive,
		Underline,
		DoubleBeat_Cursive,
		DoubleBeat_Underline,
		Cursive_Underline,
	}
}
