/*
 * Text adds no data of its own to AField, and TextBarcode adds only a DecimalSeparator. Each
 * constructor sets its own Name.
 */
namespace ManagedFramework.Device.Printer.Field
{
  public class Text :AField
  {
    public Text()
    {
      this.Name = "Text";
    }
  }

  public class TextBarcode : Text
  {
    private DecimalSeparatorType separator;

    public TextBarcode()
    {
      this.Name = "TextBarcode";
    }

    public DecimalSeparatorType DecimalSeparator
    {
      get { return separator; }
      set { separator = value; }
    }
  }
}
