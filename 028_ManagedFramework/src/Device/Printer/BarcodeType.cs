/*
 * Eight barcode kinds, implicitly numbered 0 (Ean8) to 7 (QR_Code).
 */
namespace ManagedFramework.Device.Printer
{
	public enum BarcodeType
	{
		Ean8,
		Ean13,
		Indicod,
		Ean128,
		Code128,
		Code39,
		Itf2of5,
		QR_Code
	}
}
