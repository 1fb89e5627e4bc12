/*
 * Puts three transports behind one Open/Send/Close/ReadByte surface: a local serial port, an
 * outbound TCP client, and a TCP server component, selected by Mode. Mode, Port, Baud, DataBits,
 * Parity and Host are read when Open runs, and Open builds the selected transport. Each mode keeps
 * its own state (serial_port; client and datastream; or simpleTCPServer1), and IsOpen is derived
 * from whichever one Mode selects. Incoming characters arrive by three routes: the serial
 * DataReceived event, a polling worker loop for TCP, and the server's own event. All three end in
 * DoCharacterReceived. ReadByte is a pull alternative that shares locks with the push paths.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using SeltaTro.Utility;

namespace SeltaTro.Serial
{
    /// <summary>
    /// Summary description for UniPort.
    /// </summary>
    public class UniPort : System.ComponentModel.Component
    {
        /// <summary>
        /// Baud Rate values
        /// </summary>
        public enum BaudRate
        {
            /// <summary>
            /// Each value becomes a numeric rate only in OpenStandardPort. br9600 has no case there
            /// and gets 9600 through the default branch.
            /// </summary>
            br300,
            br1200,
            br2400,
            br4800,
            br9600,
            br19200,
            br38400,
            br57600,
            br115200,
            br600,

        }

        /// <summary>
        /// Delegate for receiving characters from the port
        /// </summary>
        public delegate void CharacterReceivedHandler(char c);
        public enum DataParity
        {
            None,
            Odd,
            Even
        }
        public enum DataWidth
        {
            db7,
            db8
        }
        /// <summary>
        /// Every open, close, send and state query branches on this value, so it selects which of
        /// the transport fields below is in use.
        /// </summary>
        public enum PortMode
        {
            /// <summary>Use a standard serial port</summary>
            COM,
            /// <summary>Use a network serial port client</summary>
            TCP,
            /// <summary>Use a network serial port server</summary>
            SERVER
        }

        #region Network TCP/IP Server variables
        /// <summary>
        /// Used only in SERVER mode. Its Port stays 0 from InitializeComponent until Open or
        /// ServerPort sets it.
        /// </summary>
        private SeltaTro.Components.SimpleTCPServer simpleTCPServer1;
        #endregion

        #region Serial port variables
        /// <summary>
        /// Created afresh by each COM-mode Open and set back to null by CloseStandardSerialPort, so
        /// it is null whenever no COM port has been opened.
        /// </summary>
        private System.IO.Ports.SerialPort serial_port;


        #endregion

        #region Network TCP/IP Client variables
        /// <summary>
        /// In TCP mode IsOpen is simply "client is not null", so setting this to null in Close is
        /// what marks the connection closed and ends the read loop.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// Locked by both the worker read loop and ReadByte, so that the byte count checked under
        /// the lock is still valid when a byte is read.
        /// </summary>
        private NetworkStream datastream;
        #endregion

        /// <summary>
        /// Delegate referecing method to handle received characters from the port
        /// </summary>
        private CharacterReceivedHandler characterReceived;
        private bool ignore;
        private BaudRate baud;
        private DataWidth dataBits;
        private string host;
        /// <summary>
        /// Consulted only by the TCP read loop. Serial and server characters reach the handlers on
        /// whatever thread raised them.
        /// </summary>
        private System.Windows.Forms.Control invokeThrough;
        private Parity parity;
        private PortMode mode;
        /// <summary>
        /// Holds the COM number in COM mode, the remote port in TCP mode and the listening port in
        /// SERVER mode. Open copies it into the server component for SERVER mode.
        /// </summary>
        private int port;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Closing before disposing ensures a COM port or TCP connection is released when the
            // component is disposed with a container.
            if (disposing && IsOpen)
            {
                Close();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
		
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SeltaTro.Utility.BackgroundWorker backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            simpleTCPServer1 = new SeltaTro.Components.SimpleTCPServer(components);
            simpleTCPServer1.Port = 0;
            simpleTCPServer1.OnCharacterReceived += new SeltaTro.Components.SimpleTCPServer.CharacterReceivedHandler(simpleTCPServer1_OnCharacterReceived);

        }
        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UniPort()
        {
            // Both constructors do the same wiring: InitializeComponent creates the server
            // component, and the worker's DoWork is hooked to the TCP read loop that Open starts.
            InitializeComponent();
            backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();
            backgroundWorker1.InvokeThrough = null;
            backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(backgroundWorker1_DoWork);

        }
        /// <summary>
        /// Alternate constructor
        /// </summary>
        public UniPort(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker();
            backgroundWorker1.InvokeThrough = null;
            backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(backgroundWorker1_DoWork);
        }
        /// <summary>
        /// If true, Dispatcher will ignore polled responses
        /// </summary>
        public bool Ignore
        {
            // Only stored and returned here.
            get { return ignore; }
            set { ignore = value; }
        }
        /// <summary>
        /// Baud Rate to use (all ports)
        /// </summary>
        public BaudRate Baud
        {
            get { return baud; }
            set
            {
                baud = value;

            }
        }
        /// <summary>
        /// Number of databits to use (all ports)
        /// </summary>
        public DataWidth DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }
        /// <summary>
        /// Hostname or IP Address of remote host for TCP mode
        /// </summary>
        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        /// <summary>
        /// Returns control we wish to invoke calls through
        /// </summary>
        public Control InvokeThrough
        {
            get { return this.invokeThrough; }
            set { this.invokeThrough = value; }
        }
        /// <summary>
        /// Returns true if the port is open
        /// </summary>
        public bool IsOpen
        {
            get
            {
                try
                {
                    // In COM mode with serial_port null, the property access throws, so the catch
                    // turns "never opened" or "already closed" into false.
                    if (Mode== PortMode.COM)
                        return serial_port.IsOpen;
                    else if (Mode==PortMode.TCP)
                        return (client != null);
                    else
                        return simpleTCPServer1.Listening;
                }
                catch   
                {
                    // Any exception, including a missing port object, is reported as closed rather
                    // than passed to the caller.
                    System.Diagnostics.Trace.WriteLine("Port Error");
                    return false;
                }
            }
        }
        /// <summary>
        /// Parity to use (all ports)
        /// </summary>
        public SeltaTro.Serial.Parity Parity
        {
            get { return this.parity; }
            set { this.parity = value; }
        }
        /// <summary>
        /// Establish if we are communicating with a standard COM port or via a network
        /// </summary>
        public PortMode Mode
        {
            get { return this.mode; }
            // Close, IsOpen and Send all branch on the current value, so changing Mode while a
            // port is open makes them act on the other transport's state.
            set { this.mode = value; }
        }
        /// <summary>
        /// Name of PORT to use (standard mode port number)
        /// </summary>
        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }
        /// <summary>
        /// TCP/IP Server port
        /// </summary>
        public int ServerPort
        {
            get
            {
                // Reads the server component directly, so the value is the server's current port,
                // whether set here or copied from Port by Open.
                if (simpleTCPServer1 != null)
                    return simpleTCPServer1.Port;
                else return 0;
            }
            set
            {
                if (simpleTCPServer1 != null)
                    simpleTCPServer1.Port = value;
            }
        }
        /// <summary>
        /// Establish server is ready to receive connections
        /// </summary>
        public bool Listen
        {
            get
            {
                if (simpleTCPServer1 != null)
                    return simpleTCPServer1.Listening;
                else return false;
            }
            set
            {
                // Acts only on a change of state. Setting true while already listening does not
                // call Start again.
                if (value != simpleTCPServer1.Listening)
                {
                    if (value)
                        simpleTCPServer1.Start();
                    else
                        simpleTCPServer1.Stop();
                }
            }
        }
        /// <summary>
        /// Number of unread bytes in the serial port's hardware buffer
        /// </summary>
        public long BytesAvailable
        {
            get
            {
                // For COM this is the driver's BytesToRead count. Any other mode reports the TCP
                // client's Available count, and reports 0 when client or datastream is null, as in
                // SERVER mode when no TCP connection is held.
                if (Mode == PortMode.COM)
                {
                    if (serial_port != null)
                        return serial_port.BytesToRead;
                }
                else
                {
                    if ((datastream != null) && (client != null))
                        return client.Available;
                }
                    // Also reached when the chosen transport object is null, so 0 means either
                    // nothing waiting or nothing open.
                    return 0;
            }
        }
        /// <summary>
        /// Callback handler for receiving characters from the port
        /// </summary>
        public event CharacterReceivedHandler OnCharacterReceived { [MethodImpl(MethodImplOptions.Synchronized)] add { characterReceived += value; } [MethodImpl(MethodImplOptions.Synchronized)] remove { characterReceived -= value; } }

        private void CloseNetSerialPort()
        {
        }
        /// <summary>
        /// Waits up to three seconds for queued output to drain before closing, so a command sent
        /// just before Close is not cut off. Then it closes, disposes and clears the port so the
        /// next Open builds a new one.
        /// </summary>
        private void CloseStandardSerialPort()
        {
            if ((serial_port != null) && serial_port.IsOpen)
            {
                if (serial_port.BytesToWrite > 0)
                {
                    System.Diagnostics.Trace.WriteLine("Waiting for bytes to be written");
                    DateTime tmt = System.DateTime.Now.AddSeconds(3);
                    // Spins without sleeping and leaves as soon as BytesToWrite reaches 0. If
                    // output never drains, the port is closed anyway after three seconds.
                    while (System.DateTime.Now < tmt)
                    {
                        if (serial_port.BytesToWrite < 1)
                        {
                            break;
                        }
                    }
                }
                serial_port.Close();
                serial_port.Dispose();
                serial_port = null;
            }


        }
        /// <summary>
        /// Close the port
        /// </summary>
        virtual public void Close()
        {
            // Each branch tears down only the transport that Mode currently selects.
            if (Mode == PortMode.COM)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Closing COM{0}",Port));
                CloseStandardSerialPort();
            }
            else if (Mode==PortMode.TCP)
            {
                // Failures while closing are only logged. The finally block still clears client,
                // so IsOpen reports false and the TCP read loop stops on its next check.
                try
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Closing connection to {0}:{1}", Host, Port));
                    if (client != null)
                    {
                        client.Close();
                    }
                    datastream.Dispose();
                    System.Diagnostics.Trace.WriteLine("Connection closed");
                }
                catch (Exception eX)
                {
                    System.Diagnostics.Trace.WriteLine(eX.ToString());
                }
                finally
                {
                    client = null;
                }
            }
            else
            {
                // SERVER mode only stops listening. Neither client nor datastream is touched.
                simpleTCPServer1.Stop();
            }
        }
        /// <summary>
        /// For network port, flushes the data stream
        /// </summary>
        virtual public void FlushInputBuffer()
        {
            // Acts only in TCP mode. COM and SERVER calls do nothing.
            if (this.Mode == PortMode.TCP)
            {
                datastream.Flush();
            }
        }

        private void OpenNetSerialPort()
        {
        }

        private void OpenStandardPort()
        {
            String port_name;
            // Port numbers below 10 use one name form and higher numbers use the other. For
            // example, Port 3 gives "COM3:" and Port 12 gives "$device\COM12".
            if (Port < 10)
            {
                port_name = string.Format("COM{0}:", Port);
            }
            else
            {
                port_name = string.Format("$device\\COM{0}", Port);
            }
            serial_port = new SerialPort(port_name);
            // RTS and DTR are both held low, and the write buffer size is set to one byte before
            // the port is opened.
            serial_port.RtsEnable = false;
            serial_port.DtrEnable = false;
            serial_port.WriteBufferSize = 1;
            switch (Baud)
            {
                case BaudRate.br300:
                    {
                        serial_port.BaudRate = 300;
                    }
                    break;
                case BaudRate.br600:
                    {
                        serial_port.BaudRate = 600;
                    }
                    break;
                case BaudRate.br1200:
                    {
                        serial_port.BaudRate = 1200;
                    }
                    break;
                case BaudRate.br2400:
                    {
                        serial_port.BaudRate = 2400;
                    }
                    break;
                case BaudRate.br4800:
                    {
                        serial_port.BaudRate = 4800;
                    }
                    break;
                case BaudRate.br19200:
                    {
                        serial_port.BaudRate = 19200;
                    }
                    break;
                case BaudRate.br38400:
                    {
                        serial_port.BaudRate = 38400;
                    }
                    break;
                case BaudRate.br57600:
                    {
                        serial_port.BaudRate = 57600;
                    }
                    break;
                case BaudRate.br115200:
                    {
                        serial_port.BaudRate = 115200;
                    }
                    break;
                default:
                    {
                        serial_port.BaudRate = 9600;
                    }
                    break;
            }
            // Only db7 selects 7 bits. Every other value falls to 8.
            switch (DataBits)
            {
                case DataWidth.db7:
                    {
                        serial_port.DataBits = 7;
                    }
                    break;
                default:
                    {
                        serial_port.DataBits = 8;
                    }
                    break;
            }
            // Values without a case here leave the SerialPort at its default parity, which is
            // None.
            switch (Parity)
            {
                case SeltaTro.Serial.Parity.even:
                    {
                        serial_port.Parity = System.IO.Ports.Parity.Even;
                    }
                    break;
                case SeltaTro.Serial.Parity.odd:
                    {
                        serial_port.Parity = System.IO.Ports.Parity.Odd;
                    }
                    break;
                case SeltaTro.Serial.Parity.mark:
                    {
                        serial_port.Parity = System.IO.Ports.Parity.Mark;
                    }
                    break;
                case SeltaTro.Serial.Parity.space:
                    {
                        serial_port.Parity = System.IO.Ports.Parity.Space;
                    }
                    break;
            }
            // The handler is attached before Open so that no data arriving right after opening is
            // missed.
            serial_port.DataReceived+=new SerialDataReceivedEventHandler(port_DataReceived);
            System.Diagnostics.Trace.WriteLine(string.Format("Opening COM{0}", Port));
            // With Port 0 or below, the SerialPort object is built but never opened. IsOpen then
            // reports false, and a later Open builds a new object.
            if (Port > 0)
                serial_port.Open();
        }

        /// <summary>
        /// Runs on the SerialPort's event thread. It drains everything buffered as a string and
        /// passes each character to the handlers in order, without going through InvokeThrough.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                String str;

                // ReadByte takes bytes from the same port under the same lock.
                lock (serial_port) str = serial_port.ReadExisting();
                for(int i=0; i<str.Length; i++)
                {
                    DoCharacterReceived(str[i]);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading are logged and dropped, so a failure loses that batch of
                // characters but keeps the event hooked.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Open the pport
        /// </summary>
        virtual public void Open()
        {
            // Calling Open on an already open port does nothing, so repeated calls neither
            // reconnect nor start a second read loop.
            if (IsOpen)
                return;
            if (Mode == PortMode.COM)
            {
                OpenStandardPort();
            }
            else if (Mode==PortMode.TCP)
            {
                // If Host is null or empty, or Port is not positive, TCP-mode Open returns without
                // connecting and without an error, and IsOpen stays false.
                if ((Host != null) && (Host != string.Empty) && (Port > 0))
                {
                    try
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Connect to {0}:{1}", Host, Port));
                        TcpClient nclient = new System.Net.Sockets.TcpClient();
                        // Host may be a name or a literal address; a failed connect is
                        // rethrown to the caller after logging.
                        nclient.Connect(Host, Port);
                        // Client and datastream are stored before the worker starts, because its
                        // loop condition reads IsOpen (client not null) and its body reads
                        // datastream.
                        client = nclient;
                        datastream = client.GetStream();
                        backgroundWorker1.RunWorkerAsync();
                        System.Diagnostics.Trace.WriteLine(string.Format("Connected to {0}:{1}", Host, Port));
                    }
                    catch (Exception eX)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Connection failed: {0}", eX.Message));
                        throw;
                    }
                }
            }
            else
            {
                // Port is copied into the server each time, so a ServerPort value set earlier is
                // replaced by Port at Open.
                simpleTCPServer1.Port = Port;
                simpleTCPServer1.Start();
            }
        }
        /// <summary>
        /// Send a series of bytes to the device
        /// </summary>
        virtual public void Send(byte[] data)
        {
            // Sends are silently dropped while the port is closed. In TCP mode they are also
            // dropped if client or stream is null.
            if (IsOpen)
            {
                if (Mode == PortMode.COM)
                {
                    serial_port.Write(data, 0, data.Length);
                }
                else if (Mode==PortMode.TCP)
                {
                    if ((client != null) && (datastream != null))
                    {
                        datastream.Write(data,0,data.Length);
                    }
                }
                else
                {
                    simpleTCPServer1.Send(data);
                }
            }
        }
        /// <summary>
        /// Send a character to the device
        /// </summary>
        virtual public void Send(char c)
        {
            if (IsOpen)
            {
                byte[] bytes = new byte[1];
                // Convert.ToByte throws OverflowException for a character above 255. This happens
                // before the mode check, so such a character fails in every mode while the port is
                // open.
                bytes[0] = System.Convert.ToByte(c);
                if (Mode == PortMode.COM)
                {
                    // COM mode writes the character as a one-character string, which the port
                    // encodes with its Encoding, rather than using the byte computed above.
                    serial_port.Write(string.Format("{0}",c));
                }
                else if (Mode==PortMode.TCP)
                {
                    if ((client != null) && (datastream != null))
                    {
                        datastream.WriteByte(bytes[0]);
                    }
                }
                else
                {
                    simpleTCPServer1.Send(c.ToString());
                }
            }
        }
        /// <summary>
        /// Send a string to the device
        /// </summary>
        virtual public void Send(string Data)
        {
            // Null or empty strings are ignored, as is any string sent while the port is closed.
            if (IsOpen && (Data != null) && (Data.Length>0))
            {
                // ASCII encoding turns any character outside 0–127 into '?', and these bytes are
                // used only by the TCP branch.
                byte[] cmdBytes = System.Text.Encoding.ASCII.GetBytes(Data);
                if (Mode == PortMode.COM)
                {
                    serial_port.Write(Data);
                }
                else if (Mode == PortMode.TCP)
                {
                    if ((client != null) && (datastream != null))
                    {
                        datastream.Write(cmdBytes, 0,cmdBytes.Length);
                    }
                }
                else
                {
                    simpleTCPServer1.Send(Data);
                }
            }
        }
        /// <summary>
        /// Call the character received handler
        /// </summary>
        protected virtual void DoCharacterReceived(Char c)
        {
            try
            {
                // Handler exceptions are logged and swallowed. Because delegate invocation stops
                // at the first throw, later handlers in the list miss that character.
                if (characterReceived != null) characterReceived(c);
            }
            catch (Exception eX)
            {
                System.Diagnostics.Trace.WriteLine(eX.ToString());
            }
        }


        /// <summary>
        /// Polls the TCP stream every 25 ms until the connection closes or the worker is cancelled.
        /// Received bytes go to the handlers one character at a time, each byte value becoming the
        /// character with the same code.
        /// </summary>
        private void backgroundWorker1_DoWork()
        {
                        
            // Close sets client to null, so a remote disconnect detected below also ends this loop
            // on the next pass.
            while (IsOpen && (!backgroundWorker1.CancellationPending))
            {
                try
                {
                    Thread.Sleep(25); //prevent high cpu usage
                    if (datastream.DataAvailable)
                    {
                        // Reads at most the byte count available at this moment; later arrivals
                        // wait for the next 25 ms pass.
                        long toGet = this.client.Client.Available;
                        for (long i = 0; i < toGet; i++)
                        {
                            // ReadByte may take some of them meanwhile, so each byte is read under
                            // the lock ReadByte takes, and only while one is still waiting.
                            int b;
                            lock (datastream) { if (client.Client.Available == 0) break; b = datastream.ReadByte(); }
                            char c = System.Convert.ToChar(b);
                            // When a control is set and this thread is not its owner, each
                            // character is marshalled with a synchronous Invoke, so the loop waits
                            // for the UI thread to handle it.
                            if ((InvokeThrough != null) && InvokeThrough.InvokeRequired)
                                InvokeThrough.Invoke(new CharacterReceivedHandler(DoCharacterReceived), new object[] {c});
                            else
                                DoCharacterReceived(c);
                        }
                    }
                    else if (client.Client.Poll(0, SelectMode.SelectRead) && (client.Client.Available == 0))
                    {
                        Close();
                    }
                }
                catch (Exception eX)
                {
                    // Any error in one pass is logged and the loop continues, so a transient
                    // failure does not stop reception while IsOpen is true.
                    System.Diagnostics.Trace.WriteLine(eX.ToString());
                }   
            }
        }

        public int ReadByte()
        {
            // Throws when nothing is waiting rather than blocking; SERVER mode has no read branch
            // and always ends at the throw. The receiving side reads under the same lock, so the
            // count is checked again under it.
            if (BytesAvailable > 0)
            {
                if (Mode == PortMode.COM)
                {
                    // The count is checked again inside the lock because port_DataReceived may
                    // have drained the buffer between the outer check and acquiring the lock.
                    lock (serial_port) if (BytesAvailable > 0) return serial_port.ReadByte();
                }
                else if (Mode == PortMode.TCP)
                {
                    if (datastream != null)
                        lock (datastream) if (BytesAvailable > 0) return datastream.ReadByte();
                }
            }
            // Also reached in COM or TCP mode when the receiving side empties the buffer first, so
            // callers should expect this exception even after BytesAvailable was positive.
            throw new Exception("Unable to read byte");
        }
        /// <summary>
        /// The Connection argument is not passed on, so characters from every connected client
        /// reach the same handlers, on the server's thread.
        /// </summary>
        private void simpleTCPServer1_OnCharacterReceived(System.Net.Sockets.Socket Connection, char c)
        {
            DoCharacterReceived(c);
        }
    }
}
