/*
 * Keeps the plugin's terminal and Evdelix settings in one static object backed by a database file.
 * Init must run first: it creates the repository object and then either creates the database or
 * checks its tables, logging any exception instead of throwing. CaricaConfigurazione then loads
 * the "SingleInstance" row of each settings table, inserting a default row when a table is empty,
 * and caches both rows. The public getters turn those cached rows into typed values, substituting
 * fallbacks for null or empty fields.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Data.SQLite;

namespace TransmissionManager
{
    /// <summary>
    /// Process-wide settings holder, reached only through Instance; the getters below read
    /// pConfigTerminalNumber and pConfigConfigEvdelix, which stay null until CaricaConfigurazione has
    /// run.
    /// </summary>
    public class ConfigFunctions
    {
        /// <summary>
        /// Built when the type is first used, so Instance never returns null, but its fields stay
        /// null until Init and CaricaConfigurazione have run.
        /// </summary>
        private static ConfigFunctions _instance = new ConfigFunctions();
        private DBStore.PluginTransmissionManager.DataRepository pConfigRepository;

        public static ConfigFunctions Instance { get { return _instance; } }

        public DBStore.PluginTransmissionManager.DataRepository ConfigRepository { get { return pConfigRepository; } }

        private DBStore.PluginTransmissionManager.TerminalNumber pConfigTerminalNumber;
        public DBStore.PluginTransmissionManager.TerminalNumber ConfigTerminalNumber { get { return pConfigTerminalNumber; } }

        private DBStore.PluginTransmissionManager.ConfigEvdelix pConfigConfigEvdelix;
        public DBStore.PluginTransmissionManager.ConfigEvdelix ConfigConfigEvdelix { get { return pConfigConfigEvdelix; } }

        //***********************************CONFIGURAZIONE DATABASE******************************START
        internal void Init()
        {
            //********** Configurazione Database START *****************
            //Inizializzazione dell'oggetto contenitore degli oggetti database
            if (pConfigRepository == null)
                pConfigRepository = new DBStore.PluginTransmissionManager.DataRepository();

            try
            {
                // A missing file at SqlFullName means first run, so the database is created; an
                // existing file only has its tables checked.
                if (!File.Exists(DBStore.PluginTransmissionManager.EntityBase.SqlFullName))
                {
                    DBStore.PluginTransmissionManager.DatabaseFile.CreateDatabase();
                }
                else
                {
                    DBStore.PluginTransmissionManager.DatabaseFile.CheckTables();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so Init returns normally even when the database
                // step failed.
                Log.LogFile.StoreError(ex);
            }
        }
        //***********************************CONFIGURAZIONE DATABASE******************************STOP

        internal void CaricaConfigurazione()
        {
            // Must run after Init, because both helper properties dereference pConfigRepository,
            // which Init assigns; called earlier it throws NullReferenceException.
            pConfigTerminalNumber = TerminalNumberInstance;
            pConfigConfigEvdelix = ConfigEvdelixInstance;
        }
        
        private DBStore.PluginTransmissionManager.TerminalNumber TerminalNumberInstance
        {
            get
            {
                DBStore.PluginTransmissionManager.TerminalNumberRepository repo = pConfigRepository.TerminalNumber;
                DBStore.PluginTransmissionManager.TerminalNumber item = null;
                // An empty table gets one default row: terminal 0 and progressive "1". Otherwise
                // the existing row is looked up by the "SingleInstance" key.
                if (repo.Count() == 0)
                {
                    //create new item
                    item = new DBStore.PluginTransmissionManager.TerminalNumber();
                    item.Instance = "SingleInstance";
                    item.param_TerminalNumber = 0;
                    item.param_ProgressivoBrametro = "1"; 

                    repo.Create(item);
                }
                else
                {
                    item = repo.SelectByInstance("SingleInstance");//l'instanza solo una se non ci sono problemi
                }
                return item;
            }
        }

        public Int32 NumeroTerminale
        {
            get
            {
                // A null terminal number reads as 0, the same value the default row stores.
                if (pConfigTerminalNumber.param_TerminalNumber != null)
                {
                    return pConfigTerminalNumber.param_TerminalNumber.Value;
                }
                else
                {
                    return 0;
                }
            }
        }

        private DBStore.PluginTransmissionManager.ConfigEvdelix ConfigEvdelixInstance
        {
            get
            {
                DBStore.PluginTransmissionManager.ConfigEvdelixRepository repo = pConfigRepository.ConfigEvdelix;
                DBStore.PluginTransmissionManager.ConfigEvdelix item = null;
                // Same pattern as TerminalNumberInstance. On an empty table, the defaults written
                // below are the strings the enum getters further down parse.
                if (repo.Count() == 0)
                {
                    //create new item
                    item = new DBStore.PluginTransmissionManager.ConfigEvdelix();
                    
                    item.Instance = "SingleInstance";
                    item.param_TipoRisposta = "val_Standard_2015";
                    item.param_NumeroTerminale = 0;
                    item.param_MemorizzaTara = false;
                    item.param_RichiestaPesatura = "val_Serial";
                    item.param_TrasmissioneDati = "val_EndOperation";
                    item.Transmission = string.Empty;
                    item.param_EscludiACKNACK = false;
                    item.param_AbilitaSelBil = false;

                    repo.Create(item);
                }
                else
                {
                    item = repo.SelectByInstance("SingleInstance");//l'instanza solo una se non ci sono problemi
                }
                return item;
            }
        }

        public string NumeroTerminaleEvdelix
        {
            get
            {
                // Converts the number to text and left-pads it with zeros to three characters: 7
                // becomes "007" and 42 becomes "042", while values of three or more digits are
                // left unchanged.
                return System.Convert.ToString(pConfigConfigEvdelix.param_NumeroTerminale).PadLeft(3, '0');
            }
        }

        public bool EscludiACKNACKEvdelix
        {
            get
            {
                // A null flag reads as false, matching the default row.
                if (pConfigConfigEvdelix.param_EscludiACKNACK != null)
                {
                    return pConfigConfigEvdelix.param_EscludiACKNACK.Value;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool AbilitaSelBil
        {
            get
            {
                // A null value reads as false, matching the default row.
                if (pConfigConfigEvdelix.param_AbilitaSelBil != null)
                {
                    return pConfigConfigEvdelix.param_AbilitaSelBil.Value;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The member names are the strings stored in param_TipoRisposta. The default row stores
        /// "val_Standard_2015".
        /// </summary>
        public enum TipoRispostaType
        {
            val_Standard,
            val_Standard_2015,
            val_Spec,
            val_NumeroTerminale,
            val_NumeroMatricola
        }

        public TipoRispostaType TipoRisposta
        {
            get
            {
                // A null or empty value falls back to val_Standard, not the val_Standard_2015
                // written into a new row. Any other text is parsed ignoring case, and text that
                // names no member makes Enum.Parse throw ArgumentException.
                if (string.IsNullOrEmpty(pConfigConfigEvdelix.param_TipoRisposta))
                {
                    return TipoRispostaType.val_Standard;
                }
                else
                {
                    return (TipoRispostaType)Enum.Parse(typeof(TipoRispostaType), pConfigConfigEvdelix.param_TipoRisposta, true);
                }
            }
        }

        public bool MemorizzaTara
        {
            get
            {
                // A null value reads as false, matching the default row.
                if (pConfigConfigEvdelix.param_MemorizzaTara != null)
                {
                    return pConfigConfigEvdelix.param_MemorizzaTara.Value;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The stored strings "val_Serial" and "val_Key" parse to the values 0 and 1.
        /// </summary>
        public enum RichiestaPesaturaType
        {
            val_Serial,
            val_Key,
            // The names the weighing request per single platform and from the terminal's key are
            // read under (EvdelixCMD, 018).
            val_SinglePlatform = val_Serial,
            /// <summary>
            /// Aliases share values: val_SinglePlatform equals val_Serial (0) and Terminale equals
            /// val_Key (1), so a stored "Terminale" gives the same value as "val_Key".
            /// </summary>
            Terminale = val_Key
        }

        public RichiestaPesaturaType RichiestaPesatura
        {
            get
            {
                if (string.IsNullOrEmpty(pConfigConfigEvdelix.param_RichiestaPesatura))
                {
                    // Parsing the fixed text "val_Serial" gives the same result as
                    // RichiestaPesaturaType.val_Serial, which matches the default row.
                    return (RichiestaPesaturaType)Enum.Parse(typeof(RichiestaPesaturaType), "val_Serial", true);
                }
                else
                {
                    // Parsed ignoring case; an unknown string throws ArgumentException.
                    return (RichiestaPesaturaType)Enum.Parse(typeof(RichiestaPesaturaType), pConfigConfigEvdelix.param_RichiestaPesatura, true);
                }
            }
        }

        public enum TrasmissioneDatiType
        {
            val_Serial,
            val_EndOperation,
            // The name the transmission per single platform is read under (EvdelixCMD).
            val_SinglePlatform = val_Serial
        }

        public TrasmissioneDatiType TrasmissioneDati
        {
            get
            {
                if (string.IsNullOrEmpty(pConfigConfigEvdelix.param_TrasmissioneDati))
                {
                    // A null or empty value falls back to val_EndOperation, the same value written
                    // into a new row.
                    return TrasmissioneDatiType.val_EndOperation;
                }
                else
                {
                    // Parsed ignoring case; text that matches no member name throws
                    // ArgumentException.
                    return (TrasmissioneDatiType)Enum.Parse(typeof(TrasmissioneDatiType), pConfigConfigEvdelix.param_TrasmissioneDati, true);
                }
            }
        }
    }
}
