/*
 * Append entry that also carries a Catalog string.
 */
namespace ManagedFramework.Device.Printer.Field
{
  public class AppendResource:AAppend
  {
    private string catalog;
    public string Catalog
    {
      get { return catalog; }
      set { catalog = value; }
    }
  }
}
