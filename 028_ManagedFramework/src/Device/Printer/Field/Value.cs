/*
 * Defines four field kinds built on AField. Value holds a Catalog, DirectValue holds its own Value
 * string, and each has a Barcode subclass that adds a DecimalSeparator. The subclass constructor
 * runs after its base, so new DirectValueBarcode() ends with Name "DirectValueBarcode", not
 * "DirectValue".
 */
namespace ManagedFramework.Device.Printer.Field
{
  public class Value:AField
  {
    public Value()
    {
      this.Name = "Value";
    }

    private string catalog;
    public string Catalog
    {
      get { return catalog; }
      set { catalog = value; }
    }
  }

  public class DirectValue:AField
  {
    public DirectValue()
    {
      this.Name = "DirectValue";
    }

    private string value;
    public string Value
    {
      get { return value; }
      set { this.value = value; }
    }
  }

  public class ValueBarcode:Value
  {
    private DecimalSeparatorType separator;
    public ValueBarcode()
    {
      this.Name = "ValueBarcode";
    }

    public DecimalSeparatorType DecimalSeparator
    {
      get { return separator; }
      set { separator = value; }
    }

  }

  public class DirectValueBarcode : DirectValue
  {
    private DecimalSeparatorType separator;
    public DirectValueBarcode()
    {
      this.Name = "DirectValueBarcode";
    }

    public DecimalSeparatorType DecimalSeparator
    {
      get { return separator; }
      set { separator = value; }
    }
  }



}
