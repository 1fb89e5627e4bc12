/*
 * Page size, margins and orientation handed to a printer driver.
 */
namespace ManagedFramework.Device.Printer{
	public class PageSettings {
		public int sizeX;
		public int sizeY;
		public int marginLeft;
		public int marginRight;
		public int marginTop;
		public int marginBottom;
		public Orientation orientation;
	}
}
