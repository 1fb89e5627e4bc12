/*
 * A queued command for a device, keyed by a Guid identity, with its type, name and request time.
 */
using System;

namespace LanraBex.Shared.Data
{
    public class CommandQueue
    {
        public Guid Identity { get; set; }
        public int DeviceID { get; set; }
        public string CommandType { get; set; }
        public string CommandName { get; set; }
        public DateTime RequestedDTTM { get; set; }
    }
}
