// Stand-in for the parts of the BranoMex InternetPack socket library that the repo lacks and SeltaTro
// calls: the socket connection, the TCP client and async worker under the SuperTCP channel, the HTTP
// server under IpHttpServerChannel, and the FTP client of the update check. Compiled into SeltaTro.dll.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BranoMex.InternetPack
{
    public enum DnsResolveType { Once, Always }

    /// <summary>One TCP connection: whole-buffer reads and writes, sync or async, and text lines.</summary>
    public class Connection : IDisposable
    {
        readonly Socket fSocket;
        readonly NetworkStream fStream;
        readonly byte[] fLineBuffer = new byte[1];

        public Connection(Socket aSocket)
        {
            fSocket = aSocket;
            fSocket.NoDelay = true;
            fStream = new NetworkStream(aSocket, false);
        }

        public event EventHandler AsyncDisconnect;
        public event EventHandler AsyncHaveIncompleteData;

        public Encoding Encoding { get; set; } = Encoding.ASCII;
        public bool Connected { get { try { return fSocket.Connected; } catch (ObjectDisposedException) { return false; } } }
        public EndPoint RemoteEndPoint { get { return fSocket.RemoteEndPoint; } }
        public EndPoint LocalEndPoint { get { return fSocket.LocalEndPoint; } }
        public Stream Stream { get { return fStream; } }

        /// <summary>Reads up to aCount bytes; fewer only when the peer closes.</summary>
        public int Read(byte[] aBuffer, int aOffset, int aCount)
        {
            int done = 0;
            while (done < aCount)
            {
                int n = fStream.Read(aBuffer, aOffset + done, aCount - done);
                if (n == 0) break;
                done += n;
            }
            return done;
        }

        public int Receive(byte[] aBuffer, int aOffset, int aCount) { return fStream.Read(aBuffer, aOffset, aCount); }
        public void Write(byte[] aBuffer, int aOffset, int aCount) { fStream.Write(aBuffer, aOffset, aCount); }
        public void Send(byte[] aBuffer) { Write(aBuffer, 0, aBuffer.Length); }

        public IAsyncResult BeginRead(byte[] aBuffer, int aOffset, int aCount, AsyncCallback aCallback, object aState)
        {
            Task<int> t = Task.Factory.StartNew(s =>
            {
                int done = 0;
                while (done < aCount)
                {
                    int n;
                    try { n = fStream.Read(aBuffer, aOffset + done, aCount - done); }
                    catch (IOException) { n = 0; }
                    catch (ObjectDisposedException) { n = 0; }
                    if (n == 0)
                    {
                        if (AsyncDisconnect != null) AsyncDisconnect(this, EventArgs.Empty);
                        break;
                    }
                    done += n;
                    if (done < aCount && AsyncHaveIncompleteData != null) AsyncHaveIncompleteData(this, EventArgs.Empty);
                }
                return done;
            }, aState, TaskCreationOptions.LongRunning);
            if (aCallback != null) t.ContinueWith(x => aCallback(x));
            return t;
        }

        public int EndRead(IAsyncResult aResult)
        {
            try { return ((Task<int>)aResult).Result; }
            catch (AggregateException e) { throw e.InnerException; }
        }

        public IAsyncResult BeginWrite(byte[] aBuffer, int aOffset, int aCount, AsyncCallback aCallback, object aState)
        {
            Task t = Task.Factory.StartNew(s => fStream.Write(aBuffer, aOffset, aCount), aState);
            if (aCallback != null) t.ContinueWith(x => aCallback(x));
            return t;
        }

        public void EndWrite(IAsyncResult aResult)
        {
            try { ((Task)aResult).Wait(); }
            catch (AggregateException e) { throw e.InnerException; }
        }

        public string ReadLine()
        {
            List<byte> line = new List<byte>();
            while (true)
            {
                if (fStream.Read(fLineBuffer, 0, 1) == 0)
                {
                    if (line.Count == 0) throw new IOException("Connection closed");
                    break;
                }
                if (fLineBuffer[0] == '\n') break;
                line.Add(fLineBuffer[0]);
            }
            if (line.Count > 0 && line[line.Count - 1] == '\r') line.RemoveAt(line.Count - 1);
            return Encoding.GetString(line.ToArray());
        }

        public void WriteLine(string aLine)
        {
            byte[] b = Encoding.GetBytes(aLine + "\r\n");
            Write(b, 0, b.Length);
        }

        public void Disconnect()
        {
            try { fSocket.Shutdown(SocketShutdown.Both); } catch (SocketException) { } catch (ObjectDisposedException) { }
            Close();
        }

        public void Close()
        {
            fStream.Dispose();
            fSocket.Close();
        }

        public void Dispose() { Close(); }
    }

    public class Client : IDisposable
    {
        public string HostName { get; set; }
        public IPAddress HostAddress { get; set; }
        public int Port { get; set; }
        public bool EnableNagle { get; set; }
        public DnsResolveType DnsResolveType { get; set; }
        public Type ConnectionClass { get; set; }
        public object ConnectionFactory { get; set; }

        public Connection Connect(string aHost, int aPort)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IPAddress ip;
                if (IPAddress.TryParse(aHost, out ip)) s.Connect(ip, aPort);
                else s.Connect(aHost, aPort);
            }
            catch
            {
                s.Close();
                throw;
            }
            return new Connection(s);
        }

        public Connection Connect() { return Connect(HostAddress != null ? HostAddress.ToString() : HostName, Port); }

        public virtual void Dispose() { }
    }

    /// <summary>Runs the protocol of one connection on the connection's own async callbacks.</summary>
    public abstract class AsyncWorker
    {
        public Connection DataConnection { get; set; }
        public object Owner { get; set; }

        public void Setup() { DoSetup(); }
        protected abstract void DoSetup();

        public virtual void Done()
        {
            try { if (DataConnection != null) DataConnection.Close(); } catch (ObjectDisposedException) { }
        }
    }
}

namespace BranoMex.InternetPack.Http
{
    public class HttpRequestInvalidException : Exception
    {
        public HttpRequestInvalidException(int aCode, string aMessage) : base(aMessage) { Code = aCode; }
        public int Code { get; private set; }
    }

    public class HttpHeader
    {
        public HttpHeader(string aName, string aValue) { Name = aName; Value = aValue; }
        public string Name { get; private set; }
        public string Value { get; set; }
    }

    /// <summary>The first line and the header fields of a request or response.</summary>
    public class HttpHeaders
    {
        readonly List<HttpHeader> fHeaders = new List<HttpHeader>();

        public string RequestType { get; set; }
        public string RequestPath { get; set; }
        public string Version { get; set; } = "1.1";
        public int Code { get; set; } = 200;
        public string ResponseText { get; set; } = "OK";

        public HttpHeader this[string aName]
        {
            get { return fHeaders.Find(h => string.Equals(h.Name, aName, StringComparison.OrdinalIgnoreCase)); }
        }

        public string GetHeaderValue(string aName)
        {
            HttpHeader h = this[aName];
            return h == null ? null : h.Value;
        }

        public void SetHeaderValue(string aName, string aValue)
        {
            HttpHeader h = this[aName];
            if (h != null) h.Value = aValue;
            else fHeaders.Add(new HttpHeader(aName, aValue));
        }

        public string ContentType
        {
            get { return GetHeaderValue("Content-Type"); }
            set { SetHeaderValue("Content-Type", value); }
        }

        public void SetResponseHeader(string aVersion, int aCode, string aText)
        {
            Version = aVersion;
            Code = aCode;
            ResponseText = aText;
        }

        internal IEnumerable<HttpHeader> All { get { return fHeaders; } }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(RequestType != null ? RequestType + " " + RequestPath + " HTTP/" + Version : "HTTP/" + Version + " " + Code + " " + ResponseText).Append("\r\n");
            foreach (HttpHeader h in fHeaders) sb.Append(h.Name).Append(": ").Append(h.Value).Append("\r\n");
            return sb.ToString();
        }
    }

    public class QueryStringCollection : Dictionary<string, string>
    {
        public QueryStringCollection() : base(StringComparer.OrdinalIgnoreCase) { }
        public bool Contains(string aKey) { return ContainsKey(aKey); }
    }

    public class HttpServerRequest
    {
        public HttpHeaders Header { get; } = new HttpHeaders();
        public QueryStringCollection QueryString { get; } = new QueryStringCollection();
        public string Path { get; internal set; }
        public Stream ContentStream { get; internal set; }
        public bool HasContentLength { get { return Header["Content-Length"] != null; } }
        public long ContentLength { get { long l; return long.TryParse(Header.GetHeaderValue("Content-Length"), out l) ? l : 0; } }

        public string ContentString
        {
            get
            {
                ContentStream.Position = 0;
                string s = new StreamReader(ContentStream, Encoding.UTF8).ReadToEnd();
                ContentStream.Position = 0;
                return s;
            }
        }
    }

    public class HttpServerResponse
    {
        public HttpHeaders Header { get; } = new HttpHeaders();
        public int Code { get { return Header.Code; } set { Header.Code = value; } }
        public string ResponseText { get { return Header.ResponseText; } set { Header.ResponseText = value; } }
        public Stream ContentStream { get; set; }
        public bool CloseStream { get; set; }

        public string ContentString
        {
            set { ContentStream = new MemoryStream(Encoding.UTF8.GetBytes(value ?? "")); CloseStream = true; }
        }

        public void SendError(int aCode, string aMessage, Exception aException)
        {
            SendErrorWithCustomBody(aCode, aMessage, "<html><body><h1>" + aCode + " " + WebUtility.HtmlEncode(aMessage) + "</h1></body></html>");
        }

        public void SendErrorWithCustomBody(int aCode, string aText, string aBody)
        {
            Header.SetResponseHeader("1.1", aCode, (aText ?? "").Replace("\r", " ").Replace("\n", " "));
            Header.ContentType = "text/html";
            ContentString = aBody;
        }
    }

    public class OnHttpRequestArgs : EventArgs
    {
        public OnHttpRequestArgs(Connection aConnection, HttpServerRequest aRequest, HttpServerResponse aResponse)
        {
            Connection = aConnection;
            Request = aRequest;
            Response = aResponse;
        }
        public Connection Connection { get; private set; }
        public HttpServerRequest Request { get; private set; }
        public HttpServerResponse Response { get; private set; }
    }

    public delegate void OnHttpRequestHandler(object sender, OnHttpRequestArgs ea);

    /// <summary>An HTTP/1.1 server: one thread per connection, keep-alive, Content-Length bodies.</summary>
    public class HttpServer : IDisposable
    {
        TcpListener fListener;
        Thread fThread;

        public int Port { get; set; } = 80;
        public string ServerName { get; set; }
        public bool KeepAlive { get; set; } = true;
        public bool Active { get { return fListener != null; } }
        public event OnHttpRequestHandler OnHttpRequest;

        public void Open()
        {
            fListener = new TcpListener(IPAddress.Any, Port);
            fListener.Start();
            TcpListener l = fListener;
            fThread = new Thread(() => Listen(l)) { IsBackground = true, Name = "HttpServer:" + Port };
            fThread.Start();
        }

        public void Close()
        {
            TcpListener l = fListener;
            fListener = null;
            if (l != null) l.Stop();
        }

        public void Dispose() { Close(); }

        void Listen(TcpListener aListener)
        {
            while (true)
            {
                Socket s;
                try { s = aListener.AcceptSocket(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                new Thread(() => Serve(new Connection(s))) { IsBackground = true }.Start();
            }
        }

        void Serve(Connection aConnection)
        {
            aConnection.Encoding = Encoding.GetEncoding(28591);
            try
            {
                bool keep = true;
                while (keep)
                {
                    string first;
                    try { first = aConnection.ReadLine(); }
                    catch (IOException) { break; }
                    if (first.Length == 0) continue;
                    HttpServerRequest req = new HttpServerRequest();
                    string[] parts = first.Split(' ');
                    req.Header.RequestType = parts[0].ToUpperInvariant();
                    req.Header.RequestPath = parts.Length > 1 ? parts[1] : "/";
                    req.Header.Version = parts.Length > 2 && parts[2].StartsWith("HTTP/") ? parts[2].Substring(5) : "1.0";
                    string line;
                    while ((line = aConnection.ReadLine()).Length > 0)
                    {
                        int c = line.IndexOf(':');
                        if (c > 0) req.Header.SetHeaderValue(line.Substring(0, c).Trim(), line.Substring(c + 1).Trim());
                    }
                    string path = req.Header.RequestPath;
                    int q = path.IndexOf('?');
                    req.Path = q >= 0 ? path.Substring(0, q) : path;
                    if (q >= 0)
                        foreach (string kv in path.Substring(q + 1).Split('&'))
                        {
                            if (kv.Length == 0) continue;
                            int e = kv.IndexOf('=');
                            req.QueryString[Uri.UnescapeDataString(e < 0 ? kv : kv.Substring(0, e))] = e < 0 ? "" : Uri.UnescapeDataString(kv.Substring(e + 1));
                        }
                    byte[] body = new byte[req.ContentLength];
                    aConnection.Read(body, 0, body.Length);
                    req.ContentStream = new MemoryStream(body);

                    HttpServerResponse resp = new HttpServerResponse();
                    resp.Header.Version = req.Header.Version;
                    try
                    {
                        if (OnHttpRequest != null) OnHttpRequest(this, new OnHttpRequestArgs(aConnection, req, resp));
                    }
                    catch (Exception ex)
                    {
                        resp.SendError(500, ex.Message, ex);
                    }
                    keep = KeepAlive && req.Header.Version == "1.1" && !string.Equals(req.Header.GetHeaderValue("Connection"), "close", StringComparison.OrdinalIgnoreCase);
                    SendResponse(aConnection, req, resp, keep);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                try { aConnection.Close(); } catch (ObjectDisposedException) { }
            }
        }

        void SendResponse(Connection aConnection, HttpServerRequest aRequest, HttpServerResponse aResponse, bool aKeepAlive)
        {
            MemoryStream body = new MemoryStream();
            if (aResponse.ContentStream != null)
            {
                if (aResponse.ContentStream.CanSeek) aResponse.ContentStream.Position = 0;
                aResponse.ContentStream.CopyTo(body);
                if (aResponse.CloseStream) aResponse.ContentStream.Close();
            }
            if (aResponse.Header.ContentType == null) aResponse.Header.ContentType = "text/html";
            if (ServerName != null && aResponse.Header["Server"] == null) aResponse.Header.SetHeaderValue("Server", ServerName);
            aResponse.Header.SetHeaderValue("Content-Length", body.Length.ToString(CultureInfo.InvariantCulture));
            aResponse.Header.SetHeaderValue("Connection", aKeepAlive ? "Keep-Alive" : "close");
            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/").Append(aResponse.Header.Version).Append(' ').Append(aResponse.Code).Append(' ').Append(aResponse.ResponseText).Append("\r\n");
            foreach (HttpHeader h in aResponse.Header.All) sb.Append(h.Name).Append(": ").Append(h.Value).Append("\r\n");
            sb.Append("\r\n");
            byte[] head = Encoding.GetEncoding(28591).GetBytes(sb.ToString());
            aConnection.Write(head, 0, head.Length);
            if (aRequest.Header.RequestType != "HEAD") aConnection.Write(body.GetBuffer(), 0, (int)body.Length);
        }
    }
}

namespace BranoMex.InternetPack.Ftp
{
    public enum FtpState { None, Connected, LoggedIn, Transfer }

    /// <summary>One entry of a directory listing in the Unix "ls -l" form.</summary>
    public class FtpListingItem
    {
        public string FileName { get; set; }
        public DateTime FileDate { get; set; }
        public long Size { get; set; }
        public bool Directory { get; set; }

        static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        public static FtpListingItem Parse(string aLine)
        {
            string[] p = aLine.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length < 9) return null;
            FtpListingItem i = new FtpListingItem { Directory = p[0].StartsWith("d"), FileName = p[8] };
            long size;
            long.TryParse(p[4], out size);
            i.Size = size;
            int month = Array.IndexOf(Months, p[5]) + 1;
            int day = int.Parse(p[6], CultureInfo.InvariantCulture);
            if (p[7].Contains(":"))
            {
                string[] hm = p[7].Split(':');
                DateTime d = new DateTime(DateTime.Now.Year, Math.Max(month, 1), day, int.Parse(hm[0]), int.Parse(hm[1]), 0);
                if (d > DateTime.Now.AddDays(1)) d = d.AddYears(-1);
                i.FileDate = d;
            }
            else
                i.FileDate = new DateTime(int.Parse(p[7], CultureInfo.InvariantCulture), Math.Max(month, 1), day);
            return i;
        }
    }

    public class FtpListing : List<FtpListingItem> { }

    public class FtpTransferEventArgs : EventArgs { }

    /// <summary>An FTP client (RFC 959): login, CWD/PWD, LIST, RETR, DELE, MKD/RMD, passive or active data.</summary>
    public class FtpClient : Client
    {
        Connection fControl;

        public string UserName { get; set; }
        public string Password { get; set; }
        public string Account { get; set; }
        public bool Passive { get; set; } = true;
        public bool ShowHiddenFiles { get; set; }
        public bool AutoRetrieveListing { get; set; }
        public Encoding Encoding { get; set; } = Encoding.ASCII;
        public FtpListing CurrentDirectoryContents { get; private set; } = new FtpListing();
        public bool Connected { get { return fControl != null && fControl.Connected; } }

        public FtpClient() { Port = 21; }

        string Command(string aCommand, params int[] aExpected)
        {
            if (aCommand != null) fControl.WriteLine(aCommand);
            string line = fControl.ReadLine();
            string code = line.Length >= 3 ? line.Substring(0, 3) : line;
            if (line.Length > 3 && line[3] == '-')
                while (!(line = fControl.ReadLine()).StartsWith(code + " ")) { }
            int c;
            int.TryParse(code, out c);
            if (Array.IndexOf(aExpected, c) < 0) throw new FtpException(c, line);
            return line;
        }

        public void Open()
        {
            fControl = Connect(HostAddress != null ? HostAddress.ToString() : HostName, Port);
            fControl.Encoding = Encoding;
            Command(null, 220);
        }

        public void Login()
        {
            string r = Command("USER " + UserName, 230, 331);
            if (r.StartsWith("331")) Command("PASS " + Password, 230, 202);
            Command("TYPE I", 200);
        }

        public void Close()
        {
            if (fControl == null) return;
            try { Command("QUIT", 221); } catch (Exception) { }
            try { fControl.Close(); } catch (ObjectDisposedException) { }
            fControl = null;
        }

        public override void Dispose() { Close(); }

        public void ChangeDirectory(string aDirectory)
        {
            Command("CWD " + aDirectory, 250, 200);
            if (AutoRetrieveListing) List();
        }

        public string GetCurrentDirectory()
        {
            string r = Command("PWD", 257);
            int a = r.IndexOf('"'), b = r.LastIndexOf('"');
            return a >= 0 && b > a ? r.Substring(a + 1, b - a - 1) : r.Substring(4);
        }

        public void Delete(string aFile) { Command("DELE " + aFile, 250); }
        public void MakeDirectory(string aDirectory) { Command("MKD " + aDirectory, 257); }
        public void RemoveDirectory(string aDirectory) { Command("RMD " + aDirectory, 250); }

        public void RemoveDirectory(string aDirectory, bool aRecursive)
        {
            if (aRecursive)
            {
                ChangeDirectory(aDirectory);
                List();
                foreach (FtpListingItem i in CurrentDirectoryContents.ToArray())
                    if (i.Directory) RemoveDirectory(i.FileName, true); else Delete(i.FileName);
                ChangeDirectory("..");
            }
            RemoveDirectory(aDirectory);
        }

        Connection OpenData(string aCommand)
        {
            if (Passive)
            {
                string r = Command("PASV", 227);
                string[] n = r.Substring(r.IndexOf('(') + 1).TrimEnd(')', '.', ' ').Split(',');
                Connection data = Connect(string.Join(".", n, 0, 4), int.Parse(n[4]) * 256 + int.Parse(n[5]));
                Command(aCommand, 150, 125);
                return data;
            }
            TcpListener l = new TcpListener(((IPEndPoint)fControl.LocalEndPoint).Address, 0);
            l.Start();
            try
            {
                IPEndPoint ep = (IPEndPoint)l.LocalEndpoint;
                Command("PORT " + ep.Address.ToString().Replace('.', ',') + "," + (ep.Port / 256) + "," + (ep.Port % 256), 200);
                Command(aCommand, 150, 125);
                return new Connection(l.AcceptSocket());
            }
            finally { l.Stop(); }
        }

        public string List() { return List(ShowHiddenFiles); }

        /// <summary>Reads the directory listing into CurrentDirectoryContents and gives its text.</summary>
        public string List(bool aShowHidden)
        {
            FtpListing result = new FtpListing();
            StringBuilder text = new StringBuilder();
            Connection data = OpenData(aShowHidden ? "LIST -a" : "LIST");
            data.Encoding = Encoding;
            try
            {
                while (true)
                {
                    string line;
                    try { line = data.ReadLine(); } catch (IOException) { break; }
                    text.AppendLine(line);
                    FtpListingItem i = FtpListingItem.Parse(line);
                    if (i != null && i.FileName != "." && i.FileName != "..") result.Add(i);
                }
            }
            finally { data.Close(); }
            Command(null, 226, 250);
            CurrentDirectoryContents = result;
            return text.ToString();
        }

        public void Retrieve(FtpListingItem aItem, Stream aTarget) { Retrieve(aItem.FileName, aItem.Size, aTarget); }

        public void Retrieve(string aFile, long aSize, Stream aTarget)
        {
            Connection data = OpenData("RETR " + aFile);
            try { data.Stream.CopyTo(aTarget); }
            finally { data.Close(); }
            Command(null, 226, 250);
        }
    }
}
