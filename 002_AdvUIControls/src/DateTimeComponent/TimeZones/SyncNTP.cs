/*
 * Gets the time from NTP servers over UDP and turns it into local time. Sync() uses the custom NTP
 * addresses when they are enabled and at least one of them parses; otherwise it uses the built-in
 * list. It passes the list to Sync(list), which needs a connected Ethernet link with DHCP or a
 * valid default gateway and asks each server in turn for a 48-byte reply. The reply's transmit
 * timestamp is put on the system clock only long enough to read it back as local time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AdvUIControls.DateTimeComponent;
using AdvUIControls.Messagebox;
using System.Windows.Forms;
using AdvUIControls.Localization;
using Log;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;


namespace AdvUIControls.DateTimeComponent.TimeZones
{
    internal static class SyncNTP
    {        
        /// <summary>
        /// True only when the adapter key exists and its EnableDHCP value converts to 1; a missing
        /// key or value gives false.
        /// </summary>
        private static bool IsDhcp()
        {
            RegistryKey rk = Registry.LocalMachine;
            string strKeyName = "Comm\\AX88772B1\\Parms\\Tcpip";
            rk = rk.OpenSubKey(strKeyName);
            if (rk == null)
                return false;
            object value = rk.GetValue("EnableDHCP");
            rk.Close();
            return (value != null) && (Convert.ToInt32(value) == 1);
        }

        /// <summary>
        /// True when the DefaultGateway value under the same key parses as an IP address. It is
        /// read first as a string array, of which only the first entry counts. If the cast or the
        /// parse throws, it is read again as a single string. An empty first array entry gives
        /// false without that second read.
        /// </summary>
        private static bool IsDefaultGateway()
        {
            RegistryKey rk = Registry.LocalMachine;
            string strKeyName = "Comm\\AX88772B1\\Parms\\Tcpip";
            rk = rk.OpenSubKey(strKeyName);
            if (rk == null)
                return false;
            var result = false;

            try
            {
                var value = (string[])rk.GetValue("DefaultGateway");

                if ((value != null) && (value.Length > 0))
                {
                    // we need only the first one
                    var first = value[0];
                    if (!string.IsNullOrEmpty(first))
                    {
                        IPAddress.Parse(first);                        
                        result = true;
                    }
                }
            }
            catch
            {
                try
                {
                    var value = Convert.ToString(rk.GetValue("DefaultGateway"));

                    if (!string.IsNullOrEmpty(value))
                    {
                        IPAddress.Parse(value); 
                        result = true;
                    }                        
                }
                catch
                {
                    result = false;
                }
            }
                
            rk.Close();
            return result;
        }

        
        /// <summary>
        /// Default NTP servers.
        /// </summary>
        static readonly IPAddress[] _DefaultNTPaddresses = 
        { 
            IPAddress.Parse("131.188.3.220"),
            IPAddress.Parse("131.188.3.221"),
            IPAddress.Parse("37.247.53.178"),
            IPAddress.Parse("195.13.23.5"),
            IPAddress.Parse("195.13.1.153"),
        };


        /// <summary>
        /// Synchronizes local time with an NTP server using current active Ethernet connection.        
        /// </summary>
        /// <returns>Returns the new local time, or DateTime.MinValue if the synchronization failed</returns>
        public static DateTime Sync()
        {
            // Blank custom entries are skipped and unparseable ones are logged and skipped; if
            // none remain, the defaults below are used instead.
            if (NTPCfgManager.Instance.CurrentCfg.EnableCustomNTP)
            {
                var ADRS = new List<IPAddress>();
                foreach (var x in new[] { NTPCfgManager.Instance.CurrentCfg.NTP1, NTPCfgManager.Instance.CurrentCfg.NTP2, NTPCfgManager.Instance.CurrentCfg.NTP3 })
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(x))
                            ADRS.Add(IPAddress.Parse(x));
                    }
                    catch (Exception ex)
                    {
                        LogFile.ReportError(ex);
                    }
                }

                if (ADRS.Any())
                {
                    return Sync(ADRS);
                }
            }

            return Sync(_DefaultNTPaddresses);
        }

        /// <summary>
        /// Synchronizes local time with one of the given NTP servers using current active Ethernet connection.
        /// </summary>        
        ///<param name="NTP">NTP server list</param>  
        /// <returns>Returns the new local time, or DateTime.MinValue if the synchronization failed</returns>
        public static DateTime Sync(IEnumerable<IPAddress> NTP)
        {
            // These early exits return DateTime.MinValue without any message to the user, unlike
            // the failed-query path below.
            if (!Network.NetInfo.IsEthConnected)
                return DateTime.MinValue;

            if (!IsDhcp() && !IsDefaultGateway())
                return DateTime.MinValue;

            if ((NTP == null) || !NTP.Any())
                return DateTime.MinValue;

            try
            {
                var myPort = 123;

                bool isComplete = false;
                byte[] data;
                var stateObj = new StateObject();
                // 48-byte request: only the first byte is set and the rest stays zero.
                data = new byte[48];
                data[0] = 0x1b;

                // Servers are tried in list order; the first that returns at least 48 bytes within
                // the timeouts ends the loop with isComplete true.
                foreach (var iP in NTP.ToList())
                {
                    isComplete = false;
                    // Each server is asked on a socket of its own: the one before is closed.
                    using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        stateObj.workSocket = s;
                        try
                        {
                            // Connecting a UDP socket sends nothing; it fixes the remote end for
                            // Send and Receive. Each wait is capped at 2000 ms.
                            var asyncResult = s.BeginConnect(new IPEndPoint(iP, myPort), null, null);
                            isComplete = asyncResult.AsyncWaitHandle.WaitOne(2 * 1000, false);
                            if (!isComplete)
                                throw new SocketException((int)SocketError.TimedOut);
                            if (!s.Connected)
                                throw new SocketException((int)SocketError.ConnectionRefused);

                            s.EndConnect(asyncResult);

                            s.Send(data);
                            asyncResult = s.BeginReceive(stateObj.buffer, 0, StateObject.BUFFER_SIZE, SocketFlags.None, null, stateObj);
                            isComplete = asyncResult.AsyncWaitHandle.WaitOne(2 * 1000, false);
                            // The count is taken here: the wait handle can be signalled before a
                            // completion callback has run.
                            stateObj.byteRec = isComplete ? s.EndReceive(asyncResult) : 0;
                            s.Close();
                            // A timeout or short reply throws, so the catch logs it and the loop
                            // moves on to the next server.
                            if (stateObj.byteRec < 48 || !isComplete)
                                throw new SocketException((int)SocketError.NetworkUnreachable);

                            // data now refers to the reply buffer, not the request array.
                            data = stateObj.buffer;
                            break;
                        }
                        catch (Exception ex)
                        {
                            isComplete = false;
                            LogFile.ReportError(ex, "Error while syncing NTP from " + iP);
                        }
                    }
                }

                // isComplete is false here only when every server failed; a message box with a
                // timeout argument of 3 is shown before returning.
                if (!isComplete)
                {
                    AdvUIControls.Messagebox.MessageBoxEx.ShowTimeout(Resource.SyncDateTimeFailed, 3, MessageBoxIcon.Error);
                    return DateTime.MinValue;
                }

                //Offset to get to the "Transmit Timestamp" field (time at which the reply
                //departed the server for the client, in 64-bit timestamp format."
                ulong Intpart = (ulong)data[40] << 24 | (ulong)data[41] << 16 | (ulong)data[42] << 8 | (ulong)data[43];
                // Bytes 40-43 hold whole seconds and bytes 44-47 the fraction in units of 1/2^32
                // s, both big-endian. Example: Intpart 2 and Fractpart 0x80000000 give 2*1000 +
                // 0x80000000*1000/0x100000000 = 2000 + 500 = 2500 ms.
                ulong Fractpart = (ulong)data[44] << 24 | (ulong)data[45] << 16 | (ulong)data[46] << 8 | (ulong)data[47];
                var milliseconds = Intpart * 1000 + (Fractpart * 1000) / 0x100000000UL;

                //**UTC** time
                byte[] utDaTa = new byte[16];
                NativeMethods.GetSystemTime(utDaTa); // get current System Time (not with local time zone)
                SystemTime initialDate = new SystemTime(utDaTa);
                // NTP seconds count from 1 January 1900, so the milliseconds are added to that
                // date.
                var newSystemDate = SystemTime.FromDateTime(new DateTime(1900, 1, 1).AddMilliseconds((long)milliseconds));

                // The current UTC time was saved just above. Setting the system clock to the NTP
                // time and reading the local clock lets the OS apply the time zone. The saved time
                // is restored right after, so the clock is left as it was.
                NativeMethods.SetSystemTime((byte[])newSystemDate);
                var localTime = DateTimeManager.GetLocalDateTime();                
                NativeMethods.SetSystemTime((byte[])initialDate);

                return localTime;
            }
            catch (Exception ex)
            {
                // Any exception in the query or the clock calls is shown and ends in
                // DateTime.MinValue.
                LogFile.ShowError(ex);
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Holds the socket, a 1024-byte receive buffer and the received byte count; one instance
        /// serves all server attempts in a call.
        /// </summary>
        private class StateObject
        {
            public const int BUFFER_SIZE = 1024;
            public Socket workSocket = null;
            public byte[] buffer = new byte[BUFFER_SIZE];
            public int byteRec = 0;
        }
    }
}
