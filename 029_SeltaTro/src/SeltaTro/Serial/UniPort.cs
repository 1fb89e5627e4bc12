/*
 * A component that exposes one character stream over three transports chosen by Mode: a serial
 * port through the Port class, an outbound TCP connection read by a polling background worker, or
 * a listening SimpleTCPServer. Open reads Mode, Port, Host, Baud, DataBits and Parity, so these
 * must be set first, and Close and the Send overloads branch on the same Mode. Every received
 * character ends in DoCharacterReceived, which subclasses such as CardReader override. The serial
 * and TCP paths marshal it onto InvokeThrough's thread when that control requires it; the server
 * path does not.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace SeltaTro.Serial {
public class UniPort : System.ComponentModel.Component {
  SeltaTro.Utility.BackgroundWorker backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();

  public bool Ignore { get; set; }
  public BaudRate Baud { get; set; }
  public DataWidth DataBits { get; set; }
  public string Host { get; set; }
  public Control InvokeThrough { get; set; }
  /// <summary>
  /// Open means an open serial port in COM mode, a non-null client in TCP mode, or a listening
  /// server otherwise. In TCP mode a dropped connection therefore counts as open until Close nulls
  /// client. Any exception reads as closed.
  /// </summary>
  public bool IsOpen { get {
    try {
      if(Mode == PortMode.COM)
        return com_port != null && com_port.IsOpen;
      else if(Mode == PortMode.TCP) {
        return client != null;
      }
      else
        return simpleTCPServer1.Listening;
    }
    catch {
      System.Diagnostics.Trace.WriteLine("Port Error");
      return false;      
    }
  } }
  public Parity Parity { get; set; }
  public PortMode Mode { get; set; }
  public int Port { get; set; }
  public int ServerPort {
    get { if(simpleTCPServer1 != null) { return simpleTCPServer1.Port; } else return 0; }
    set { if(simpleTCPServer1 != null) { simpleTCPServer1.Port = value; } }
  }
  /// <summary>
  /// Starts or stops the server only when the requested state differs from the current one.
  /// </summary>
  public bool Listen {
    get { if(simpleTCPServer1 != null) { return simpleTCPServer1.Listening; } else return false; }
    set {
      if(value != simpleTCPServer1.Listening) {
        if(value)
          simpleTCPServer1.Start();
        else
          simpleTCPServer1.Stop();
      }
    }
  }

  /// <summary>
  /// Created by OpenNetSerialPort and set back to null on close, so a later Open builds a new one.
  /// </summary>
  private Port com_port;
  /// <summary>
  /// Set only after Connect succeeds and cleared by Close; its being non-null is what makes TCP
  /// mode count as open.
  /// </summary>
  private TcpClient client = null;
  private NetworkStream datastream = null;
  private IContainer components = null;

  public UniPort() {
    InitializeComponent();

    // The worker runs backgroundWorker1_DoWork, which does its own marshalling through this
    // class's InvokeThrough.
    backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();
    backgroundWorker1.InvokeThrough = null;
    backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(backgroundWorker1_DoWork);
  }

  public UniPort(IContainer container) {
    container.Add(this);

    InitializeComponent();
    
    backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();
    backgroundWorker1.InvokeThrough = null;
    backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(backgroundWorker1_DoWork);
  }

  ~UniPort() {
    Close();
  }

  /// <summary>
  /// Serial mode reports the length of the port's Input buffer. The other modes report the socket's
  /// unread byte count only while a TCP client and stream exist, so SERVER mode always gives 0.
  /// </summary>
  public long BytesAvailable {
    get {
      if(Mode == PortMode.COM) {
        if(com_port != null && com_port.Input != null)
          return com_port.Input.Length;
      }
      else {
        if(datastream != null && client != null)
          return client.Client.Available;
      }

      return 0;
    }
  }

  public delegate void CharacterReceivedHandler(char c);
  public event CharacterReceivedHandler OnCharacterReceived;

  private void CloseNetSerialPort() {
    if(com_port != null) {
      com_port.Close();
      com_port.Dispose();
      com_port = null;
    }
  }

  private void CloseStandardSerialPort() {
  }

  /// <summary>
  /// Each mode has its own teardown. In TCP mode client is nulled in the finally, so IsOpen turns
  /// false even if closing throws, and the failure is only logged.
  /// </summary>
  public virtual void Close() {
    if(Mode == PortMode.COM) {
      System.Diagnostics.Trace.WriteLine(string.Format("Closing COM{0}", Port));
      CloseNetSerialPort();
    }
    else if (Mode == PortMode.TCP) {
      try {
        System.Diagnostics.Trace.WriteLine(string.Format("Closing connection to {0}:{1}", Host, Port));
        if(client != null) {
          client.Close();
        }
        datastream.Dispose();

        System.Diagnostics.Trace.WriteLine("Connection closed");
      }
      catch(System.Exception e)
      {
        System.Diagnostics.Trace.WriteLine(e.ToString());
      } finally {
        client = null;
      }
    }
    else {
      simpleTCPServer1.Stop();
    }
  }

  /// <summary>
  /// Does nothing in COM or SERVER mode.
  /// </summary>
  public virtual void FlushInputBuffer() {
    if(Mode == PortMode.TCP) {
      datastream.Flush();
    }
  }

  protected override void Dispose(bool disposing) {

    // Closes an open port before disposing components, which own the TCP server.
    if(disposing && IsOpen) {
      Close();
    }
    if(disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  
  /// <summary>
  /// The server lives in components so Dispose tears it down, and its characters are forwarded to
  /// DoCharacterReceived.
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    this.simpleTCPServer1 = new SeltaTro.Components.SimpleTCPServer(this.components);
    // 
    // simpleTCPServer1
    // 
    this.simpleTCPServer1.Port = 0;
    this.simpleTCPServer1.OnCharacterReceived += new SeltaTro.Components.SimpleTCPServer.CharacterReceivedHandler(this.simpleTCPServer1_OnCharacterReceived);
  }

  private void OpenNetSerialPort() {
    HandshakeNone handshake = new HandshakeNone();

    // Any baud value without its own case, including br9600, falls back to 9600. Data bits fall
    // back to 8 and parity to none in the same way.
    switch (Baud) {
      case BaudRate.br300:
        handshake.BasicSettings.BaudRate = BaudRates.CBR_300; 
        break;
      case BaudRate.br600:
        handshake.BasicSettings.BaudRate = BaudRates.CBR_600; 
        break;
      case BaudRate.br1200:
        handshake.BasicSettings.BaudRate = BaudRates.CBR_1200; 
        break;
      case BaudRate.br2400:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_2400;
        break;
      case BaudRate.br4800:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_4800;
        break;
      case BaudRate.br19200:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_19200;
        break;
      case BaudRate.br38400:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_38400;
        break;
      case BaudRate.br57600:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_57600;
        break;
      case BaudRate.br115200:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_115200;
        break;
      case BaudRate.br9600:
      default:
          handshake.BasicSettings.BaudRate = BaudRates.CBR_9600;
        break;
    }

    string PortName;
    switch (DataBits) {
      case DataWidth.db7:
        handshake.BasicSettings.ByteSize = 7;
        break;
      case DataWidth.db8:
      default:
        handshake.BasicSettings.ByteSize = 8;
        break;
    }

    switch (Parity) {
      case Parity.even:
        handshake.BasicSettings.Parity = Parity.even;
        break;
      case Parity.odd:
        handshake.BasicSettings.Parity = Parity.odd;
        break;
      case Parity.mark:
        handshake.BasicSettings.Parity = Parity.mark;
        break;
      case Parity.space:
        handshake.BasicSettings.Parity = Parity.space;
        break;
      case Parity.none:
      default:
        handshake.BasicSettings.Parity = Parity.none;
        break;
    }
    
    // Ports 1 to 9 use the short name, such as "COM3:". Ports 10 and above use the device path
    // form, such as $device\COM12.
    if(Port < 10) {
      PortName = string.Format("COM{0}:", Port);
    }
    else {
      PortName = string.Format("$device\\COM{0}", Port);
    }
    com_port = new Port(PortName, handshake);
    // A receive threshold and input length of one pair with NetPort_DataReceived, which reads just
    // the first byte of Input on each event.
    com_port.RThreshold = 1;
    com_port.InputLen = 1;
    com_port.SThreshold = 1;
    com_port.DataReceived += new Port.CommEvent(NetPort_DataReceived);
    System.Diagnostics.Trace.WriteLine(string.Format("Opening COM{0}", Port));
    // A Port of zero or less builds the port object without opening it, so IsOpen stays false.
    if(Port > 0)
      com_port.Open();
  }

  private void OpenStandardPort() {
  }

  /// <summary>
  /// Does nothing if already open. In TCP mode, a missing Host or a Port of zero or less does
  /// nothing silently. Host may be a name or an IP literal.
  /// Connect failures are logged and rethrown. In SERVER mode, Port becomes the listening port.
  /// </summary>
  public virtual void Open() {
    if(IsOpen)
      return;

    if(Mode == PortMode.COM)
      OpenNetSerialPort();
    else if(Mode == PortMode.TCP) {
      if(!string.IsNullOrEmpty(Host) && Port > 0) {
        try {
          System.Diagnostics.Trace.WriteLine(string.Format("Connect to {0}:{1}", Host, Port));
          // The client is stored only after Connect succeeds, so a failed connect leaves IsOpen
          // false. The reader worker starts only once the stream exists.
          TcpClient c = new TcpClient();
          c.Connect(Host, Port);
          client = c;
          datastream = client.GetStream();
          backgroundWorker1.RunWorkerAsync();
          System.Diagnostics.Trace.WriteLine(string.Format("Connected to {0}:{1}", Host, Port));
        }
        catch(Exception ex) {
          System.Diagnostics.Trace.WriteLine(string.Format("Connection failed: {0}", ex.Message));
          throw;
        }
      }
    }
    else {
      simpleTCPServer1.Port = Port;
      simpleTCPServer1.Start();
    }
      
  }

  private void NetPort_DataReceived() {
    try {
      byte[] data = new byte[1];
      data = com_port.Input;

      // Takes the first byte of Input and maps it to the char with the same code, so 0x0D becomes
      // a carriage return. Exceptions are logged and dropped, including ones from handlers reached
      // through Invoke.
      byte b = data[0];
      char c = Convert.ToChar(b);
      if(InvokeThrough != null && InvokeThrough.InvokeRequired)
        InvokeThrough.Invoke(new CharacterReceivedHandler(DoCharacterReceived), new object[] { c });
      else
        DoCharacterReceived(c);
    }
    catch(Exception e) {
      System.Diagnostics.Trace.WriteLine(e.Message);
    }
  }

  private SeltaTro.Components.SimpleTCPServer simpleTCPServer1;
  
  /// <summary>
  /// Data is silently dropped when the port is not open, and TCP also needs a live client and
  /// stream.
  /// </summary>
  public virtual void Send(byte[] data) {
    if(IsOpen) {
      if(Mode == PortMode.COM) {
        if(IsOpen)
          com_port.Output = data;
      }
      else if(Mode == PortMode.TCP) {
        if((client != null) && (datastream != null)) {
          datastream.Write(data, 0, data.Length);
        }
      }
      else {
        simpleTCPServer1.Send(data);
      }
    }
  }
  
  public virtual void Send(char c) {
    if(IsOpen) {
      byte[] bytes = new byte[1];
      // Convert.ToByte throws OverflowException for characters above 255. SERVER mode sends the
      // character as a string instead.
      bytes[0] = Convert.ToByte(c);

      if(Mode == PortMode.COM) {
        com_port.Output = bytes;
      }
      else if(Mode == PortMode.TCP) {
        if((client != null) && (datastream != null)) {
          datastream.WriteByte(bytes[0]);
        }
      }
      else {
        simpleTCPServer1.Send(c.ToString());
      }
    }
  }

  public virtual void Send(string Data) {
    if(IsOpen && !string.IsNullOrEmpty(Data)) {
      // Encoding.ASCII replaces any character above 127 with '?'. Null or empty strings send
      // nothing.
      byte[] bytes = Encoding.ASCII.GetBytes(Data);
      if(Mode == PortMode.COM) {
        com_port.Output = bytes;
      }
      else if(Mode == PortMode.TCP) {
        if((client != null) && (datastream != null)) {
          datastream.Write(bytes, 0, bytes.Length);
        }
      }
      else {
        simpleTCPServer1.Send(Data);
      }
    }
  }

  /// <summary>
  /// Raises OnCharacterReceived and logs handler exceptions. CardReader overrides this without
  /// calling the base, so a CardReader never raises OnCharacterReceived.
  /// </summary>
  protected virtual void DoCharacterReceived(char c) {
    try {
      if(OnCharacterReceived != null)
        OnCharacterReceived(c);
    }
    catch(System.Exception e) { System.Diagnostics.Trace.WriteLine(e.ToString()); }
  }

  private void backgroundWorker1_DoWork() {
    // Runs until Close nulls client, which ends IsOpen, or until the worker is cancelled.
    while(IsOpen && !backgroundWorker1.CancellationPending) {
      try {
        // Polls every 25 ms. Each byte available at that moment is read and delivered one at a
        // time.
        Thread.Sleep(25);

        if(datastream.DataAvailable) {
          int available = client.Client.Available;
          
          for(long a = 0; a < available; a++) {
            char c = Convert.ToChar(datastream.ReadByte());

            if(InvokeThrough != null && InvokeThrough.InvokeRequired)
              InvokeThrough.Invoke(new CharacterReceivedHandler(DoCharacterReceived), new object[] { c });
            else
              DoCharacterReceived(c);
          }
        }
        else if(client.Client.Poll(0, SelectMode.SelectRead) && client.Client.Available == 0) {
          // A socket that is readable with no bytes waiting means the remote side closed the
          // connection. The port closes itself and the loop ends.
          Close();
        }
      }
      catch(System.Exception e) {
        // Errors are logged, and the loop keeps polling while the port still counts as open.
        System.Diagnostics.Trace.WriteLine(e.ToString());
      }
    }
  }

  /// <summary>
  /// Returns Input[0] in COM mode. It throws when nothing is available, and so always throws in
  /// SERVER mode, where BytesAvailable is 0.
  /// </summary>
  public int ReadByte() {
    if(BytesAvailable > 0) {
      if(Mode == PortMode.COM) {
        if(IsOpen && com_port.Input != null) return com_port.Input[0];
      }
      else if (Mode == PortMode.TCP) {
        if(datastream != null)
          return datastream.ReadByte();
      }
    }

    throw new Exception("Unable to read byte");
  }

  /// <summary>
  /// COM is a serial port, TCP an outbound client connection, and SERVER a listening socket.
  /// </summary>
  public enum PortMode { COM, TCP, SERVER }

  public enum BaudRate { br300, br1200, br2400, br4800, br9600, br19200, br38400, br57600, br115200, br600 }
  public enum DataParity { None, Odd, Even };
  public enum DataWidth { db7, db8 }

  /// <summary>
  /// The connection argument is ignored, so characters from every client merge into one stream.
  /// This path does not marshal through InvokeThrough.
  /// </summary>
  private void simpleTCPServer1_OnCharacterReceived(System.Net.Sockets.Socket Connection, char c) {
    DoCharacterReceived(c);
  }
}
}
