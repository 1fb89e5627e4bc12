namespace LanraBex.Shared.Net;

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

public static class Network
{

    static string _PrivateIP;
    static string _PublicIP;
    /// <summary>
    /// Because the flag is ThreadStatic, each thread has its own guard and concurrent callers never
    /// see each other's fallback state.
    /// </summary>
    [ThreadStatic] static bool _InPublicFallback;
    public static string GetPublicIPAddress()
    {
        string responseString = "";
        
        try
        {
            if (_PublicIP != null && _PublicIP.Length > 0) return _PublicIP;

            // The address page is the appSettings value "CheckIP" of the program's config file, if set.
            var request = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["CheckIP"] ?? "http://checkip.dyndns.org/");
            using (WebResponse response = request.GetResponse())
            using (var stream = new StreamReader(response.GetResponseStream()))
            {
                responseString = stream.ReadToEnd();
            }
            // Takes the text between "Address: " (9 characters, hence + 9) and the last "</body>".
            // A page with no "</body>" gives last = -1 and a negative length, so Substring throws
            // into the catch.
            int first = responseString.IndexOf("Address: ") + 9;
            int last = responseString.LastIndexOf("</body>");
            responseString = responseString.Substring(first, last - first);
            return responseString;
        }
        catch (Exception er)
        {
            Trace.WriteLine("Exception Gathering PublicIP " + er.Message);
        }
        return GetPrivateIPAddress();
    }

    public static string GetPrivateIPAddress()
    {
        if (_PrivateIP != null && _PrivateIP.Length > 0) return _PrivateIP;

        try
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            // Addresses are checked in the order DNS returns them. The first IPv4 entry wins, and
            // IPv6 entries are skipped.
            foreach(var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // With no IPv4 address this calls GetPublicIPAddress, which can call back here if it
            // also fails; that nested call then returns "0.0.0.0".
            if (_InPublicFallback) return "0.0.0.0";
            _InPublicFallback = true;
            try
            {
                return GetPublicIPAddress();
            }
            finally
            {
                _InPublicFallback = false;
            }
        }
        catch (Exception er)
        {
            Trace.WriteLine("Exception Gathering PrivateIPAddress " + er.Message);
        }
        // Returned when the host lookup throws.
        return "0.0.0.0";
    }
}
