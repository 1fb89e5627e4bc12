// Stand-in for the device's native framework Framework.exe (the "UMF"), which this machine lacks.
// It serves 127.0.0.1:5001 as the managed code expects: each message is UTF-8 text ending in a 0
// byte, "<Command><Name>..</Name><Data>..</Data></Command>" (or Subscribe / UnSubscribe, whose Data
// holds the subscriber's <Port>), answered with "<ResultOperation><Ok>..</Ok></ResultOperation>" or
// "<ResultOperation><Error>..</Error></ResultOperation>" (Commands.cs has the commands). Events go
// to each subscriber's port as "<Event><Name>UMF.event</Name><Data>..</Data></Event>": the inputs
// and the badge reader are read every 200 ms from the device state file (device.state beside this
// program, or $DEVICE_STATE: InputN=0|1, Badge=number[,reader]), as the other device stand-ins do.
// Start: mono /FlashDisk/Public/NativeFramework/Framework.exe (arguments are ignored).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace NativeFramework
{
    public static class Program
    {
        public const int Port = 5001;
        /// <summary>
        /// The program's folder, \FlashDisk\Public\NativeFramework. Started as
        /// Process.Start("\FlashDisk\Public\nativeframework\Framework.exe"), Mono gives the working folder as
        /// the base directory and puts it before that path in the assembly's location: the folder is taken
        /// from the backslash path then.
        /// </summary>
        static readonly string location = typeof(Program).Assembly.Location;
        public static readonly string Folder = System.IO.Path.GetDirectoryName(location.Substring(Math.Max(0, location.IndexOf('\\'))).Replace('\\', '/'));
        static readonly Dictionary<string, TcpClient> subscribers = new Dictionary<string, TcpClient>();
        static readonly List<string[]> subscriptions = new List<string[]>();   // event, ip, port

        static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Console.WriteLine("Native framework stand-in on 127.0.0.1:" + Port);
            new Thread(Poll) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Answers the messages of one connection until the peer closes it.</summary>
        static void Serve(TcpClient client)
        {
            string ip = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            var message = new List<byte>();
            var chunk = new byte[4096];
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    int read;
                    while ((read = stream.Read(chunk, 0, chunk.Length)) > 0)
                        for (int i = 0; i < read; i++)
                        {
                            if (chunk[i] != 0)
                            {
                                message.Add(chunk[i]);
                                continue;
                            }
                            byte[] reply = Encoding.UTF8.GetBytes(Answer(Encoding.UTF8.GetString(message.ToArray()), ip) + "\0");
                            message.Clear();
                            stream.Write(reply, 0, reply.Length);
                        }
                }
            }
            catch (IOException)
            {
            }
        }

        static string Answer(string text, string ip)
        {
            try
            {
                XElement request = XElement.Parse(text);
                string name = (string)request.Element("Name");
                XElement data = request.Element("Data") ?? new XElement("Data");
                Console.WriteLine(request.Name.LocalName + " " + name);
                switch (request.Name.LocalName)
                {
                    case "Command":
                        return Commands.Ok(Commands.Execute(name, data));
                    case "Subscribe":
                    case "UnSubscribe":
                        lock (subscriptions)
                        {
                            string port = (string)data.Element("Port");
                            subscriptions.RemoveAll(s => s[0] == name && s[1] == ip && s[2] == port);
                            if (request.Name.LocalName == "Subscribe")
                                subscriptions.Add(new[] { name, ip, port });
                        }
                        return Commands.Ok("");
                }
                return Commands.Error(Commands.CommandNotFound, "Unknown request " + request.Name.LocalName);
            }
            catch (Exception e)
            {
                return Commands.Error(e is CommandException ? ((CommandException)e).Detail : 0, e.Message);
            }
        }

        /// <summary>
        /// Sends an event to every subscriber of it, on one kept connection per subscriber (the
        /// managed framework serves one connection per remote address), and waits for the answer.
        /// </summary>
        public static void Signal(string eventName, string data)
        {
            string[][] targets;
            lock (subscriptions)
                targets = subscriptions.Where(s => string.Equals(s[0], eventName, StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (string[] target in targets)
            {
                string key = target[1] + ":" + target[2];
                byte[] message = Encoding.UTF8.GetBytes("<Event><Name>UMF." + target[0] + "</Name><Data>" + data + "</Data></Event>\0");
                // A kept connection the subscriber has dropped fails once; the event then goes on a new one.
                for (int attempt = 0; attempt < 2; attempt++)
                    try
                    {
                        TcpClient client;
                        if (!subscribers.TryGetValue(key, out client))
                            subscribers[key] = client = new TcpClient(target[1], int.Parse(target[2])) { ReceiveTimeout = 20000 };
                        NetworkStream stream = client.GetStream();
                        stream.Write(message, 0, message.Length);
                        int b;
                        while ((b = stream.ReadByte()) > 0)
                        {
                        }
                        if (b == 0)
                            break;
                        throw new IOException("connection closed");
                    }
                    catch (Exception e)
                    {
                        TcpClient client;
                        if (subscribers.TryGetValue(key, out client))
                            client.Close();
                        subscribers.Remove(key);
                        Console.WriteLine("Event " + eventName + " to " + key + ": " + e.Message);
                    }
            }
        }

        /// <summary>
        /// Raises CbIOManager.InputEdge for each input that changed, CBReader.Badge for a new badge and
        /// CORE.DevMonitor (Attached 1 or 0) when a USB drive folder (\USB HD, \USB HD2) appears or goes.
        /// </summary>
        static void Poll()
        {
            Dictionary<string, string> last = Commands.State();
            string[] usbDrives = { "\\USB HD", "\\USB HD2" };
            int lastDrives = usbDrives.Count(Directory.Exists);
            while (true)
            {
                Thread.Sleep(200);
                Dictionary<string, string> state = Commands.State();
                foreach (string key in state.Keys.Union(last.Keys).Where(k => k.StartsWith("Input")).ToList())
                    if (Commands.On(state, key) != Commands.On(last, key))
                        Signal("CbIOManager.InputEdge", "<In>" + key.Substring(5) + "</In><Status>" + Commands.Flag(Commands.On(state, key)) + "</Status>");
                string badge, lastBadge;
                state.TryGetValue("Badge", out badge);
                last.TryGetValue("Badge", out lastBadge);
                if (!string.IsNullOrEmpty(badge) && badge != lastBadge)
                {
                    string[] parts = badge.Split(',');
                    Signal("CBReader.Badge", new XElement("Number", new XAttribute("Value", parts[0])).ToString()
                        + new XElement("IstanceName", new XAttribute("Value", parts.Length > 1 ? parts[1] : "Reader1")));
                }
                int drives = usbDrives.Count(Directory.Exists);
                if (drives != lastDrives)
                    Signal("CORE.DevMonitor", "<Device Attached=\"" + (drives > lastDrives ? 1 : 0) + "\"/>");
                lastDrives = drives;
                last = state;
            }
        }
    }
}
