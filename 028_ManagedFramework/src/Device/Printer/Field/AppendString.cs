/*
 * Append entry that adds nothing to AAppend beyond its type.
 */
namespace ManagedFramework.Device.Printer.Field
{
  public class AppendString:AAppend
  {
  }
}
