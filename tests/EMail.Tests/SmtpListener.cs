/*
 * Serves one SMTP session on a loopback port the system chooses. A background thread accepts one
 * client, replies to each command line, collects RCPT addresses in Rcpt and the message body in
 * Data. It answers 550 to any RCPT line containing Refuse. Dispose stops the listener and waits up
 * to 5 s for the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A small SMTP server on 127.0.0.1 (one session): it keeps the recipients and the message, and refuses
/// the recipients named in Refuse.
/// </summary>
class SmtpListener : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, and Port reads it back after Start.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly List<string> Rcpt = new List<string>();
    public string Data;
    public string Refuse = "";
    readonly Thread thread;

    public SmtpListener()
    {
        listener.Start();
        thread = new Thread(Serve) { IsBackground = true };
        thread.Start();
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    void Serve()
    {
        // Any error ends the session silently. This includes the exception a pending accept throws
        // when Dispose stops the listener.
        try
        {
            using (var client = listener.AcceptTcpClient())
            using (var r = new StreamReader(client.GetStream()))
            using (var w = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
            {
                w.WriteLine("220 localhost");
                for (string line; (line = r.ReadLine()) != null; )
                {
                    // The command is the first space-separated word, upper-cased so that "rcpt"
                    // also matches.
                    string cmd = line.Split(' ')[0].ToUpperInvariant();
                    if (cmd == "QUIT") { w.WriteLine("221 bye"); return; }
                    if (cmd == "RCPT" && Refuse != "" && line.Contains(Refuse)) { w.WriteLine("550 no such user"); continue; }
                    if (cmd == "RCPT") Rcpt.Add(line.Substring(line.IndexOf('<') + 1).TrimEnd('>'));
                    if (cmd != "DATA") { w.WriteLine("250 ok"); continue; }
                    w.WriteLine("354 go on");
                    var sb = new StringBuilder();
                    // Body lines are collected up to the lone "." line that ends DATA.
                    for (string l; (l = r.ReadLine()) != "."; ) sb.AppendLine(l);
                    Data = sb.ToString();
                    w.WriteLine("250 queued");
                }
            }
        }
        catch (Exception) { }
    }

    public void Dispose() { listener.Stop(); thread.Join(5000); }
}
