/*
 * Describes a line command: a font size and X/Y position kept as strings, the Character to repeat
 * and a Len count. Len is the only numeric value and stays 0 when never set.
 */
using ManagedFramework.Device.Printer.Field;

namespace ManagedFramework.Device.Printer.Command
{
  public class Line : Attributes, ICommand
  {
    private const CommandName name = CommandName.Line;
    public CommandName Name { get { return CommandName.Line; } }

    private string fontSize;
    public string FontSize
    {
      get { return fontSize; }
      set { fontSize = value; }
    }

    private string positionX;
    public string PositionX
    {
      get { return positionX; }
      set { positionX = value; }
    }

    private string positionY;
    public string PositionY
    {
      get { return positionY; }
      set { positionY = value; }
    }

    /// <summary>
    /// Character is a string, not a char, so it can hold several characters or be null.
    /// </summary>
    private string character;
    public string Character
    {
      get { return character; }
      set { character = value; }
    }

    private int len;
    public int Len
    {
      get { return len; }
      set { len = value; }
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
