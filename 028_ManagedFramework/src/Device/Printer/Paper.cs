/*
 * Three paper kinds, Tape, Ticket and Label, implicitly 0 to 2.
 */
namespace ManagedFramework.Device.Printer
{
	public enum Paper
	{
		Tape,
		Ticket,
		Label,
	}
}
