/*
 * Binds the set-scale configuration type to the DBLib data-manager framework. It registers column
 * captions, names the InputSetScale table keyed on Instance, and creates new empty items. One
 * shared instance is made on first use through InputSetScaleCfgDbMgr and is used by the list
 * dialog. Init must be called before data access: it builds the repository on the connection and
 * prepares the table, and only then sets Initialized.
 */
using System.Data;
using DBLib;
using DBLib.DataManager;
using Renvaren.UIElements;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Input.SetScale.Configuration
{
    public class InputSetScaleCfgDbManager : ADataManager<InputSetScaleCfg>
    {
        /// <summary>
        /// The header defaults to the localized select-scale text; TextHeader can replace it.
        /// </summary>
        public string pTextHeader = IO_Manager.Localization.Resource.txt_SelectScale;

        InputSetScaleCfgRepository pRepository;
        static InputSetScaleCfgDbManager pInputSetScaleCfgDbMgr;

        internal InputSetScaleCfgDbManager()
        {
            // Caption keys must equal the property names, because the bound UI looks captions up
            // by those names.
            AddCaption("Instance", "ID");
            AddCaption("InputNumber", IO_Manager.Localization.Resource.txt_InputNumber);
            AddCaption("ScaleAlias", IO_Manager.Localization.Resource.txt_ScaleAlias);
        }

        /// <summary>
        /// Stays false until Init completes; until then Repository returns null.
        /// </summary>
        public bool Initialized { get; private set; }
        #region public properties

        public override string TextHeader
        {
            get
            {
                return pTextHeader;
            }
            set
            {
                pTextHeader = value;
            }
        }

        public override string TableKey
        {
            get
            {
                // Must match the table's key column and the Instance property.
                return "Instance";
            }
        }

        public override string TableName
        {
            get
            {
                return "InputSetScale";
            }
        }

        public InputSetScaleCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        #endregion
        public static InputSetScaleCfgDbManager InputSetScaleCfgDbMgr
        {
            get
            {
                // The instance is created on the first access and then returned on every later
                // access.
                if (pInputSetScaleCfgDbMgr == null)
                {
                    pInputSetScaleCfgDbMgr = new InputSetScaleCfgDbManager();
                }
                return pInputSetScaleCfgDbMgr;
            }
        }
        #region Operations

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new InputSetScaleCfgRepository(connectionManager);
            // The repository must exist before InitTable runs. If either step throws, Initialized
            // stays false.
            pRepository.InitTable(command);
            Initialized = true;
        }

        public override IRepository<InputSetScaleCfg> IRepository
        {
            get { return pRepository; }
        }

        public override InputSetScaleCfg Create()
        {
            return new InputSetScaleCfg();
        }
        #endregion
    }
}
