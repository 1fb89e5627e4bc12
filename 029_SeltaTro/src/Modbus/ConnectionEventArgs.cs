using System;
using System.Net.Sockets;

namespace Modbus
{
    /// <summary>A client asking to connect; a handler clears Accept to refuse it.</summary>
    public class ConnectionEventArgs : EventArgs
    {
        public Socket Client { get; set; }
        public bool Accept { get; set; }
    }
}
