/*
 * Printer command that holds nested commands together with a marker, an enabled value and a data
 * source. Its Name is always CommandName.ListField.
 */
using System.Collections.Generic;

namespace ManagedFramework.Device.Printer.Command
{
    public class ListField : ICommand
    {
        public CommandName Name
        {
            get { return CommandName.ListField; }
        }

        public string Marker { get; set; }

        public string Enabled { get; set; }

        public string DataSource { get; set; }

        public List<ICommand> Commands { get; set; }

        public ListField()
        {
            // Starts with an empty list so commands can be added right after construction; the
            // public setter can still replace it.
            Commands = new List<ICommand>();
        }
    }
}
