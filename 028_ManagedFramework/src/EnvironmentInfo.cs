using System;
using System.Xml.Serialization;

namespace ManagedFramework
{
    #region Enviroment Class

    public sealed class EnvironmentInfo
    {

        #region Enum
        /// <summary>
        /// Enumerare il/i tipo/i di personalizzazione della bilancia
        /// </summary>
        public enum PersonalizationType
        {
            GARVEVO_GROUP, ZENDALIA, LORRORIX_DE, BRAMETRO_AFRICA,
            // Asked for by 021 and 012; no "Logo" value below maps to them.
            DAC8, IndicatorWithDigitalCells
        } // PersonalizationType
        #endregion

        #region Public Constants
        public const byte EVDELIX_CODE = 31;
        public const byte CLOUD_CODE = 32;

        #endregion // Public Constants

        #region Public Readonly Properties

        private static readonly EnvironmentInfo instance = new EnvironmentInfo();

        /// <summary>
        /// Singleton instance of the environment
        /// </summary>
        public static EnvironmentInfo Instance
        {
            get { return instance; }
        }

        public static readonly string OPTION_CONFIG = "-config";
        public static readonly string OPTION_SILENT = "-silent";
        public static readonly string OPTION_TEST = "-test";
        public static readonly string OPTION_CONSOLE = "-console";

        #endregion // Public Readonly Properties

        #region Private Varaibles / Class Constructor

        static private bool pMPPisActive = false;

        /// <summary>
        /// Boolean value indicating whether EVDELIX is active or not.
        /// </summary>
        public static bool MPPisActive
        {
            get
            {            
                // A positive result is cached for the process lifetime; a negative one is not, so
                // the key check runs again on every read until it succeeds.
                if (pMPPisActive)
                    return true;

                // Non-legal instruments always report EVDELIX inactive without looking at the stored
                // key.
                if (!CbWeightViewer.MetroVersionManager.IsLegalInstrument)
                    return false;

                // EVDELIX_CODE selects which stored key is checked; CLOUD_CODE is the sibling code for
                // a separate feature.
                if (KeyManager.KeyManager.CheckStoredKey(EVDELIX_CODE))
                    pMPPisActive = true;

                return pMPPisActive;
            }
        } // MPPisActive

        /// <summary>
        /// Startup arguments, compared by callers against the OPTION_* switches; null until
        /// assigned.
        /// </summary>
        public static string[] Args = null;

        private EnvironmentInfo() { } // EnvironmentInfo

        public bool _DoubleWeighingMode;
        public bool DoubleWeighingMode
        {
            get { return _DoubleWeighingMode; }
            set { _DoubleWeighingMode = value; ; }
        } // DoubleWeighingMode

        #endregion // Private Variables / Class Constructor

        #region Miscellaneous methods
        public static PersonalizationType GetPersonalizationType()
        {
            try
            {
                Microsoft.Win32.RegistryKey personalizationKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\GDI\\ROTATION", false);
                // A missing registry key means the default branding, not an error.
                if (personalizationKey == null)
                    return PersonalizationType.GARVEVO_GROUP;
                
                // A missing "Logo" value falls back to "GARVEVO GROUP", which maps to the default
                // case below.
                string personalizationID = Convert.ToString(personalizationKey.GetValue("Logo", "GARVEVO GROUP"));
                personalizationKey.Close();
                
                // Matching is case-insensitive because of ToUpper; any unrecognized name falls
                // back to GARVEVO_GROUP.
                switch (personalizationID.ToUpper())
                {
                    case "ZENDALIA":
                        return PersonalizationType.ZENDALIA;

                    case "LORRORIXWAAGEN.DE":
                        return PersonalizationType.LORRORIX_DE;

                    case "BRAMETRO AFRICA":
                        return PersonalizationType.BRAMETRO_AFRICA;
                     
                    default:
                        return PersonalizationType.GARVEVO_GROUP;
                } // switch
            }
            catch (Exception ex)
            {
                // Registry failures are logged and never propagate; callers always get a valid
                // enum value.
                Log.LogFile.StoreError(ex);
                return PersonalizationType.GARVEVO_GROUP;
            }
        } // GetPersonalizationType

        #endregion // Miscellaneous Methods
    } // class EnvironmentInfo

    #endregion // Enviroment Class
} // ManagedFramework
