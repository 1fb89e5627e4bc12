/*
 * Message shapes exchanged between components: a command with its syntax, a named command with
 * extra data, and the pairing and disconnect requests and their replies.
 */
using System;

namespace LanraBex.Shared.Data
{
    /// <summary>
    /// A ZENDALIA command text and its syntax, tagged with an identity.
    /// </summary>
    public class MessageData
    {
        public string ZENDALIACommand { get; set; }
        public string CommandSyntax { get; set; }
        public string Identity { get; set; }
    }
    public class NetCommand
    {
        public string CommandName { get; set; }
        public string ExtendedData { get; set; }
    }

    /// <summary>
    /// Asks to pair a device, given by id and serial number, with the target named by a Guid.
    /// </summary>
    public class PairingRequest
    {
        public int DeviceId { get; set; }
        public string SerialNumber { get; set; }
        public Guid PairToID { get; set; }
    }

    /// <summary>
    /// The reply to a pairing request: whether pairing succeeded, plus a result text.
    /// </summary>
    public class PairingResponse
    {
        public bool isPaired { get; set; }
        public string PairResult { get; set; }
    }

    public class PairingStatus
    {
        public bool ReadyToPair { get; set; }
        public bool isPaired { get; set; }
    }

    public class PairingDisconnect
    {
        public string Identity { get; set; }
        public string Reason { get; set; }
    }
}
