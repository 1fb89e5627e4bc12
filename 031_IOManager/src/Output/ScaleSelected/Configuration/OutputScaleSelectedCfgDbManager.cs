/*
 * Data manager for the scale-selected entries in the OutputScaleSelected table, one row per
 * Instance key. Callers share one lazily created static instance. Its repository is built and its
 * table set up only in Init, so Repository and IRepository are null before that. The constructor
 * registers column captions, and Create returns a new empty entry.
 */
using DBLib;
using DBLib.DataManager;
using IO_Manager.Localization;

namespace IO_Manager.Output.ScaleSelected.Configuration
{
    //***********************************************************************
    // OutputScaleSelectedCfgDbManager
    //      
    // 
    //***********************************************************************
    public class OutputScaleSelectedCfgDbManager : ADataManager<OutputScaleSelectedCfg>
    {
        /// <summary>
        /// Public field that backs TextHeader. It starts from the localised scale-selected caption
        /// and can be replaced through the property.
        /// </summary>
        public string pTextHeader = Resource.txt_ScaleSelected;

        // private //

        private OutputScaleSelectedCfgRepository pRepository;
        /// <summary>
        /// Set on first access to OutputScaleSelectedCfgDbMgr and kept for the life of the process.
        /// </summary>
        private static OutputScaleSelectedCfgDbManager pOutputScaleSelectedCfgDbMgr;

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
                // Instance identifies each row.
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
                // Names the table that the repository and its table setup use.
                return "OutputScaleSelected";
            }
        }


        //------------------------------------------------------------------------
        // Repository
        //
        //------------------------------------------------------------------------
        public OutputScaleSelectedCfgRepository Repository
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
        public override IRepository<OutputScaleSelectedCfg> IRepository
        {
            get
            {
                // The same object as Repository, typed for the base data manager, and null before
                // Init.
                return this.pRepository;
            }
        }

        //------------------------------------------------------------------------
        // Create
        //
        // 
        //------------------------------------------------------------------------
        public override OutputScaleSelectedCfg Create()
        {
            // All fields start null, so the caller fills in the id, output and alias.
            return new OutputScaleSelectedCfg();

        }


        // internal //


        //------------------------------------------------------------------------
        // OutputScaleSelectedCfgDbManager
        //      Konstruktor
        //------------------------------------------------------------------------
        internal OutputScaleSelectedCfgDbManager()
        {
            // make names fo column headers in list viewer
            AddCaption("Instance", "ID");
            // Instance gets the fixed caption ID above, while these two columns use localised
            // resource text.
            AddCaption("OutputNumber", Resource.txt_OutputNumber);
            AddCaption("ScaleAlias", Resource.txt_ScaleAlias);
        }

        //------------------------------------------------------------------------
        // OutputScaleSelectedCfgDbMgr
        //      Property
        //------------------------------------------------------------------------
        public static OutputScaleSelectedCfgDbManager OutputScaleSelectedCfgDbMgr
        {
            // Creates the instance without a repository, so Init must be called on it before
            // Repository returns anything.
            get
            {
                // if not exist the create it
                if (pOutputScaleSelectedCfgDbMgr == null)
                    // create instance
                    pOutputScaleSelectedCfgDbMgr = new OutputScaleSelectedCfgDbManager();
                return pOutputScaleSelectedCfgDbMgr;
            }
        }


        // --------------------------------------------------------------------------- 
        // Init 
        //          Reinitialization zakladnych tabuliek v DB
        //
        // Input:       
        //      Data:   command - DBCommand
        // Return:     
        //      
        // --------------------------------------------------------------------------- 
        public override void Init(DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            // create defatul data manager part
            base.Init(connectionManager, command);
            // create repository
            this.pRepository = new OutputScaleSelectedCfgRepository(connectionManager);
            ((Repository<OutputScaleSelectedCfg>)this.pRepository).InitTable(command);
        }

    }
}
