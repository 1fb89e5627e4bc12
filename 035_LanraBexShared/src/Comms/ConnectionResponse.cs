/*
 * Holds a connection reply: the connect time, the current users and an identifier.
 */
namespace LanraBex.Shared.Comms
{
    using System;
    using System.Collections.Generic;

    public class ConnectionResponse
    {
        public DateTime ConnectDTTM { get; set; }
        public List<string> CurrentUsers { get; set; }
        public string Identifier { get; set; }
    }
}
