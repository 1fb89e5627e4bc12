/*
 * Static client for a remote scale service reached over HTTP with a binary message format. Host
 * and Port build the service URL. Connect creates a channel and service proxy once and keeps them
 * in static fields shared by every caller. Each operation first calls Ping, which connects if
 * needed and, on failure, drops the connection and retries once. When Ping returns false, the
 * operation throws an exception naming the URL.
 */
using System;
using BranoMex.SDK;

namespace SeltaTro.Scales
{
    public static class ScaleServiceClient
    {
        /// <summary>
        /// Connect sets the channel and the proxy together, and Disconnect clears both.
        /// </summary>
        private static IpHttpClientChannel lClientChannel = null;
        private static IScaleService lService;

        /// <summary>
        /// Built from Host and Port each time it is read: the http scheme, then host, port and the
        /// path /bin. The channel takes this value only when Connect creates it, so a later change
        /// to Host or Port takes effect only after a Disconnect.
        /// </summary>
        public static string URL
        {
            get
            {
                return string.Format("http://{0}:{1}/bin", Host, Port);
            }
        }
        private static string _Host;
        public static string Host
        {
            get
            {
                return _Host;
            }
            set
            {
                _Host = value;
            }
        }
        private static int _Port;
        public static int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }

        /// <summary>
        /// Does nothing when a channel already exists, so repeated calls reuse one connection.
        /// </summary>
        public static void Connect()
        {
            if (lClientChannel == null)
            {
                lClientChannel = new IpHttpClientChannel();
                lClientChannel.TargetUrl = URL;
                lService = CoScaleService.Create(new BinMessage(), lClientChannel);
            }
        }

        /// <summary>
        /// Also usable when no channel exists; in that case it only resets the fields to null.
        /// </summary>
        public static void Disconnect()
        {
            if (lClientChannel != null)
            {
                lClientChannel.Dispose();
            }
            lService = null;
            lClientChannel = null;
        }

        /// <summary>
        /// Any exception from the first attempt, including one thrown while connecting, causes a
        /// Disconnect and one fresh attempt. A second failure returns false instead of throwing.
        /// The service's own Ping result is returned as it is, so false can also come from a server
        /// that was reached.
        /// </summary>
        public static bool Ping()
        {
            try
            {
                Connect();
                return lService.Ping();
            }
            catch
            {
                Disconnect();
                try
                {
                    Connect();
                    return lService.Ping();
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Every operation from here on follows this pattern: Ping must return true first, so each
        /// call makes an extra round trip. Exceptions thrown by the operation itself reach the
        /// caller unchanged.
        /// </summary>
        public static void ZeroScale(string scaleName)
        {
            if (Ping())
            {
                lService.ZeroScale(scaleName);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static void RebootScale()
        {
            if (Ping())
            {
                lService.Reboot();
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static void AutoTare(string scaleName)
        {
            if (Ping())
            {
                lService.AutoTare(scaleName);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static double GetGross(string scaleName)
        {
            if (Ping())
            {
                return lService.GetGross(scaleName);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static double GetTare(string scaleName)
        {
            if (Ping())
            {
                return lService.GetTare(scaleName);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static string GetUnits(string scaleName)
        {
            if (Ping())
            {
                return lService.GetUnits(scaleName);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL)); 
            }
        }

        public static bool ReadInput(string Id)
        {
            if (Ping())
            {
                return lService.ReadInput(Id);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static void SetOutput(string Id, bool State)
        {
            if (Ping())
            {
                lService.SetOutput(Id, State);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }
        }

        public static void SetTare(string scaleName, double Tare)
        {
            if (Ping())
            {
                lService.SetTare(scaleName, Tare);
            }
            else
            {
                throw new Exception(string.Format("Cannot connect to server: {0}", URL));
            }

        }
    }
}
