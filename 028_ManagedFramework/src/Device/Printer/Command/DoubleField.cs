/*
 * Holds the settings of one print command that puts two fields, Left and Right, on the same row.
 * It stores a font size, two X positions and one shared Y position as strings, plus a separator
 * string. Setters store values as given with no checks, so any parsing or range checking falls to
 * the code that reads the command.
 */
using ManagedFramework.Device.Printer.Field;

namespace ManagedFramework.Device.Printer.Command
{
  public class DoubleField : Attributes, ICommand
  {
    private const CommandName name = CommandName.DoubleField;
    /// <summary>
    /// Always returns CommandName.DoubleField, whatever the instance holds.
    /// </summary>
    public CommandName Name { get { return CommandName.DoubleField; } }

    private string fontSize;
    public string FontSize
    {
      get { return fontSize; }
      set { fontSize = value; }
    }

    private string positionXLeft;
    public string PositionXLeft
    {
      get { return positionXLeft; }
      set { positionXLeft = value; }
    }

    private string positionXRight;
    public string PositionXRight
    {
      get { return positionXRight; }
      set { positionXRight = value; }
    }

    private string positionY;
    public string PositionY
    {
      get { return positionY; }
      set { positionY = value; }
    }

    private string separator;
    public string Separator
    {
      get { return separator; }
      set { separator = value; }
    }

    /// <summary>
    /// Either side may stay null, because nothing here requires both fields to be set.
    /// </summary>
    private AField left;
    public AField Left
    {
      get { return left; }
      set { left = value; }
    }

    private AField right;
    public AField Right
    {
      get { return right; }
      set { right = value; }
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
