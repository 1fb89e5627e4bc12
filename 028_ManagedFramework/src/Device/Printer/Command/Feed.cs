/*
 * Carries one feed instruction: a Value string plus Marker and Enabled strings like those on the
 * other commands, all stored exactly as assigned with no validation.
 */
namespace ManagedFramework.Device.Printer.Command
{
  public class Feed : ICommand
  {
    private CommandName name = CommandName.Feed;

    public CommandName Name { get { return name; } }

    private string value;
    public string Value
    {
      get { return value; }
      set { this.value = value; }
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
