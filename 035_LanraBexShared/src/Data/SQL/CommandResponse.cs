/*
 * A device's reply text to a command, linked by RequestId, with the time it was received and a
 * relayed flag.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class CommandResponse
    {
        public int ResponseId { get; set; }
        public int RequestId { get; set; }
        public string CommandReply { get; set; }
        public DateTime ReceivedDTTM { get; set; }

        public bool isRelayed { get; set; }
    }
}
