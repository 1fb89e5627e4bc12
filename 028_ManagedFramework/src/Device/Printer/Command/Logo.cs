/*
 * Describes a logo image command: the File to draw, horizontal and vertical ratios, an X/Y
 * position, and the Marker and Enabled strings. Every value, the numeric-looking ones included, is
 * held as a string exactly as assigned, so conversion and checks fall to whatever reads the
 * command.
 */
namespace ManagedFramework.Device.Printer.Command
{
  public class Logo : ICommand
  {
    /// <summary>
    /// Set once when the object is built, and no setter can change it.
    /// </summary>
    private CommandName name = CommandName.Logo;
    public CommandName Name { get { return name; } }

    private string ratioX;
    public string RatioX
    {
      get { return ratioX; }
      set { ratioX = value; }
    }

    private string ratioY;
    public string RatioY
    {
      get { return ratioY; }
      set { ratioY = value; }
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

    private string file;
    public string File
    {
      get { return file; }
      set { file = value; }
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
