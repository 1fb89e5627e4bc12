using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;

namespace Modbus
{
  /// <summary>
  /// Creates and hosts a TCP/IP connection
  /// </summary>
  public class TcpPort : System.ComponentModel.Component
  {
    protected Socket Client = null;
    private Thread worker;

    public delegate void ConnectionHandler(object Sender);
    public delegate void DataHandler(object Sender, byte[] Data);
    public event ConnectionHandler OnConnected;
    public event ConnectionHandler OnConnectionLost;
    public event DataHandler OnDataReceived;
    public event ConnectionHandler OnDisconnected;

    /// <summary>
    /// Gets or sets the remote host name or IP address
    /// </summary>
    public string Host { get; set; }

    /// <summary>
    /// Gets or sets the <see cref="T:Control" /> which can be used to invoked event handlers through.
    /// </summary>
    public System.Windows.Forms.Control InvokeThrough { get; set; }

    /// <summary>
    /// Returns if the port has a pending connection
    /// </summary>
    public bool Active
    {
      // A socket that was created but never connected reports false here, which also ends the read
      // loop.
      get { return Client != null ? Client.Connected : false; }
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing) Disconnect();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    /// <summary>
    /// Creates a new instance of the TcpPort class
    /// </summary>
    public TcpPort()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Creates a new instance of the TcpPort class within the specified container
    /// </summary>
    public TcpPort(IContainer container)
    {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      container.Add(this);

      InitializeComponent();
    }

    private int _ConnectionTimeOut = 2000;

    /// <summary>
    /// Gets or sets the time-out value (in milliseconds) for connection request to host
    /// </summary>
    public int ConnectionTimeOut
    {
      get { return _ConnectionTimeOut; }
      set { _ConnectionTimeOut = value; }
    }

    /// <summary>
    /// Gets or sets the port number
    /// </summary>
    public int Port { get; set; }

    /// <summary>
    /// Establishes the network connection
    /// </summary>
    public void Connect()
    {
      // Calling Connect on a live connection does nothing.
      if (Active)
        return;

      if (string.IsNullOrEmpty(Host))
        throw new Exception("Please specify the remote host name or IP address");

      if ((this.Port < 1) || (this.Port > 65535))
        throw new Exception("Please specify a valid port number");

      // convert possible host name to valid IP address
      IPAddress _addy = null;
      UriHostNameType _hnType = System.Uri.CheckHostName(this.Host);
      if (_hnType == System.UriHostNameType.Dns)
      {
        IPHostEntry _host = Dns.GetHostEntry(this.Host);
        // Only the first IPv4 address is used. A name with no IPv4 address leaves _addy null, and
        // the endpoint constructor then throws.
        _addy = _host.AddressList.FirstOrDefault(a => (a.AddressFamily == AddressFamily.InterNetwork));
      }
      else
      {
        _addy = IPAddress.Parse(this.Host);
      }

      IPEndPoint _remoteEP = new IPEndPoint(_addy, this.Port);
      
      this.Client = new Socket(_addy.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
      try
      {
        IAsyncResult result = this.Client.BeginConnect(_remoteEP, null, null);
        // Blocks the calling thread for at most ConnectionTimeOut milliseconds.
        bool connectSuccess = result.AsyncWaitHandle.WaitOne(this.ConnectionTimeOut, true);
        if (connectSuccess)
        {
          this.Client.EndConnect(result);
          if (OnConnected != null)
            OnConnected(this);
        }
        else
          throw new Exception(string.Format("Time Out Connecting to {0}:{1}", this.Host, this.Port));
      }
      finally
      {
        // The reader starts even after a timeout throws; its loop exits at once because Active is
        // false.
        worker = new Thread(DoWork);
        worker.IsBackground = true;
        worker.Start();
      }
    }

    protected virtual void DoDataReceived(byte[] Data)
    {
      if ( this.OnDataReceived != null)
      {
        if ( this.InvokeThrough == null)
          OnDataReceived(this, Data);
        else
          this.InvokeThrough.Invoke(OnDataReceived, this, Data);
      }
    }

    protected virtual void DoConnectionLost()
    {
      if (OnConnectionLost != null)
      {
        if (this.InvokeThrough == null)
          OnConnectionLost(this);
        else
          this.InvokeThrough.Invoke(OnConnectionLost, this);
      }
    }

    private void DoWork()
    {
      string s = string.Empty;
      while (this.Active)
      {
        try
        {
          if (this.Client == null)
            continue;

          // Readable with nothing available means the peer closed the connection. The poll waits
          // 1000 microseconds.
          if ((this.Client.Poll(1000, SelectMode.SelectRead) && (this.Client.Available == 0)))
          {
            // Check Client's connection...
            Trace.WriteLine("Connection lost");
            DoConnectionLost();
            // Disconnect clears Client, so Active turns false and the loop ends.
            Disconnect();
          }
          else
          {
            // Wait until data the arrives
            if (this.Client.Available > 0)
            {
              // Whatever bytes are buffered are passed on as one chunk, with no message framing,
              // so a reading can arrive split across events.
              byte[] tmp = new byte[this.Client.Available];
              int count = this.Client.Receive(tmp, 0, tmp.Length, SocketFlags.None);
              if (count > 0)
              {
                DoDataReceived(tmp);
              }
            }
          }
          // Incoming data is checked about every 250 ms.
          Thread.Sleep(250);
        }
        catch (Exception ex)
        {
          // Errors are only traced; the loop keeps running while Active is true.
          Trace.WriteLine(ex.ToString());
        }
      }
    }

    /// <summary>
    /// Establishes the network connection
    /// </summary>
    /// <param name="Host">The DNS hostname or IP address of the remote device</param>
    /// <param name="Port">The port number</param>
    public void Connect(string Host, int Port)
    {
      this.Host = Host;
      this.Port = Port;
      this.Connect();
    }

    /// <summary>
    /// Closes the network connection
    /// </summary>
    public void Disconnect()
    {
      if (this.Client != null)
      {
        if (this.Client.Connected)
        {
          this.Client.Shutdown(SocketShutdown.Both);
          this.Client.Close();
        }

        try
        {
          if (OnDisconnected != null)
          {
            if (this.InvokeThrough == null)
              OnDisconnected(this);
            else
              this.InvokeThrough.Invoke(OnDisconnected, this);
          }
        }
        finally
        {
          // Client is cleared even if an OnDisconnected handler throws.
          this.Client = null;
        }
      }
    }

    /// <summary>
    /// Sends the specified network characters
    /// </summary>
    /// <param name="Data">The string that is to be sent</param>
    public void Send(string Data)
    {
      if (this.Client != null)
      {
        // ASCII encoding sends characters above 0x7F as '?'.
        Client.Send(System.Text.Encoding.ASCII.GetBytes(Data));
      }
    }

    /// <summary>
    /// Sends the specified network byte array
    /// </summary>
    /// <param name="Data">The data that is to be sent</param>
    public void Send(byte[] Data)
    {
      if (this.Client != null)
      {
        Client.Send(Data);
      }
    }

    private void SendToLog(string Direction, byte[] Data)
    {
      if (Data!=null && Data.Length>0)
      {
        string msg = string.Empty;
        for (int i = 0; i < Data.Length; i++)
        {
          msg = string.Format("{0}{1:x2}", msg, Data[i]);
        }
        Trace.WriteLine(string.Format("{0}: {1}", Direction, msg));
      }
    }
  }
}
