/*
 * Data manager for the scale-error configuration kept in the OutputScaleError table. Callers share
 * one lazily created static instance. The repository exists only after Init, so until then
 * Configuration returns null. Configuration reads the stored row. If there is none, it inserts a
 * default with a 1-second activation time and an empty output number. It then returns the item
 * with its state reset. The constructor registers captions for the editable columns.
 */
using DBLib;
using DBLib.DataManager;
using System;
using IO_Manager.Localization;
using Log;

namespace IO_Manager.Output.ScaleError.Configuration
{
    //***********************************************************************
    // ScaleErrorCfgDbManager
    //      
    // 
    //***********************************************************************
    public class ScaleErrorCfgDbManager : ADataManager<ScaleErrorCfg>
    {
        /// <summary>
        /// Public field that backs TextHeader, starting from the localised scale-error caption.
        /// </summary>
        public string pTextHeader = Resource.txt_ScaleError;

        // private //

        private const string SingleInstance = "SingleInstance";
        /// <summary>
        /// Null until Init runs, and Configuration checks for that.
        /// </summary>
        private ScaleErrorCfgRepository pRepository;
        private static ScaleErrorCfgDbManager pScaleErrorCfgDbMgr;

        //------------------------------------------------------------------------
        // TextHeader
        //
        // 
        //------------------------------------------------------------------------
        public override string TextHeader
        {
            get
            {
                return this.pTextHeader;
            }
            set
            {
                this.pTextHeader = value;
            }
        }


        //------------------------------------------------------------------------
        // TableKey
        //
        //------------------------------------------------------------------------
        public override string TableKey
        {
            get
            {
                // Names Instance, the primary key column that the repository's CreateTable
                // defines.
                return "Instance";
            }
        }

        //------------------------------------------------------------------------
        // TableName
        //
        //------------------------------------------------------------------------
        public override string TableName
        {
            get
            {
                // Must agree with ScaleErrorCfgRepository.TableName and its CREATE TABLE
                // statement.
                return "OutputScaleError";
            }
        }


        //------------------------------------------------------------------------
        // Repository
        //
        //------------------------------------------------------------------------
        public ScaleErrorCfgRepository Repository
        {
            get
            {
                return this.pRepository;
            }
        }

        //------------------------------------------------------------------------
        // IRepository
        //
        //------------------------------------------------------------------------
        public override IRepository<ScaleErrorCfg> IRepository
        {
            get
            {
                // Hands the same repository object to the base data manager through the generic
                // interface. It is null before Init.
                return this.pRepository;
            }
        }

        //------------------------------------------------------------------------
        // Create
        //
        // 
        //------------------------------------------------------------------------
        public override ScaleErrorCfg Create()
        {
            // Returns an item with all three fields null. Unlike Configuration, it sets no
            // defaults.
            return new ScaleErrorCfg();

        }


        // internal //


        //------------------------------------------------------------------------
        // ScaleErrorCfgDbManager
        //      Konstruktor
        //------------------------------------------------------------------------
        internal ScaleErrorCfgDbManager()
        {
            // make names fo column headers in list viewer
            AddCaption("OutputNumber", Resource.txt_OutputNumber);
            // Only these two columns get captions here, and Instance gets none.
            AddCaption("ActivationTimeSec", Resource.txt_ActivationTimeSec);
        }

        //------------------------------------------------------------------------
        // ScaleErrorCfgDbMgr
        //      Property
        //------------------------------------------------------------------------
        public static ScaleErrorCfgDbManager ScaleErrorCfgDbMgr
        {
            // The first access creates the instance without calling Init, so a fresh instance has
            // no repository yet.
            get
            {
                // if not exist the create it
                if (pScaleErrorCfgDbMgr == null)
                    // create instance
                    pScaleErrorCfgDbMgr = new ScaleErrorCfgDbManager();
                return pScaleErrorCfgDbMgr;
            }
        }



        //------------------------------------------------------------------------
        // Configuration
        //
        // 
        //------------------------------------------------------------------------
        public ScaleErrorCfg Configuration
        {
            get
            {
                try
                {
                    if (Repository == null)
                        return null;

                    // A null result from Select is taken to mean that no configuration is stored
                    // yet.
                    ScaleErrorCfg config = Repository.Select(string.Empty);
                    if (config == null)
                    {
                        // The default id is the SingleInstance constant. Because the output number
                        // is empty, ScaleErrorManager.getNumber returns null, and Signal does
                        // nothing until an output is chosen.
                        config = new ScaleErrorCfg();
                        config.Instance = SingleInstance;
                        config.ActivationTimeSec = 1;
                        config.OutputNumber = string.Empty;
                        // The default is written at once rather than only when the editor saves.
                        Repository.Create(config);
                    }

                    // Called on both paths, loaded or newly created, so callers always receive the
                    // item after ResetState.
                    config.ResetState();
                    return config;
                }
                catch (Exception ex)
                {
                    // Logged, then reported as null, the same result as a missing repository.
                    // ScaleErrorManager.Signal turns that into false.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }



        //------------------------------------------------------------------------
        // Init
        // Vytvori repository
        //
        // connectionManager    - connection manager databaze
        // command              - DB command
        //------------------------------------------------------------------------
        public override void Init(DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            // create defatul data manager part
            base.Init(connectionManager, command);
            // create repository
            this.pRepository = new ScaleErrorCfgRepository(connectionManager);
            ((Repository<ScaleErrorCfg>)this.pRepository).InitTable(command);
        }

    }
}
