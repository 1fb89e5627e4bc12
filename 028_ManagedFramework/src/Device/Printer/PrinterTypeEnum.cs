/*
 * Fifteen printer types, implicitly 0 (Unknown) to 14 (NET).
 */
namespace ManagedFramework.Device.Printer
{
	public enum PrinterTypeEnum
	{
		Unknown,
		QSeries,
		TM295,
		ITALORA,
		LX300,
		TM300,
		TMT70,
		STB80,
		STB60,
		STB112,
		VKP80II,
		ZEBRA,
		PLUS,
		PDF,
		NET
	}
}
