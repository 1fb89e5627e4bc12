/*
 * Printer command contract with a read-only CommandName and settable Enabled and Marker, both
 * strings.
 */
namespace ManagedFramework.Device.Printer.Command
{
	public interface ICommand
	{
		string Enabled { get; set; }
		CommandName Name { get; }
		string Marker { get; set; }
	}
}
