/*
 * An event carrying an alias and its total cell count, tagged CellCountReceived when constructed.
 */
namespace LanraBex.Shared.Data.Device
{
    public class LoadCell : LanraBexEvent
    {
        public string Alias { get; set; }
        public int TotalCells { get; set; }
        public LoadCell()
        {
            EventType = LanraBexEventType.CellCountReceived;
        }

    }
}
