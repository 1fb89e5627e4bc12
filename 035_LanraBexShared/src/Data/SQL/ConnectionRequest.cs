/*
 * A request to connect to a device: who asked, when, and by which connection type, with received
 * and connect times, an optional result text and a completion flag.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ConnectionRequest
    {
        public int Id { get; set; }
        public DateTime RequestDTTM { get; set; }
        public string RequesterId { get; set; }
        public int DeviceId { get; set; }
        public int ConnectionTypeId { get; set; }

        public DateTime ReceivedDTTM { get; set; }

        public DateTime ConnectDTTM { get; set; }

        public string? RequestResult { get; set; }

        public bool isComplete { get; set; }
    }
}
