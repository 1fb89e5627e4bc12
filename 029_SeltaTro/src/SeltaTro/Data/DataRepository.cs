using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeltaTro;
using System.Diagnostics;
using System.Data;
using Aurora.Properties;
using System.Reflection;
using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.DataControls;
using SeltaTro.Utility;
using System.Runtime.CompilerServices;

namespace SeltaTro.Data {
  public partial class DataRepository : System.ComponentModel.Component {

    #region Constructors
    /// <summary>
    /// InitializeComponent must run first because it creates the server component that StartServer
    /// uses.
    /// </summary>
    public DataRepository() {
      InitializeComponent();
      StartServer();
      RegisterPanels();
    }

    public DataRepository(System.ComponentModel.IContainer container) {
      container.Add(this);
      InitializeComponent();
      StartServer();
      RegisterPanels();
    }
    #endregion

    #region Settings

    /// <summary>
    /// Allows the controller to automatically create (or update) the database
    /// </summary>
    public bool AutoCreateDatabase {
      get { return LocalSettings.ReadBool("Database", "AutoCreateDatabase", true); }
      set { LocalSettings.WriteBool("Database", "AutoCreateDatabase", value); }
    }

    public string Catalog { get; set; }

    public string DataSource { get; set; }

    public string Password { get; set; }

    public int Port { get; set; }

    public Session.Providers Provider {
      get { return _Provider; }
      set { _Provider = value; }
    }
    private Session.Providers _Provider = Session.Providers.SQLCe;

    public bool ServerEnabled { get; set; }

    public int ServerPort {
      get { return _ServerPort; }
      set { _ServerPort = value; }
    }
    private int _ServerPort = 8095;

    public string UserID { get; set; }

    public string Version {
      get { return _Version; }
      set { _Version = value; }
    }
    private string _Version = "1.0.0.0";

    #endregion

    #region Admin Panels

    protected virtual void RegisterPanels() {
      AdminDialog.RegisterCallback("Database", "Settings", AdminGroup.Both, Resources.database, new AdminPageItem.CallbackHandler(AdminItem_ExecuteAction));
      AdminDialog.RegisterCallback("Database", "Server", AdminGroup.Both, Resources.satellite, new AdminPageItem.CallbackHandler(AdminItem_ExecuteAction));
    }

    private void AdminItem_ExecuteAction(AdminPageItem item) {
      try {
        switch (item.Caption) {
          case "Settings":
            ShowDbSettings();
            break;
          case "Server":
            ShowServerSettings();
            break;
          case "Export":
            ShowTransportSettings();
            break;
          default:
            ErrorDialog.ShowError("Unrecognized action");
            break;
        }
      } catch (Exception ex) {
        ErrorDialog.ShowException(ex);
      }
    }

    /// <summary>
    /// The session is closed while the database settings are edited. The next data call reopens it
    /// through LoadSettings with the new values.
    /// </summary>
    private void ShowDbSettings() {
      DbSettings dlgPanel = new DbSettings();
      try {
        session.KeepOpen = false;
        session.Close();
        PopupDlg.ShowPanel(dlgPanel);
      } finally {
        dlgPanel.Dispose();
      }
    }

    /// <summary>
    /// The server stays stopped while its settings are edited and is restarted in finally, so a
    /// changed port or enable flag takes effect even if the panel throws.
    /// </summary>
    private void ShowServerSettings() {
      DbServer dlgPanel = new DbServer();
      try {
        StopServer();
        PopupDlg.ShowPanel(dlgPanel);
      } finally {
        dlgPanel.Dispose();
        StartServer();
      }
    }

    private void ShowTransportSettings() {
      DbServer dlgPanel = new DbServer();
      try {
        exporter.session = session;
        PopupDlg.ShowPanel(dlgPanel);
      } finally {
        dlgPanel.Dispose();
        StartServer();
      }
    }

    #endregion

    #region Database Management

    protected static bool DbCreated;

    public event RepositoryEventHandler CreateDatabase;
    public delegate void RepositoryEventHandler();

    public virtual Session CreateSession() {
      Session session = new Session();
      LoadSettings(session);
      return session;
    }

    protected virtual void LoadSettings() {
      LoadSettings(this.session);
    }

    /// <summary>
    /// Stored settings win; the component's own properties only serve as defaults when a key is
    /// absent.
    /// </summary>
    protected virtual void LoadSettings(Session session) {
      session.Provider = (Session.Providers)LocalSettings.ReadInt("Database", "Provider", (int)this.Provider);
      session.DataSource = LocalSettings.ReadString("Database", "DataSource", this.DataSource);
      session.Catalog = LocalSettings.ReadString("Database", "Catalog", this.Catalog);
      session.Port = LocalSettings.ReadInt("Database", "Port", this.Port);
      session.UserID = LocalSettings.ReadString("Database", "User", this.UserID);
      // Only the SQL provider gets the password wrapped in single quotes; other providers receive
      // it as stored.
      if (session.Provider == Session.Providers.SQL) {
        session.Password = "'" + LocalSettings.ReadString("Database", "Password", this.Password) + "'";
      } else session.Password = LocalSettings.ReadString("Database", "Password", this.Password);
      // An empty catalog falls back to "Database.sdf".
      if (string.IsNullOrEmpty(session.Catalog)) session.Catalog = "Database.sdf";

      session.Open(); 

      // DbCreated is static, so schema creation runs at most once per process across all
      // repositories. It is set before the build, so a failed build is not retried. Catalogs
      // ending in "_XAF", in any case, never get a schema build.
      if (!DbCreated) {
        DbCreated = true;
        if (AutoCreateDatabase && !session.Catalog.ToUpper().EndsWith("_XAF")) {
          Trace.WriteLine("Create / update database schema");
          DoCreateDatabase();
        }
      }
    }

    /// <summary>
    /// A CreateDatabase handler replaces the default build entirely.
    /// </summary>
    protected virtual void DoCreateDatabase() {
      if (this.CreateDatabase == null) CreateUpdateSchema();
      else CreateDatabase();
    }

    protected void CreateUpdateSchema(Type[] BusinessObjects) {
      session.CreateUpdateSchema(new Version(Version), BusinessObjects);
    }

    protected void CreateUpdateSchema(List<Type> BusinessObjects) { CreateUpdateSchema(BusinessObjects.ToArray()); }

    /// <summary>
    /// Without a handler, at least one business object type must have been scanned, otherwise a
    /// DBException is thrown.
    /// </summary>
    protected void CreateUpdateSchema() {
      // create or update the schema

      if (BusinessObjects.Count > 0) CreateUpdateSchema(BusinessObjects);
      else throw new DBException("Empty dictionary");
    }

    public List<Type> BusinessObjects {
      get { return _BusinessObjects; }
    }
    private List<Type> _BusinessObjects = new List<Type>();


    /// <summary>
    /// Scanning only has effect before the schema is built. Types that derive from SimpleObject
    /// become business objects. Types without the Exportable attribute are added to the export
    /// list. Types with it are added only when flagged exportable, and the IndexOf checks keep that
    /// list free of duplicates.
    /// </summary>
    protected void ScanAssembly(Assembly assembly) {
      if (!DbCreated) {
        Trace.WriteLine(string.Format("scanning '{0}' for business objects", assembly.FullName));
        Type persistentType = typeof(SimpleObject);
        Type[] types = assembly.GetTypes();

        foreach (Type type in types) {
          if (persistentType.IsAssignableFrom(type)) BusinessObjects.Add(type);
          if (System.Attribute.IsDefined(type, typeof(Exportable))) {
            object[] atts = type.GetCustomAttributes(typeof(Exportable), true);
            if ((atts != null) && (atts.Length > 0)) {
              Exportable exp = (Exportable)atts[0];
              if ((exporter.ExportableTypes.IndexOf(type) == -1) && (exp.IsExportable)) exporter.ExportableTypes.Add(type);
            }
          } else {
            if (exporter.ExportableTypes.IndexOf(type) == -1) exporter.ExportableTypes.Add(type);
          }
        }

      }
    }

    #endregion

    #region Remote Server

    /// <summary>
    /// The server runs (on the device, not on desktop Windows) only when enabled in settings. Any
    /// exception is swallowed so a server failure cannot stop construction or the settings pages.
    /// </summary>
    public virtual void StartServer() {
      try {
        if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT) {
          if (LocalSettings.ReadBool("Database", "Server_Enabled", this.ServerEnabled)) {
            Trace.WriteLine("Starting database server");
            this.server.Port = LocalSettings.ReadInt("Database", "Server_Port", this.ServerPort);
            this.server.StartServer();
          }
        }
      } catch {
      }
    }

    public virtual void StopServer() {
      try {
        if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT) {
          if (LocalSettings.ReadBool("Database", "Server_Enabled", true)) this.server.StopServer();
        }
      } catch {
      }
    }

    #endregion

    #region Data Management


    #region Create Object
    /// <summary>
    /// Create A Business Object by type
    /// </summary>
    /// <typeparam name="T">Business Object Type</typeparam>
    /// <returns>Business Object type</returns>
    public T CreateObject<T>() {
      // Every data call first rereads the settings and opens the session, so changes from the
      // settings page apply on the next call.
      LoadSettings();
      return (T)session.CreateObject<T>();
    }
    #endregion

    #region Find Object 

    /// <summary>
    /// Locate a business object using its primary key
    /// </summary>
    /// <typeparam name="T">Business Object type</typeparam>
    /// <param name="KeyColumns">Key Column(s). If more than 1 key, seperate column names with commas</param>
    /// <param name="Keys">Object(s) corresponding to the key column(s)</param>
    /// <returns>Business Object type</returns>
    public T FindObject<T>(string KeyColumns, params object[] Keys) {
      LoadSettings();
      return session.FindObject<T>(KeyColumns, Keys);
    }

    /// <summary>
    /// Locate a business object using its primary key
    /// </summary>
    /// <typeparam name="T">Business Object type</typeparam>
    /// <param name="KeyColumns">Key Column(s)</param>
    /// <param name="Keys">Object(s) corresponding to the Key Column(s)</param>
    /// <returns>Business Object Type</returns>
    public T FindObject<T>(string[] KeyColumns, params object[] Keys) {
      LoadSettings();
      return session.FindObject<T>(KeyColumns, Keys);
    }
    #endregion

    #region Query Database

    /// <summary>
    /// Return a list of Business Objects
    /// </summary>
    /// <typeparam name="T">Business Object Type</typeparam>
    /// <param name="IncludeDeleted">should objects marked for deletion be included in the list</param>
    /// <param name="sql">Select statement. Should select all columns from a table</param>
    /// <param name="parameters">List of parameters used for special filtering</param>
    /// <returns>Business Objects</returns>
    public List<T> GetObjects<T>(bool IncludeDeleted, string sql, params object[] parameters) {
      LoadSettings();
      Type dod = typeof(DifferedDeleteObject);
      Type objType = typeof(T);

      List<T> list = session.GetObjects<T>(sql, parameters);
      // Filtering only applies to types derived from DifferedDeleteObject. Rows whose Active
      // property is false are dropped, e.g. 5 rows with 2 inactive return 3.
      if ((IncludeDeleted) || (!dod.IsAssignableFrom(objType))) return list;
      else {
        List<T> result = new List<T>();
        PropertyInfo pi = objType.GetProperty("Active");
        // A type with no Active property yields an empty list when deleted rows are excluded.
        if (pi != null) {
          foreach (T obj in list) {
            // Active must be a bool, or the cast throws.
            bool isActive = (bool)pi.GetValue(obj, null);
            if (isActive) result.Add(obj);
          }
        }

        return result;
      }
    }

    /// <summary>
    /// Return a list of Business Objects
    /// </summary>
    /// <typeparam name="T">Business Object Type</typeparam>
    /// <param name="IncludeDeleted">should objects marked for deletion be included in the list</param>
    /// <returns>Business Objects</returns>
    public List<T> GetObjects<T>(bool IncludeDeleted) {
      LoadSettings();
      Type dod = typeof(DifferedDeleteObject);
      Type objType = typeof(T);

      List<T> list = session.GetObjects<T>();
      if ((IncludeDeleted) || (!dod.IsAssignableFrom(objType))) return list;
      else {
        List<T> result = new List<T>();
        PropertyInfo pi = objType.GetProperty("Active");
        if (pi != null) {
          foreach (T obj in list) {
            bool isActive = (bool)pi.GetValue(obj, null);
            if (isActive) result.Add(obj);
          }
        }

        return result;
      }

    }

    /// <summary>
    /// Return a list of Business Objects
    /// </summary>
    /// <typeparam name="T">Business Object Type</typeparam>
    /// <returns>Business Objects</returns>
    public List<T> GetObjects<T>() {
      return GetObjects<T>(false);
    }

    /// <summary>
    /// Return a list of Business Objects
    /// </summary>
    /// <typeparam name="T">Business Object Type</typeparam>
    /// <param name="sql">Select statement. Should select all columns from a table</param>
    /// <param name="parameters">List of parameters used for special filtering</param>
    /// <returns>Business Objects</returns>
    public List<T> GetObjects<T>(string sql, params object[] parameters) {
      return GetObjects<T>(false, sql, parameters);
    }

    #endregion

    #endregion
  }
}
