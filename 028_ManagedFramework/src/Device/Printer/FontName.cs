/*
 * Four font names, implicitly 0 (Arial) to 3 (TimesNewRoman).
 */
namespace ManagedFramework.Device.Printer
{
	public enum FontName
	{
		Arial,
		Tahoma,
		Wingdings,
		TimesNewRoman
	}
}
