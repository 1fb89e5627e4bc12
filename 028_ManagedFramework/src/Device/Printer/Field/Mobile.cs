/*
 * Command that positions one AField using integer X, Y and Len values and a JustifyType alignment,
 * and reports CommandName.MobileField as its Name. It lives in the Field namespace but implements
 * ICommand from the Command namespace. That lets it sit in a Layout's CommandList like the other
 * commands.
 */
using ManagedFramework.Device.Printer.Command;

namespace ManagedFramework.Device.Printer.Field
{
  public class Mobile:Attributes,ICommand
  {

    private const CommandName name = CommandName.MobileField;
    public CommandName Name { get { return CommandName.MobileField; } }

    private JustifyType justify;
    public JustifyType Justify
    {
      get { return justify; }
      set { justify = value; }
    }

    private int positionX;
    public int PositionX
    {
      get { return positionX; }
      set{ positionX = value; }
    }

    private int positionY;
    public int PositionY
    {
      get { return positionY; }
      set { positionY = value; }
    }

    private int len;
    public int Len
    {
      get { return len; }
      set { len = value; }
    }

    /// <summary>
    /// Null until assigned, and nothing here checks that a field is present.
    /// </summary>
    private AField field;
    public AField Field
    {
      get { return this.field; }
      set { this.field = value; }
    }

    private string marker;
    public string Marker
    {
      get
      {
        return marker;
      }

      set
      {
        marker = value;
      }
    }

    private string enabled;
    public string Enabled
    {
      get
      {
        return enabled;
      }

      set
      {
        enabled = value;
      }
    }
  }
}
