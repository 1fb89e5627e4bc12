/*
 * One command addressed to a device: request and command ids, type, name and syntax, and the
 * execute, device-received and capture times, plus the requester, connection type and priority.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class CommandRequest
    {
        public int RequestId { get; set; }
        public int DeviceId { get; set; }
        public Guid CommandId { get; set; }
        public string CommandType { get; set; }
        public string CommandName { get; set; }
        public string CommandSyntax { get; set; }
        public DateTime ExecuteDTTM { get; set; }
        public DateTime DeviceReceivedDTTM { get; set; }
        public string RequesterId { get; set; }
        public int ConnectionTypeId { get; set; }
        public int CommandPriority { get; set; }
        public DateTime CaptureDTTM { get; set; }
    }
}
