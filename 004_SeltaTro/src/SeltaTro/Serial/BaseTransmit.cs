/*
 * Wraps one UniPort connection in a component whose public properties hold the port settings until
 * Open copies them across. Open creates the port on first use and subscribes DoCharacterReceived
 * to its received characters. It then applies the settings and opens the port only when it is not
 * already open. The Send overloads and Close act only while the port is open and otherwise do
 * nothing. Two static LoadTemplate helpers read a whole file or stream into a string for callers.
 */
namespace SeltaTro.Serial
{
    public class BaseTransmit : SeltaTro.Components.StringFormatter
    {
        #region Private members

        /// <summary>
        /// Created by Open on first use and reused after that. The settings fields below are copied
        /// into it only when Open finds it closed, so changing them while it is open has no effect
        /// until the port is closed and reopened.
        /// </summary>
        private UniPort _Connection;
        private UniPort.BaudRate _Baud;
        private UniPort.DataWidth _DataBits;
        private string _Host;
        private System.Windows.Forms.Control _InvokeThrough;
        private SeltaTro.Serial.Parity _Parity;
        private UniPort.PortMode _Mode;
        private int _Port;
        private int _ServerPort;
        private bool _Listen;
        #endregion

        public UniPort Connection
        {
            get { return this._Connection; }
            set { this._Connection = value; }
        }

        public UniPort.BaudRate Baud
        {
            get { return this._Baud; }
            set { this._Baud = value; }
        }

        public UniPort.DataWidth DataBits
        {
            get { return this._DataBits; }
            set { this._DataBits = value; }
        }

        public string Host
        {
            get { return this._Host; }
            set { this._Host = value; }
        }

        public System.Windows.Forms.Control InvokeThrough
        {
            get { return this._InvokeThrough; }
            set { this._InvokeThrough = value; }
        }

        public SeltaTro.Serial.Parity Parity
        {
            get { return this._Parity; }
            set { this._Parity = value; }
        }

        public UniPort.PortMode Mode
        {
            get { return this._Mode; }
            set { this._Mode = value; }
        }

        public int Port
        {
            get { return this._Port; }
            set { this._Port = value; }
        }

        public int ServerPort
        {
            get { return this._ServerPort; }
            set { this._ServerPort = value; }
        }

        public bool Listen
        {
            get { return this._Listen; }
            set { this._Listen = value; }
        }

        /// <summary>
        /// Reports false until Open has created a connection, so callers can test it before the
        /// first Open without checking for null.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (this.Connection == null)
                    return false;

                return this.Connection.IsOpen;
            }
        }

        public virtual void Close()
        {
            if (this.IsOpen)
                this.Connection.Close();
        }

        public virtual void Open()
        {
            // Creating and subscribing only when no connection exists keeps the handler from being
            // attached twice across repeated Open calls. A Connection assigned through the
            // property gets no subscription here.
            if (this.Connection == null)
            {
                this.Connection = new UniPort();
                // What the port receives is handed on to DoCharacterReceived (the printer's replies).
                this.Connection.OnCharacterReceived += new UniPort.CharacterReceivedHandler(this.DoCharacterReceived);
            }

            // Settings are pushed only to a closed port, so a second Open on an open port leaves
            // that port as it is.
            if (!this.IsOpen)
            {
                this.Connection.Baud = this.Baud;
                this.Connection.DataBits = this.DataBits;
                this.Connection.Host = this.Host;
                this.Connection.InvokeThrough = this.InvokeThrough;
                this.Connection.Listen = this.Listen;
                this.Connection.Mode = this.Mode;
                this.Connection.Parity = this.Parity;
                this.Connection.Port = this.Port;
                this.Connection.ServerPort = this.ServerPort;
                this.Connection.Open();
            }
        }

        public BaseTransmit()
        {
            this.InitializeComponent();
            // Registers the ImageLoader type with AdminDialog.RegisterPanel each time an instance
            // is built through this constructor.
            SeltaTro.Forms.AdminDialog.RegisterPanel(typeof(ImageLoader));
        }

        public BaseTransmit(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        #region Sending

        /// <summary>
        /// Each Send overload drops its data silently when the port is not open, with no error and
        /// no queueing.
        /// </summary>
        public virtual void Send(char c)
        {
            if (this.IsOpen)
                this.Connection.Send(c);
        }

        public virtual void Send(byte[] Data)
        {
            if (this.IsOpen)
                this.Connection.Send(Data);
        }

        public virtual void Send(string Data)
        {
            if (this.IsOpen)
                this.Connection.Send(Data);
        }

        #endregion

        #region Receiving

        /// <summary>
        /// Does nothing here; subclasses override it to act on incoming characters.
        /// </summary>
        protected virtual void DoCharacterReceived(char c)
        {
        }

        #endregion

        /// <summary>
        /// Returns an empty string instead of throwing when the file does not exist, so an empty
        /// result can mean a missing file or an empty one.
        /// </summary>
        public static string LoadTemplate(string FileName)
        {
            if (System.IO.File.Exists(FileName))
            {
                using (System.IO.FileStream Stream = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    return LoadTemplate(Stream);
                }
            }
            else
                return string.Empty;
        }

        public static string LoadTemplate(System.IO.Stream stream)
        {
            // StreamReader detects a byte-order mark and otherwise reads UTF-8. Disposing the
            // reader also disposes the given stream, so the caller cannot reuse that stream
            // afterwards.
            using (System.IO.StreamReader Reader = new System.IO.StreamReader(stream))
            {
                return Reader.ReadToEnd();
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms Class Composition Designer support

        /// <summary> 
        /// Required method for Windows.Forms Class Composition Designer support. 
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}
