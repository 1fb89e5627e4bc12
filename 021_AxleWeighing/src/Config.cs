using System;
using ManagedFramework.ConfigurationSystem;
using System.Data;

namespace AxleWeighing
{
    /// <summary>
    /// Gestion configuration
    /// </summary>
    internal class Config
    {
        #region Enum

        /// <summary>
        /// WeighingTypeEnum
        /// </summary>
        internal enum WeighingTypeEnum
        {
            /// <summary>
            /// Pesata su ingresso: al termine della prima operazione di pesata
            /// l'utente deve confermare oppure annullare l'operazione
            /// </summary>
            val_InputScale,
            /// <summary>
            /// Pesata su uscita: al termine della prima operazione di pesata
            /// l'utente deve confermare oppure annullare l'operazione
            /// </summary>
            val_OutputScale,
            /// <summary>
            /// Pesa e scarica: le pesate sono conteggiate singolarmente come
            /// operazioni di ingresso/uscita nel caso rispettivamente di carico/scarico
            /// </summary>
            val_Always,
            /// <summary>
            /// default 
            /// </summary>
            NONE
        }
        #endregion // Enum

        #region Private Fields
        private static Config _instance;
        #endregion // Private Fields

        #region Ctr
        /// <summary>
        /// Initializes a new instance of the Config class
        /// </summary>
        static Config()
        {
            _instance = new Config();
        }
        /// <summary>
        /// Initializes a new instance of the Config class
        /// </summary>
        private Config()
        {

        }
        #endregion  // Ctr

        #region Properties

        public static Config Instance
        {
            get { return _instance; }
        }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// getInstance
        /// </summary>
        private string getInstance(string scale)
        {
            DataTable tb = ConfigurationManager.Instance.GetComponent(
                  "GestioneAssi");
            if (tb == null)
                return null;

            // Single quotes in the alias are doubled so the filter expression stays valid; a null
            // scale is matched as an empty alias.
            DataRow[] chosenRow = tb.Select("param_ScaleAlias ='" + (scale ?? string.Empty).Replace("'", "''") + "'");
            if (chosenRow.Length == 0)
                return null;

            // If several rows share the alias, only the first one's instance is used.
            return Convert.ToString(chosenRow[0]["Instance"]);
        }

        /// <summary>
        /// Gets the weighing type
        /// </summary>
        internal WeighingTypeEnum GetWeighingType(string scale)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return WeighingTypeEnum.NONE;

            // Parsing ignores case; a value that names no member throws instead of falling back to
            // NONE.
            return (WeighingTypeEnum)Enum.Parse(typeof(WeighingTypeEnum), Convert.ToString(
                   ConfigurationManager.Instance.GetParameter(
                   "GestioneAssi", myInstance, "param_WeighingType")), true);
        }

        /// <summary>
        /// Return the maximum weight by axels
        /// </summary>
        internal Decimal? GetMaxWeight(string scale)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return null;

            // Null from an unknown instance; otherwise the AXEL LIMIT parameter converted to
            // decimal, which throws if the stored text is not numeric.
            return Convert.ToDecimal(
                   ConfigurationManager.Instance.GetParameter(
                   "GestioneAssi", myInstance, "AXEL LIMIT"));
        }

        /// <summary>
        /// Wether tha axle support is enabled
        /// </summary>
        public bool? GetWeighingEnabled(string scale)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return null;

            return Convert.ToBoolean(
                   ConfigurationManager.Instance.GetParameter(
                   "GestioneAssi", myInstance, "param_WeighingEnabled"));
        }

        /// <summary>
        /// Get the display graphical enabled parameter
        /// </summary>
        internal bool? GetDisplayAxleEnabled(string scale)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return null;

            return Convert.ToBoolean(
                   ConfigurationManager.Instance.GetParameter(
                   "GestioneAssi", myInstance, "param_DisplayAxel"));
        }

        /// <summary>
        /// Get the status of print enabled parameter
        /// </summary>
        public bool? GetPrintAxleEnabled(string scale)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return null;

            // When the service is inactive printing is reported as off regardless of the stored
            // setting, but null still takes priority for an unknown scale.
            if (!Service.Active)
                return false;

            return Convert.ToBoolean(
                   ConfigurationManager.Instance.GetParameter(
                   "GestioneAssi", myInstance, "param_PrintAxel"));
        }

        /// <summary>
        /// Wether tha axle support is enabled
        /// </summary>
        public bool SetWeighingEnabled(string scale, bool enable)
        {
            string myInstance = getInstance(scale);
            if (string.IsNullOrEmpty(myInstance))
                return false;

            // The setting is stored before the manager is started or stopped, so the stored value
            // changes even if Start or Stop fails afterwards.
            ConfigurationManager.Instance.SetParameter("GestioneAssi", myInstance,
                "param_WeighingEnabled", enable);

            if (enable)
                AxleManager.Instance.Start(scale);
            else
                AxleManager.Instance.Stop(scale);

            // False only when the scale has no configured instance.
            return true;
        }
        #endregion // Methods
    }
}
