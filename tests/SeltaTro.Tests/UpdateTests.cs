using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SeltaTro.Updates;
using Xunit;

/// <summary>
/// Updates over FTP, the "Update Now" button of the admin panel System / Updates (a hidden panel that
/// nothing registers): the folders of \NAND_Flash\Extern\updates.txt are fetched from the update
/// server, stood in on this machine, into \NAND_Flash\extern\update.
/// </summary>
[Collection("Selta")]
public class UpdateTests
{
    readonly Selta selta;

    public UpdateTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    /// <summary>An FTP server on 127.0.0.1 over a folder: log-in, CWD/PWD, and LIST/RETR in active mode (PORT); RETR of the file named refused fails.</summary>
    sealed class FtpStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose the port; the Port property reads it back for the
        /// FTPFacade.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public FtpStandIn(string root, string refused = null)
        {
            listener.Start();
            // Sessions are served one after another on a background thread. Stopping the listener
            // makes the waiting accept throw, and the catch ends the thread.
            new Thread(() => { try { while (true) using (TcpClient c = listener.AcceptTcpClient()) Session(c, root, refused); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        static void Session(TcpClient client, string root, string refused)
        {
            StreamReader r = new StreamReader(client.GetStream());
            StreamWriter w = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            string cwd = "/";
            IPEndPoint data = null;
            w.WriteLine("220 ready");
            for (string line; (line = r.ReadLine()) != null; )
            {
                // The command is the text before the first space and the argument is everything
                // after it. For example, "CWD /plugins" gives "CWD" and "/plugins", and "PWD"
                // gives an empty argument.
                string cmd = line.Split(' ')[0], arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : "";
                // An argument starting with "/" is taken from the root, and any other argument
                // from cwd. Leading slashes are trimmed because Path.Combine would return a rooted
                // second part on its own. For example, cwd "/plugins" with "SeltaTro.dll" maps to
                // root/plugins/SeltaTro.dll.
                string path = System.IO.Path.Combine(root, (arg.StartsWith("/") ? arg : cwd + "/" + arg).TrimStart('/'));
                if (cmd == "USER") w.WriteLine("331 password");
                else if (cmd == "PASS") w.WriteLine("230 in");
                else if (cmd == "TYPE") w.WriteLine("200 ok");
                else if (cmd == "PWD") w.WriteLine("257 \"" + cwd + "\"");
                else if (cmd == "CWD" && Directory.Exists(path)) { cwd = arg; w.WriteLine("250 ok"); }
                else if (cmd == "PORT")
                {
                    string[] n = arg.Split(',');
                    data = new IPEndPoint(IPAddress.Parse(string.Join(".", n, 0, 4)), int.Parse(n[4]) * 256 + int.Parse(n[5]));
                    w.WriteLine("200 ok");
                }
                else if (cmd == "RETR" && arg == refused) w.WriteLine("550 no");
                else if (cmd == "LIST" || cmd == "RETR")
                {
                    // This is active mode: the server connects to the address from the last PORT.
                    // Closing that connection marks the end of the data, and only then is 226
                    // sent.
                    w.WriteLine("150 data");
                    using (TcpClient d = new TcpClient())
                    {
                        d.Connect(data);
                        StreamWriter dw = new StreamWriter(d.GetStream()) { NewLine = "\r\n" };
                        // RETR sends the file's text. LIST sends one ls-style line with size and
                        // name for each file directly in cwd.
                        if (cmd == "RETR") dw.Write(File.ReadAllText(path));
                        else foreach (string f in Directory.GetFiles(System.IO.Path.Combine(root, cwd.TrimStart('/'))))
                            dw.WriteLine("-rw-r--r-- 1 ftp ftp " + new FileInfo(f).Length + " Jan 01 2030 " + System.IO.Path.GetFileName(f));
                        dw.Flush();
                    }
                    w.WriteLine("226 done");
                }
                else if (cmd == "QUIT") { w.WriteLine("221 bye"); return; }
                else w.WriteLine("550 no");
            }
        }

        public void Dispose() { listener.Stop(); }
    }

    [Fact]
    public void UpdateNow_DownloadsTheListedFolders()
    {
        // A new GUID in the name gives each run its own root folder.
        string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "updates" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root + "/plugins");
        File.WriteAllText(root + "/plugins/SeltaTro.dll", "NEW BUILD");
        Directory.CreateDirectory("/NAND_Flash/Extern");
        File.WriteAllText("/NAND_Flash/Extern/updates.txt", "/plugins\r");
        selta.Answer = dialog => DialogResult.OK;
        try
        {
            using (FtpStandIn server = new FtpStandIn(root))
                selta.Ui(() =>
                {
                    // The page is built, used and disposed inside Ui, so the whole update runs
                    // synchronously on the UI thread and has finished before the assert.
                    using (UpdateSettings page = new UpdateSettings())
                    {
                        // The server the code names (updates.example) is stood in on this machine.
                        FTPFacade ftp = (FTPFacade)Selta.Field(page, "ftpFacade1");
                        ftp.HostName = "127.0.0.1";
                        ftp.Port = server.Port;
                        ((Button)Selta.Field(page, "buttonUpdate")).PerformClick();
                    }
                });
            Assert.Equal("NEW BUILD", File.ReadAllText("/NAND_Flash/extern/update/SeltaTro.dll"));
        }
        finally
        {
            Directory.Delete("/NAND_Flash", true);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void UpdateNow_GivesUpAFileTheServerRefuses()
    {
        string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "updates" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root + "/plugins");
        File.WriteAllText(root + "/plugins/Broken.dll", "OLD");
        Directory.CreateDirectory("/NAND_Flash/Extern");
        File.WriteAllText("/NAND_Flash/Extern/updates.txt", "/plugins\r");
        selta.Answer = dialog => DialogResult.OK;
        try
        {
            using (FtpStandIn server = new FtpStandIn(root, "Broken.dll"))
            {
                // BeginInvoke keeps the test thread free, so the test can stop waiting after 60 s
                // and fail instead of hanging.
                IAsyncResult update = selta.Host.BeginInvoke((Action)(() =>
                {
                    using (UpdateSettings page = new UpdateSettings())
                    {
                        FTPFacade ftp = (FTPFacade)Selta.Field(page, "ftpFacade1");
                        ftp.HostName = "127.0.0.1";
                        ftp.Port = server.Port;
                        ((Button)Selta.Field(page, "buttonUpdate")).PerformClick();
                    }
                }));
                Assert.True(update.AsyncWaitHandle.WaitOne(60000), "Update Now still downloading");
            }
            // The refused file is given up, and nothing is written under that name in the update
            // folder.
            Assert.False(File.Exists("/NAND_Flash/extern/update/Broken.dll"));
        }
        finally
        {
            Directory.Delete("/NAND_Flash", true);
            Directory.Delete(root, true);
        }
    }
}
