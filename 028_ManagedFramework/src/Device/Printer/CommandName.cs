/*
 * Ten printer command kinds, implicitly 0 to 9, as returned by ICommand.Name.
 */
namespace ManagedFramework.Device.Printer
{
	public enum CommandName
	{
		DoubleField,
		SingleField,
		MobileField,
		Line,
		Barcode,
		MobileBarcode,
		Logo,
		Feed,
		Cut,
		ListField
	}
}
