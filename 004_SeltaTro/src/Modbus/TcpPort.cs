using System;
using System.Linq;
using System.Text;

namespace Modbus
{
  public class TcpPort : System.ComponentModel.Component
  {
    #region Delegates and event handlers

    /// <summary>
    /// Delegate for all events related to a connection being made, lost or terminated
    /// </summary>
    /// <param name="Sender">TcpPort instance which raised the event</param>
    public delegate void ConnectionHandler(object Sender);

    /// <summary>
    /// Delegate for all events related to receiving data
    /// </summary>
    /// <param name="Sender">TcpPort instance which raised the event</param>
    /// <param name="Data">An array of all data bytes received</param>
    public delegate void DataHandler(object Sender, byte[] Data);

    /// <summary>
    /// Event raised when a connection to a remote host is established
    /// </summary>
    public event ConnectionHandler OnConnected;

    /// <summary>
    /// Event raised when a connection to a remote host is terminated without a call to Disconnect
    /// </summary>
    public event ConnectionHandler OnConnectionLost;

    /// <summary>
    /// Event raised when data is received from a remote host
    /// </summary>
    public event DataHandler OnDataReceived;

    /// <summary>
    /// Event raised when a connection to a remote host is terminated via the Disconnect call
    /// </summary>
    public event ConnectionHandler OnDisconnected;

    #endregion

    private System.Threading.Thread worker;
    protected System.Net.Sockets.Socket Client;
    private int _ConnectionTimeOut = 2000;


    private System.ComponentModel.IContainer components = null;

    #region Constructors

    /// <summary>
    /// Create instance of the class
    /// </summary>
    public TcpPort()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Create instance of the class
    /// </summary>
    /// <param name="container"></param>
    public TcpPort(System.ComponentModel.IContainer container)
    {
      // Adding to the container lets the container dispose this component.
      container.Add(this);
      InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Attempt to establish a connection to a device
    /// </summary>
    public void Connect()
    {
      // Calling Connect again while the socket is connected does nothing.
      if (Active) return;
      if (string.IsNullOrEmpty(Host)) throw new Exception("Please specify the remote host name or IP address");
      if (Port < 1 || Port > 65535) throw new Exception("Please specify a valid port number");
      System.Net.IPHostEntry ipHost;
      System.Net.IPAddress ipAddress = null;
      System.UriHostNameType type = System.Uri.CheckHostName(Host);
      if (type == System.UriHostNameType.Dns)
      {
        ipHost = System.Net.Dns.GetHostEntry(Host);
        // Only IPv4 addresses are taken; if the host resolves to none, ipAddress stays null.
        ipAddress = ipHost.AddressList.FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
      }
      else
      {
        // Used for IP literals; a host that is neither a DNS name nor a valid address makes Parse
        // throw.
        ipAddress = System.Net.IPAddress.Parse(Host);
      }
      System.Net.IPEndPoint ipEndPoint = new System.Net.IPEndPoint(ipAddress, Port);
      Client = new System.Net.Sockets.Socket(ipAddress.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
      try
      {
        IAsyncResult result = Client.BeginConnect(ipEndPoint, null, null);


        // Blocks the caller for up to ConnectionTimeOut milliseconds, 2000 by default.
        bool success = result.AsyncWaitHandle.WaitOne(ConnectionTimeOut, true);
        if (success)
        {
          Client.EndConnect(result);
          // Raised on the thread that called Connect, not through InvokeThrough.
          if (OnConnected != null) OnConnected(this);

        }
        else
        {
          throw new Exception(string.Format("Time Out Connecting to {0}:{1}", Host, Port));
        }
      }
      finally
      {
        // The worker is started even when the wait times out or throws; its loop ends at once
        // unless the socket is connected.
        worker = new System.Threading.Thread(DoWork);
        worker.IsBackground = true;
        worker.Start();
      }
    }

    protected virtual void DoDataReceived(byte[] Data)
    {
      if (OnDataReceived != null)
      {
        // Control.Invoke is synchronous, so the worker waits until the UI thread has run the
        // handler.
        if (InvokeThrough == null)
          this.OnDataReceived(this, Data);
        else InvokeThrough.Invoke(OnDataReceived, this, Data);
      }
    }

    protected virtual void DoConnectionLost()
    {
      if (OnConnectionLost != null)
      {
        if (InvokeThrough == null)
          this.OnConnectionLost(this);
        else InvokeThrough.Invoke(OnConnectionLost, this);

      }
    }

    private void DoWork()
    {
      while (Active)
      {
        try
        {
          // Disconnect on another thread can null Client after the loop check; the next pass then
          // sees Active as false.
          if (Client == null) continue;

          // Poll reports readable both when data is waiting and when the remote side has closed;
          // readable with nothing available is taken as a closed connection. The poll waits at
          // most 1000 microseconds.
          if (Client.Poll(1000, System.Net.Sockets.SelectMode.SelectRead) && Client.Available == 0)
          {
            System.Diagnostics.Trace.WriteLine("Connection lost");
            DoConnectionLost();
            // By this point Client.Connected may already be false, so Shutdown is skipped, but
            // OnDisconnected is still raised (through InvokeThrough when set) and Client is set to
            // null, which ends the loop.
            Disconnect();
          }
          else
          {
            if (Client.Available > 0)
            {
              byte[] rxBuf = new byte[Client.Available];
              int bytesRead = Client.Receive(rxBuf, 0, rxBuf.Length, 0);

              if (bytesRead > 0)
              {
                DoDataReceived(rxBuf);
              }

            }

          }
          // Data is polled every 250 ms, so a message arriving in pieces may come through several
          // OnDataReceived events.
          System.Threading.Thread.Sleep(250);
        }
        catch (System.Exception ex)
        {
          // Errors are only traced and the loop keeps running while the socket stays connected.
          System.Diagnostics.Trace.WriteLine(ex.ToString());
        }

      }

    }

    /// <summary>
    /// Connect to a device using a user specified host name and port number
    /// </summary>
    /// <param name="Host">Host name or IP address</param>
    /// <param name="Port">Port number to connect to</param>
    public void Connect(string Host, int Port)
    {
      this.Host = Host;
      this.Port = Port;
      Connect();
    }
    /// <summary>
    /// Disconnect from the device
    /// </summary>
    public void Disconnect()
    {
      if (Client != null)
      {
        if (Client.Connected)
        {
          Client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
          Client.Close();
        }
        try
        {
          // OnDisconnected is raised whenever a socket exists, even one that had already dropped.
          if (OnDisconnected != null)
          {
            if (InvokeThrough == null)
              OnDisconnected(this);
            else InvokeThrough.Invoke(OnDisconnected, this);
          }
        }
        finally
        {
          // Cleared even if a handler throws, so Active turns false and the worker stops.
          Client = null;
        }
      }
    }
    /// <summary>
    /// Send character data to the device
    /// </summary>
    /// <param name="Data">A string containing the characters to send</param>
    public void Send(string Data)
    {
      if (Client != null)
      {
        // ASCII encoding turns characters above 127 into '?'.
        Client.Send(System.Text.Encoding.ASCII.GetBytes(Data));

      }
    }
    /// <summary>
    /// Send binary data to the device
    /// </summary>
    /// <param name="Data">An array containing the bytes to send</param>
    public void Send(byte[] Data)
    {
      if (Client != null)
      {
        Client.Send(Data);

      }
    }
    private void SendToLog(string Direction, byte[] Data)
    {
      if (Data != null)
      {
        if (Data.Length > 0)
        {
          string z = string.Empty;
          for (int t = 0; t < Data.Length; t++)
          {
            // Each byte becomes two lowercase hex digits, e.g. {0x0A, 0xFF} gives "0aff".
            z = string.Format("{0}{1:x2}", z, Data[t]);
          }
          System.Diagnostics.Trace.WriteLine(string.Format("{0}: {1}", Direction, z));
        }
      }
    }
    /// <summary>
    /// Release resources used by the class
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing) Disconnect();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    private string _Host;


    public string Host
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

    private System.Windows.Forms.Control _InvokeThrough = null;
    /// <summary>
    /// This control is normally used to force all DataRecevived events onto
    /// a standard thread which can manupilate UI controls on a form
    /// </summary>
    public System.Windows.Forms.Control InvokeThrough
    {
      get
      {
        return _InvokeThrough;
      }
      set
      {
        _InvokeThrough = value;
      }
    }
    /// <summary>
    /// Returns the active statu of the connection
    /// </summary>
    public bool Active
    {
      get
      {
        return (Client != null) && Client.Connected;
      }
    }
    /// <summary>
    /// Returns/Sets the Connection Time Out value in (ms)
    /// </summary>
    public int ConnectionTimeOut
    {
      get
      {
        return _ConnectionTimeOut;
      }
      set
      {
        _ConnectionTimeOut = value;
      }
    }

    private int _Port;


    public int Port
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
  }
}
