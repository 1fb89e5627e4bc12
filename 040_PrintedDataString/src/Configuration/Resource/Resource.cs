/*
 * Gives typed access to the localized texts of the printed data string settings. A single
 * ResourceManager, built on first use, serves every property. Each property looks up its key again
 * on every read, so each text follows the current UI culture at the time of the call.
 */
namespace PrintedDataString.Configuration.Resource
{
    /// <summary>
    /// The texts of the printed data string settings, read from the embedded PrintedDataString.Configuration.Resource.Resource.
    /// </summary>
    internal class Resource
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that it is reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the full name of the embedded resource; otherwise
                // lookups throw MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PrintedDataString.Configuration.Resource.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each key is the same as the property name. A key missing from the resources yields null,
        /// not an exception.
        /// </summary>
        internal static string Archive { get { return ResourceManager.GetString("Archive"); } }
        internal static string CaptionCfgDW { get { return ResourceManager.GetString("CaptionCfgDW"); } }
        internal static string CaptionNetwork { get { return ResourceManager.GetString("CaptionNetwork"); } }
        internal static string CaptionSerial { get { return ResourceManager.GetString("CaptionSerial"); } }
        internal static string Comma { get { return ResourceManager.GetString("Comma"); } }
        internal static string DeletedItems { get { return ResourceManager.GetString("DeletedItems"); } }
        internal static string DeleteWeighing { get { return ResourceManager.GetString("DeleteWeighing"); } }
        internal static string Dot { get { return ResourceManager.GetString("Dot"); } }
        internal static string OnRequest { get { return ResourceManager.GetString("OnRequest"); } }
        /// <summary>
        /// The param_ keys have the same names as the settings' properties and as the caption keys
        /// that the data managers register.
        /// </summary>
        internal static string param_Checksum { get { return ResourceManager.GetString("param_Checksum"); } }
        internal static string param_DecimalSeparator { get { return ResourceManager.GetString("param_DecimalSeparator"); } }
        internal static string param_Enabled { get { return ResourceManager.GetString("param_Enabled"); } }
        internal static string param_ExcludeACKNACK { get { return ResourceManager.GetString("param_ExcludeACKNACK"); } }
        internal static string param_Interval { get { return ResourceManager.GetString("param_Interval"); } }
        internal static string param_MaxConnections { get { return ResourceManager.GetString("param_MaxConnections"); } }
        internal static string param_Port { get { return ResourceManager.GetString("param_Port"); } }
        internal static string param_Protocol { get { return ResourceManager.GetString("param_Protocol"); } }
        internal static string param_Sleep { get { return ResourceManager.GetString("param_Sleep"); } }
        internal static string param_TimeoutACKNACK { get { return ResourceManager.GetString("param_TimeoutACKNACK"); } }
        /// <summary>
        /// Archive, OnRequest and Spool label the three protocol choices; Dot and Comma label the
        /// decimal separators.
        /// </summary>
        internal static string Spool { get { return ResourceManager.GetString("Spool"); } }
        internal static string TxFirstWeighing { get { return ResourceManager.GetString("TxFirstWeighing"); } }
        internal static string uiButtonClose { get { return ResourceManager.GetString("uiButtonClose"); } }
        internal static string uiButtonDeleteItems { get { return ResourceManager.GetString("uiButtonDeleteItems"); } }
        internal static string uiButtonDWeighing { get { return ResourceManager.GetString("uiButtonDWeighing"); } }
        internal static string uiButtonNetwork { get { return ResourceManager.GetString("uiButtonNetwork"); } }
        internal static string uiButtonSerial { get { return ResourceManager.GetString("uiButtonSerial"); } }
        internal static string uiLabelCaptionCfgForm { get { return ResourceManager.GetString("uiLabelCaptionCfgForm"); } }
    }
}
