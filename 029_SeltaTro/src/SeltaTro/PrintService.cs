/*
 * Exposes a remote label-printing service that fills a text template with named values and sends
 * the result to a printer over a COM port or TCP. Print takes port settings from the caller or,
 * when none are given, reads them from the local PrinterConfig settings. It then converts each
 * Parameter to a typed field and prints. PrintTemplate loads a template by file name and passes it
 * to Print. PrintBusinessObject loads objects from a SQLite or SQL CE catalog and prints each one
 * through a template. All instances share one static printer and lock on it while configuring and
 * printing; the print operations return error text instead of throwing.
 */
namespace SeltaTro 
{
  using System;
  using SeltaTro.Data;
  using SeltaTro.Serial;
  using SeltaTro.Serial.UniPort;
  using SeltaTro.Utility;
  using System.Collections.Generic;
  using System.ComponentModel;
  using BranoMex.SDK;
  using BranoMex.SDK.Server;
  using BranoMex.SDK.Server.ClassFactories;

  #region Interface
 

  /// <summary>
  ///   Remote service that can print labels
  /// </summary>
  [StandardClassFactory]
  [Service(Name = "PrintService", InvokerClass = typeof(PrintService_Invoker), ActivatorClass = typeof(PrintService_Activator))]
  public class PrintService : Service, IPrintService
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Open sessions that GetConnection searches by catalog name before it creates a new one.
    /// </summary>
    List<Session> ConnectionPool = new List<Session>();

    public PrintService()
    {
      InitializeComponent();
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool aDisposing )
    {
      // Managed components are released only on an explicit Dispose, not from a finalizer; the
      // base class is always disposed.
      if( aDisposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( aDisposing );
    }

    #endregion

    #region Printer Code
    /// <summary>
    /// A single printer shared by every service instance; it is also the lock object that keeps one
    /// caller's settings from being changed while another caller is printing.
    /// </summary>
    private static Printer printer = new Printer();

    /// <summary>
    /// Load the printer settings from the local settings
    /// </summary>
    private void LoadPrinterSettings()
    {
      // Every value read here falls back to the default given as the third argument when the
      // PrinterConfig key is missing.
      printer.SelectPrinter(LocalSettings.ReadString("PrinterConfig", "Printer", "Generic"));
      // The host is set only in TCP mode, so in COM mode the printer keeps whatever Host was set
      // before.
      if (LocalSettings.ReadString("PrinterConfig", "PrinterMode", "COM") == "TCP")
      {
        printer.Mode = SeltaTro.Serial.UniPort.PortMode.TCP;
        printer.Host = LocalSettings.ReadString("PrinterConfig", "IPAddress", "192.168.34.14");
      }
      else printer.Mode = SeltaTro.Serial.UniPort.PortMode.COM;
      printer.Port = LocalSettings.ReadInt("PrinterConfig", "PrinterPort", 2);
      // A rate that is not in the list falls back to 9600; for example, a stored 14400 gives
      // br9600.
      switch (LocalSettings.ReadInt("PrinterConfig", "BaudRate", 9600))
      {
        case 300: printer.Baud = BaudRate.br300; break;
        case 1200: printer.Baud = BaudRate.br1200; break;
        case 2400: printer.Baud = BaudRate.br2400; break;
        case 4800: printer.Baud = BaudRate.br4800; break;
        case 19200: printer.Baud = BaudRate.br19200; break;
        case 38400: printer.Baud = BaudRate.br38400; break;
        case 57600: printer.Baud = BaudRate.br57600; break;
        case 115200: printer.Baud = BaudRate.br115200; break;
        default: printer.Baud = BaudRate.br9600; break;
      }
      // Any value other than "db7", including a misspelled one, gives 8 data bits.
      if (LocalSettings.ReadString("PrinterConfig", "DataWidth", "db8") == "db7")
        printer.DataBits = DataWidth.db7;
      else
        printer.DataBits = DataWidth.db8;
      // Matching is case-sensitive, so "Even" falls to the default and gives no parity.
      string par = LocalSettings.ReadString("PrinterConfig", "Parity", "none");
      switch (par)
      {
        case "even": printer.Parity = Parity.even; break;
        case "mark": printer.Parity = Parity.mark; break;
        case "none": printer.Parity = Parity.none; break;
        case "odd": printer.Parity = Parity.odd; break;
        case "space": printer.Parity = Parity.space; break;
        default: printer.Parity = Parity.none; break;
      }
    }

    /// <summary>
    /// Implements the Print operation
    /// </summary>
    public virtual string Print(string PrinterDriver, PrinterSettings Settings, string PrintFormat, int Copies, Parameter[] Values)
    {
      // The try block is the body of the lock, so the lock is held while the printer is configured
      // and the fields are printed, and the lock is released on both the success path and the
      // error path.
      lock (printer)
      try
      {
        // A null Settings means the stored configuration is used, and PrinterDriver is ignored in
        // that case.
        if (Settings == null)
          LoadPrinterSettings();
        else
        {
          SetupPrinter(PrinterDriver, Settings.Mode, Settings.Parity, Settings.DataBits,
            Settings.Port, Settings.Host, Settings.BaudRate);
        }
        Dictionary<string, object> fields = new Dictionary<string, object>();
        // A null Values array, an unknown DataType, or two parameters with the same Name throw
        // here, and the catch returns that exception as text.
        foreach (Parameter p in Values)
        {
          // DataType must be a name that Type.GetType resolves, such as "System.Int32". With that
          // type, a Value of "5" becomes the int 5. The conversion uses the current culture
          // because the provider is null.
          Type dataType = Type.GetType(p.DataType);
          fields.Add(p.Name, Convert.ChangeType(p.Value, dataType,null));
        }
        printer.Print(Copies, PrintFormat, fields);
        // Callers must check for exactly "OK"; any other return is the full exception text.
        return "OK";
      }
      catch (Exception ex)
      {
        return ex.ToString();
      }
    }

    /// <summary>
    /// Implements the Print Template operation
    /// </summary>
    public virtual string PrintTemplate(string PrinterDriver, PrinterSettings Settings, string FileName, int Copies, Parameter[] Values)
    {
      try
      {
        // No lock is taken here, because Print acquires the printer lock itself.
        string PrintFormat = BaseTransmit.LoadTemplate(FileName);
        if (!string.IsNullOrEmpty(PrintFormat))
          return Print(PrinterDriver, Settings, PrintFormat, Copies, Values);
        // An empty or missing template gives this message without trying to print.
        return "Template not found";
      }
      catch (Exception ex)
      {
        return ex.ToString();
      }
    }

    /// <summary>
    /// Implements the Get Driver Names operation
    /// </summary>
    public virtual string[] GetDriverNames()
    {
      return SeltaTro.Serial.Printer.GetDriverNames();
    }
    #endregion

    #region Helper methods
    /// <summary>
    /// Applies explicit connection settings to the shared printer. Print calls it while holding the
    /// printer lock. Any Mode other than COM is treated as TCP, and any DataBits other than 7 (for
    /// example 5) gives 8.
    /// </summary>
    public void SetupPrinter(string PrinterDriver, PortMode Mode, DataParity Parity, int DataBits,
      int Port, string Host, int BaudRate)
    {
      printer.SelectPrinter(PrinterDriver);
      printer.Host = Host;
      printer.Port = Port;
      if (Mode == PortMode.COM)
        printer.Mode = SeltaTro.Serial.UniPort.PortMode.COM;
      else
        printer.Mode = SeltaTro.Serial.UniPort.PortMode.TCP;
      if (DataBits == 7)
        printer.DataBits = DataWidth.db7;
      else
        printer.DataBits = DataWidth.db8;
      // Only Even and Odd are mapped; every other parity value gives none.
      switch (Parity)
      {
        case DataParity.Even: printer.Parity = SeltaTro.Serial.Parity.even; break;
        case DataParity.Odd: printer.Parity = SeltaTro.Serial.Parity.odd; break;
        default: printer.Parity = SeltaTro.Serial.Parity.none; break;
      }
      switch (BaudRate)
      {
        case 300: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br300; break;
        case 1200: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br1200; break;
        case 2400: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br2400; break;
        case 4800: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br4800; break;
        case 19200: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br19200; break;
        case 38400: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br38400; break;
        case 57600: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br57600; break;
        case 115200: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br115200; break;
        default: printer.Baud = SeltaTro.Serial.UniPort.BaudRate.br9600; break;
      }
    }

    /// <summary>
    /// Resolves an assembly-qualified name by using the text before the first dot as the assembly
    /// name; for example, "Shop.Item" becomes "Shop.Item, Shop". A name without a dot makes
    /// Substring throw.
    /// </summary>
    private static Type GetTypeByName(string TypeName)
    {
      int p = TypeName.IndexOf('.');
      string AssemblyName = TypeName.Substring(0, p);
      return Type.GetType(string.Format("{0}, {1}", TypeName, AssemblyName));
    }
    #endregion

    #region BusinessObject Code

    /// <summary>
    /// Get a database connection to support a request. use the connection pool to
    /// re-use available connections.
    /// </summary>
    /// <param name="Catalog">The catalog to use</param>
    /// <returns>Return a Session object that is connected to the database</returns>
    private SeltaTro.Data.Session GetConnection(string Catalog)
    {
      // Reuses the first pooled session whose Catalog matches exactly (case-sensitive).
      foreach (SeltaTro.Data.Session t in ConnectionPool)
        if (t.Catalog == Catalog)
          return t;
      SeltaTro.Data.Session newSession = new SeltaTro.Data.Session();
      try
      {
        // The extension check ignores case, so "stock.DB" and "stock.db" both use SQLite and
        // "stock.sdf" uses SQL CE. A null Catalog throws here and is logged.
        string ext = System.IO.Path.GetExtension(Catalog).ToUpper();
        if (ext == ".DB")
          newSession.Provider = Session.Providers.SQLite;
        else
          newSession.Provider = Session.Providers.SQLCe;
        newSession.Catalog = Catalog;
        newSession.KeepOpen = true;
        newSession.Open();
      }
      catch (Exception e)
      {
        // A failed open is logged and the session is still returned, unopened, so the failure
        // shows up later when it is used.
        System.Diagnostics.Trace.WriteLine(e.ToString());
        EventLog.LogError(e);
      }
      return newSession;
    }

    /// <summary>
    ///   Implements the Business Print operation
    /// </summary>
    public string PrintBusinessObject(string Catalog, string DataType, Parameter[] Keys, string FileName)
    {
      // The session is obtained before the lock and before Catalog is validated, and the finally
      // block disposes it on every path.
      Session orm = GetConnection(Catalog);
      lock (printer)
      try
      {
        if (string.IsNullOrEmpty(Catalog)) throw new Exception("Catalog cannot be empty");
        if (string.IsNullOrEmpty(DataType)) throw new Exception("DataType cannot be empty");
        string PrintFormat = BaseTransmit.LoadTemplate(FileName);
        if (string.IsNullOrEmpty(PrintFormat)) throw new Exception("Template not found");
        // Uses the dotted-name lookup in GetTypeByName, whereas key types go through plain
        // Type.GetType.
        Type objectType = GetTypeByName(DataType);
        if (objectType == null)
          throw new Exception(string.Format("Type '{0}' not found", DataType));
        List<SimpleObject> objects;
        if (Keys != null && Keys.Length > 0)
        {
          // Only the first key is used; any further entries in Keys are ignored.
          Parameter key = Keys[0];
          Type keyType = Type.GetType(key.DataType);
          if (keyType == null)
            throw new Exception("Key DataType not found");
          if (string.IsNullOrEmpty(key.Name))
            throw new Exception("Key Name cannot be empty");
          string[] KeyList = { key.Name };
          object[] KeyValues = new object[1];
          // A Guid needs its own constructor because Convert.ChangeType cannot turn a string into
          // a Guid.
          if (keyType == typeof(Guid))
            KeyValues[0] = new Guid(key.Value);
          else
            KeyValues[0] = Convert.ChangeType(key.Value, keyType, null);
          objects = orm.GetObjects(objectType, KeyList, KeyValues);
        }
        else
        {
          objects = orm.GetObjects(objectType);
        }
        // Always uses the stored printer configuration; this operation takes no explicit settings.
        LoadPrinterSettings();
        Dictionary<string, object> fields = new Dictionary<string,object>();

        foreach (SimpleObject sObj in objects)
        {
          // The dictionary is cleared for each object so that the template sees only the current
          // object, keyed by its runtime class name, and each object prints one copy.
          fields.Clear();
          fields.Add(sObj.GetType().Name, sObj);
          printer.Print(1, PrintFormat, fields);
        }
        return "OK";
      }
      catch (Exception e)
      {
        System.Diagnostics.Trace.WriteLine(e.Message);
        // Returns only the message, not the full exception text that Print returns.
        return e.Message;
      }
      finally
      {
        orm.Dispose();
      }
    }
    #endregion

  }
}
