/*
 * Prints formatted output to one serial or TCP printer that is held in a static field and shared
 * by every instance of this service. Print configures that printer from the caller's settings or
 * from stored local settings, turns the typed string parameters into a name-to-value dictionary,
 * and sends it with a format while holding a lock on the printer. PrintTemplate loads a format by
 * file name and forwards it to Print. PrintBusinessObject loads objects of a named type from a
 * database session, optionally filtered by one key, and prints each one. All three print methods
 * catch exceptions and return the error text instead of throwing.
 */
using System;

using System.Collections.Generic;

using System.Diagnostics;
using System.IO;
using System.Net;

using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;

using SeltaTro.Serial;

namespace SeltaTro
{
    #region PrintService
    [StandardClassFactory]
    [Service(Name = "PrintService", InvokerClass = typeof(PrintService_Invoker), ActivatorClass = typeof(PrintService_Activator))]
    public class PrintService : Service, IPrintService, BranoMex.SDK.IROService
    {
        private System.ComponentModel.Container components = null;
        #region Constructor
        public PrintService() : base()
        {
            InitializeComponent();
        }
        #endregion
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool aDisposing)
        {
            // Only a disposing call releases the component container, and the base class is always
            // given the same flag afterwards.
            if (aDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(aDisposing);
        }
        private void InitializeComponent()
        {
        }

        #endregion
        #region Printer
        /// <summary>
        /// Static, so every service instance configures and prints through the same object. Any
        /// settings a call applies stay in place for the next call that does not set them again.
        /// </summary>
        static Serial.Printer printer = new Serial.Printer();
        /// <summary>
        /// Reads each value from the "PrinterConfig" section and falls back to a default when it is
        /// absent. Unrecognised values also fall back: a stored baud rate of 14400 gives 9600, any
        /// data width other than "db7" gives 8 bits, and parity is matched case-sensitively, so
        /// "Even" gives none.
        /// </summary>
        private void LoadPrinterSettings()
        {
            printer.SelectPrinter(Utility.LocalSettings.ReadString("PrinterConfig", "Printer", "Generic"));
            if (Utility.LocalSettings.ReadString("PrinterConfig", "PrinterMode", "COM") == "TCP")
            {
                printer.Mode = Serial.UniPort.PortMode.TCP;
                // The host is only read in TCP mode. In COM mode the host from an earlier call is
                // left as it was.
                printer.Host = Utility.LocalSettings.ReadString("PrinterConfig", "IPAddress", "192.168.34.14");
            }
            else
                printer.Mode = Serial.UniPort.PortMode.COM;
            printer.Port = Utility.LocalSettings.ReadInt("PrinterConfig", "PrinterPort", 2);
            switch (Utility.LocalSettings.ReadInt("PrinterConfig", "BaudRate", 9600))
            {
                case 300:
                    printer.Baud = Serial.UniPort.BaudRate.br300;
                    break;
                case 1200:
                    printer.Baud = Serial.UniPort.BaudRate.br1200;
                    break;
                case 2400:
                    printer.Baud = Serial.UniPort.BaudRate.br2400;
                    break;
                case 4800:
                    printer.Baud = Serial.UniPort.BaudRate.br4800;
                    break;
                case 19200:
                    printer.Baud = Serial.UniPort.BaudRate.br19200;
                    break;
                case 38400:
                    printer.Baud = Serial.UniPort.BaudRate.br38400;
                    break;
                case 57600:
                    printer.Baud = Serial.UniPort.BaudRate.br57600;
                    break;
                case 115200:
                    printer.Baud = Serial.UniPort.BaudRate.br115200;
                    break;
                default:
                    printer.Baud = Serial.UniPort.BaudRate.br9600;
                    break;
            }
            if (Utility.LocalSettings.ReadString("PrinterConfig", "DataWidth", "db8") == "db7")
                printer.DataBits = Serial.UniPort.DataWidth.db7;
            else
                printer.DataBits = Serial.UniPort.DataWidth.db8;
            switch (Utility.LocalSettings.ReadString("PrinterConfig", "Parity", "none"))
            {
                case "even":
                    printer.Parity = Serial.Parity.even;
                    break;
                case "mark":
                    printer.Parity = Serial.Parity.mark;
                    break;
                case "none":
                    printer.Parity = Serial.Parity.none;
                    break;
                case "odd":
                    printer.Parity = Serial.Parity.odd;
                    break;
                case "space":
                    printer.Parity = Serial.Parity.space;
                    break;
                default:
                    printer.Parity = Serial.Parity.none;
                    break;
            }
        }
        public virtual string Print(string PrinterDriver, PrinterSettings Settings, string PrintFormat, int Copies, Parameter[] Values)
        {
            // The lock statement's body is the whole try/catch, so the catch also runs under the
            // lock. Because the lock object is static, prints from different instances never
            // overlap.
            lock (printer)
            try
            {
                if (Settings == null)
                {
                    LoadPrinterSettings();
                }
                else
                {
                    // Explicit settings replace the stored ones on the shared printer and remain
                    // until a later call changes them.
                    SetupPrinter(PrinterDriver, Settings.Mode, Settings.Parity, Settings.DataBits, Settings.Port, Settings.Host, Settings.BaudRate);
                }
                Dictionary<string, object> params_values = new Dictionary<string, object>();
                // A null Values array makes this loop throw, and the caller gets the exception
                // text back. Two parameters with the same Name make Add throw in the same way.
                foreach (Parameter p in Values)
                {
                    // An unknown DataType name makes Type.GetType return null, and
                    // Convert.ChangeType then throws. For example, DataType "System.Int32" with
                    // Value "3" adds the boxed integer 3.
                    Type t = Type.GetType(p.DataType);
                    params_values.Add(p.Name, Convert.ChangeType(p.Value, t));
                }
                printer.Print(Copies, PrintFormat, params_values);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
        /// <summary>
        /// Takes no lock itself; the locking happens inside Print. A template that loads as null or
        /// empty returns "Template not found" instead of printing.
        /// </summary>
        public virtual string PrintTemplate(string PrinterDriver, PrinterSettings Settings, string FileName, int Copies, Parameter[] Values)
        {
            try
            {
                string Format = BaseTransmit.LoadTemplate(FileName);
                if (!String.IsNullOrEmpty(Format))
                    return Print(PrinterDriver, Settings, Format, Copies, Values);
                return "Template not found";
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
        public virtual string[] GetDriverNames()
        {
            return SeltaTro.Serial.Printer.GetDriverNames();
        }
        /// <summary>
        /// Host and Port are assigned in both modes. Any Mode other than COM selects TCP, any
        /// DataBits other than 7 gives 8 bits, and only Even and Odd map to parity, so every other
        /// DataParity value gives none. A baud rate outside the listed cases becomes 9600.
        /// </summary>
        public void SetupPrinter(string PrinterDriver, PortMode Mode, DataParity Parity, int DataBits, int Port, string Host, int BaudRate)
        {
            printer.SelectPrinter(PrinterDriver);
            printer.Host = Host;
            printer.Port = Port;
            if (Mode == PortMode.COM)
                printer.Mode = Serial.UniPort.PortMode.COM;
            else
                printer.Mode = Serial.UniPort.PortMode.TCP;
            if (DataBits == 7)
                printer.DataBits = Serial.UniPort.DataWidth.db7;
            else
                printer.DataBits = Serial.UniPort.DataWidth.db8;
            switch (Parity)
            {
                case DataParity.Even:
                    printer.Parity = Serial.Parity.even;
                    break;
                case DataParity.Odd:
                    printer.Parity = Serial.Parity.odd;
                    break;
                default:
                    printer.Parity = Serial.Parity.none;
                    break;
            }
            switch (BaudRate)
            {
                case 300:
                    printer.Baud = Serial.UniPort.BaudRate.br300;
                    break;
                case 1200:
                    printer.Baud = Serial.UniPort.BaudRate.br1200;
                    break;
                case 2400:
                    printer.Baud = Serial.UniPort.BaudRate.br2400;
                    break;
                case 4800:
                    printer.Baud = Serial.UniPort.BaudRate.br4800;
                    break;
                case 19200:
                    printer.Baud = Serial.UniPort.BaudRate.br19200;
                    break;
                case 38400:
                    printer.Baud = Serial.UniPort.BaudRate.br38400;
                    break;
                case 57600:
                    printer.Baud = Serial.UniPort.BaudRate.br57600;
                    break;
                case 115200:
                    printer.Baud = Serial.UniPort.BaudRate.br115200;
                    break;
                default:
                    printer.Baud = Serial.UniPort.BaudRate.br9600;
                    break;
            }
        }
        #endregion
        #region Common Business Object
        /// <summary>
        /// Uses the text before the first dot as the assembly name. For example, "Shop.Model.Order"
        /// resolves as "Shop.Model.Order, Shop". A name with no dot makes Substring throw, because
        /// IndexOf returns -1.
        /// </summary>
        private static Type GetTypeByName(string TypeName)
        {
            int p = TypeName.IndexOf('.');
            string assembly = TypeName.Substring(0, p);
            return Type.GetType(String.Format("{0}, {1}", TypeName, assembly));
        }
        private List<Data.Session> ConnectionPool = new List<Data.Session>();

        /// <summary>
        /// Returns the first ConnectionPool session whose Catalog matches. Otherwise it creates a
        /// new session, choosing SQLite for a ".db" extension in any letter case and SQLCe for
        /// anything else: "data.DB" gives SQLite and "data.sdf" gives SQLCe.
        /// </summary>
        private Data.Session GetConnection(string Catalog)
        {
            foreach (Data.Session session in ConnectionPool)
            {
                if (session.Catalog == Catalog)
                    return session;
            }
            Data.Session conn = new Data.Session();
            try
            {
                string ext = Path.GetExtension(Catalog).ToUpper();
                if (ext == ".DB")
                    conn.Provider = Data.Session.Providers.SQLite;
                else
                    conn.Provider = Data.Session.Providers.SQLCe;
                conn.Catalog = Catalog;
                conn.KeepOpen = true;
                conn.Open();
            }
            catch (Exception ex)
            {
                // An open failure is only traced, and the unopened session is still returned. The
                // later GetObjects call is then where the failure surfaces.
                Trace.WriteLine(ex.ToString());
            }
            return conn;
        }
        public string PrintBusinessObject(string Catalog, string DataType, Parameter[] Keys, string FileName)
        {
            // Runs before the lock and before the empty-catalog check, so a null or empty Catalog
            // still creates a session. The check below then reports the error.
            Data.Session conn = GetConnection(Catalog);
            lock (printer)
            try
            {
                if (String.IsNullOrEmpty(Catalog))
                    throw new Exception("Catalog cannot be empty");
                if (String.IsNullOrEmpty(DataType))
                    throw new Exception("DataType cannot be empty");
                string Format = BaseTransmit.LoadTemplate(FileName);
                if (String.IsNullOrEmpty(Format))
                    throw new Exception("Template not found");
                Type otype = GetTypeByName(DataType);
                if (otype == null)
                    throw new Exception(String.Format("Type '{0}' not found", DataType));
                List<Data.SimpleObject> objects;
                // Only the first key is used to filter; any further entries in Keys are ignored.
                if (Keys != null && Keys.Length > 0)
                {
                    Parameter k = Keys[0];
                    Type t = Type.GetType(k.DataType);
                    if (t == null)
                        throw new Exception("Key DataType not found");
                    if (String.IsNullOrEmpty(k.Name))
                        throw new Exception("Key Name cannot be empty");
                    string[] names = new string[] { k.Name };
                    object[] args = new object[1];
                    // Guid gets its own branch because Guid does not implement IConvertible, so
                    // Convert.ChangeType cannot produce one from a string.
                    if (t == typeof(System.Guid))
                        args[0] = new Guid(k.Value);
                    else
                        args[0] = Convert.ChangeType(k.Value, t);
                    objects = conn.GetObjects(otype, names, args);
                }
                else
                {
                    // With no keys, every object of the type is loaded.
                    objects = conn.GetObjects(otype);
                }
                // Always applies the stored settings, so this method ignores whatever a previous
                // Print call passed in.
                LoadPrinterSettings();
                Dictionary<string, object> params_values = new Dictionary<string, object>();
                foreach (Data.SimpleObject o in objects)
                {
                    // Each object is printed as a separate single copy. The dictionary is cleared
                    // first, so each print sees exactly one entry, keyed by the object's runtime
                    // class name: an Order object is exposed to the template as "Order".
                    params_values.Clear();
                    params_values.Add(o.GetType().Name, o);
                    printer.Print(1, Format, params_values);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                // Unlike Print, only the message is returned, not the full exception text with its
                // stack trace.
                return ex.Message;
            }
            finally
            {
                // Runs on success and on failure, so the session is disposed after every call,
                // including a session that was taken from ConnectionPool.
                conn.Dispose();
            }
        }
        #endregion
    }
    #endregion
}
