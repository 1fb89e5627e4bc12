/*
 * Maps a connection type id to its name.
 */
namespace LanraBex.Shared.Data.SQL
{
    public class ConnectionTypes
    {
            public int ConnectionTypeId { get; set; }
            public string ConnectionType { get; set; }

    }
}
