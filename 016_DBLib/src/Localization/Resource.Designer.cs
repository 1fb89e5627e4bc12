namespace DBLib.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DBLib.Localization.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No to all.
        /// </summary>
        internal static string NoToAll {
            get {
                return ResourceManager.GetString("NoToAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes to all.
        /// </summary>
        internal static string YesToAll {
            get {
                return ResourceManager.GetString("YesToAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        internal static string btnTest {
            get {
                return ResourceManager.GetString("btnTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Existing key.
        /// </summary>
        internal static string msg_ChiaveEsistente {
            get {
                return ResourceManager.GetString("msg_ChiaveEsistente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection failed..
        /// </summary>
        internal static string msg_ConnectionFailed {
            get {
                return ResourceManager.GetString("msg_ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection successful..
        /// </summary>
        internal static string msg_ConnectionSuccessful {
            get {
                return ResourceManager.GetString("msg_ConnectionSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file does not exist..
        /// </summary>
        internal static string msg_FileNotExists {
            get {
                return ResourceManager.GetString("msg_FileNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite it?.
        /// </summary>
        internal static string msg_Modificare {
            get {
                return ResourceManager.GetString("msg_Modificare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rows inserted.
        /// </summary>
        internal static string msg_RigheInserite {
            get {
                return ResourceManager.GetString("msg_RigheInserite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database server cannot be reached. Work offline until the next restart?.
        /// </summary>
        internal static string msg_SQL_Disconnected {
            get {
                return ResourceManager.GetString("msg_SQL_Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Server version {0} is not supported: version {1} or later is needed..
        /// </summary>
        internal static string msg_ServerVersionNotSupported {
            get {
                return ResourceManager.GetString("msg_ServerVersionNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please set "Legacy Local (SQLCE)" on the other device.
        /// </summary>
        internal static string msg_SetRemoteSQLCE {
            get {
                return ResourceManager.GetString("msg_SetRemoteSQLCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please set "Local (SQLite)" on the other device.
        /// </summary>
        internal static string msg_SetRemoteSQLite {
            get {
                return ResourceManager.GetString("msg_SetRemoteSQLite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file already exists. Overwrite it?.
        /// </summary>
        internal static string txt_FileAlreadyExistsOverwrite {
            get {
                return ResourceManager.GetString("txt_FileAlreadyExistsOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters changed. Save them?.
        /// </summary>
        internal static string txt_ParamChanged {
            get {
                return ResourceManager.GetString("txt_ParamChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string uiButtonExit {
            get {
                return ResourceManager.GetString("uiButtonExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save and exit.
        /// </summary>
        internal static string uiButtonSave {
            get {
                return ResourceManager.GetString("uiButtonSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DATABASE.
        /// </summary>
        internal static string uiLabelCaption {
            get {
                return ResourceManager.GetString("uiLabelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INFO DATABASE.
        /// </summary>
        internal static string uiLabelCaptionMaintenance {
            get {
                return ResourceManager.GetString("uiLabelCaptionMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        internal static string uiLabelConnection {
            get {
                return ResourceManager.GetString("uiLabelConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source.
        /// </summary>
        internal static string uiLabelDataSource {
            get {
                return ResourceManager.GetString("uiLabelDataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial catalog.
        /// </summary>
        internal static string uiLabelInitialCatalog {
            get {
                return ResourceManager.GetString("uiLabelInitialCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string uiLabelPassword {
            get {
                return ResourceManager.GetString("uiLabelPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote source address.
        /// </summary>
        internal static string uiLabelRemoteDS {
            get {
                return ResourceManager.GetString("uiLabelRemoteDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User ID.
        /// </summary>
        internal static string uiLabelUserId {
            get {
                return ResourceManager.GetString("uiLabelUserId", resourceCulture);
            }
        }
    }
}
