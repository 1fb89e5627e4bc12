/*
 * Runs a minimal FTP server for tests. The constructor creates a unique temporary folder, starts a
 * loopback listener on a port the OS picks, and starts a background thread. That thread accepts
 * one client at a time and runs Session on it until the client quits or disconnects. Session keeps
 * the current folder and the passive data listener as locals, so each connection starts at "/"
 * with no data channel. Dispose stops the listener, which makes the blocked accept throw and ends
 * the thread, then deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// A small FTP server on 127.0.0.1 over the folder Root (one session at a time, passive mode): log-in
/// with the password "secret", folders, upload, download, delete.
/// </summary>
class FtpListener : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS choose a free port; Port reads it back once the listener has started.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly string Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ftproot" + Guid.NewGuid().ToString("N"));
    readonly Thread thread;

    public FtpListener()
    {
        Directory.CreateDirectory(Root);
        listener.Start();
        // Any exception leaves the loop, including the one raised when Dispose stops the listener
        // during AcceptTcpClient, so after a session throws no further clients are accepted.
        thread = new Thread(() => { try { while (true) using (var c = listener.AcceptTcpClient()) Session(c); } catch (Exception) { } }) { IsBackground = true };
        thread.Start();
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    void Session(TcpClient client)
    {
        var r = new StreamReader(client.GetStream());
        var w = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
        string cwd = "/";
        TcpListener data = null;
        // Absolute paths are used as given and relative ones are joined to cwd. Leading slashes
        // are trimmed so Path.Combine keeps Root, e.g. cwd "/in" and "a.txt" give "/in/a.txt",
        // then Root/in/a.txt. The lambda captures cwd, so it sees later CWD changes.
        Func<string, string> local = p => System.IO.Path.Combine(Root, (p.StartsWith("/") ? p : cwd + "/" + p).TrimStart('/'));
        w.WriteLine("220 ready");
        for (string line; (line = r.ReadLine()) != null; )
        {
            // The command is the text before the first space, upper-cased. The argument is
            // everything after that space, so it may itself contain spaces; a bare "PWD" gives an
            // empty argument.
            string cmd = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : "";
            switch (cmd)
            {
                case "USER": w.WriteLine("331 password"); break;
                // The user name is never checked, and other commands are served whether or not
                // this reply was 230.
                case "PASS": w.WriteLine(arg == "secret" ? "230 in" : "530 wrong password"); break;
                case "PWD": w.WriteLine("257 \"" + cwd + "\""); break;
                case "TYPE": w.WriteLine("200 ok"); break;
                case "CWD":
                    // TrimEnd avoids a double slash at the top level: from "/" with "in" this
                    // gives "/in".
                    string dir = arg.StartsWith("/") ? arg : (cwd.TrimEnd('/') + "/" + arg);
                    if (Directory.Exists(local(dir))) { cwd = dir; w.WriteLine("250 ok"); } else w.WriteLine("550 no such folder");
                    break;
                case "EPSV":
                    data = new TcpListener(IPAddress.Loopback, 0);
                    data.Start();
                    w.WriteLine("229 Entering Extended Passive Mode (|||" + ((IPEndPoint)data.LocalEndpoint).Port + "|)");
                    break;
                case "STOR":
                case "RETR":
                    w.WriteLine("150 data");
                    // Blocks until the client connects to the port announced by the latest EPSV,
                    // so EPSV must come before each STOR or RETR.
                    using (var d = data.AcceptTcpClient())
                    using (var f = cmd == "STOR" ? File.Create(local(arg)) : File.OpenRead(local(arg)))
                        if (cmd == "STOR") d.GetStream().CopyTo(f); else f.CopyTo(d.GetStream());
                    // Stopping the data listener means the next transfer needs a fresh EPSV.
                    data.Stop();
                    w.WriteLine("226 done");
                    break;
                case "DELE": File.Delete(local(arg)); w.WriteLine("250 deleted"); break;
                case "MKD": Directory.CreateDirectory(local(arg)); w.WriteLine("257 made"); break;
                case "QUIT": w.WriteLine("221 bye"); return;
                default: w.WriteLine("502 not implemented"); break;
            }
        }
    }

    public void Dispose()
    {
        listener.Stop();
        // The timeout lets Dispose go on to delete the folder even if a session is still blocked
        // reading.
        thread.Join(5000);
        Directory.Delete(Root, true);
    }
}
