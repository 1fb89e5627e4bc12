/*
 * Extends Barcode with Height, Width, a Rotaz rotation, an HRI setting, justification and a Y
 * position. It overrides Name so the command reports CommandName.MobileBarcode instead of the base
 * value. Height, Width and PositionY are ints, unlike the string positions on other commands, and
 * stay 0 when never set.
 */
using ManagedFramework.Device.Printer.Field;

namespace ManagedFramework.Device.Printer.Command
{
  public class MobileBarcode:Barcode
  {
    private CommandName name = CommandName.MobileBarcode;
    public override CommandName Name
    {
      get
      {
        return name;
      }
    }
    
    private int height;
    public int Height
    {
      get { return height; }
      set { height = value; }
    }

    private int width;
    public int Width
    {
      get { return width; }
      set { width = value; }
    }

    private Rotation rotaz;
    public Rotation Rotaz
    {
      get { return rotaz; }
      set { rotaz = value; }
    }

    private HRIType hri;
    public HRIType HRI
    {
      get { return hri; }
      set { hri = value; }
    }

    private JustifyType justify;
    public JustifyType Justify
    {
      get { return justify; }
      set { justify = value; }
    }

    private int positionY;
    public int PositionY
    {
      get { return positionY; }
      set { positionY = value; }
    }

  }
}
