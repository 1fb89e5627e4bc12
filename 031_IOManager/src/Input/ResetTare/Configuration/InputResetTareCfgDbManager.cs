/*
 * Binds the reset-tare configuration type to the DBLib data-manager framework. It registers column
 * captions, names the InputResetTare table keyed on Instance, and hands out new empty items. One
 * shared instance is created on first use through InputResetTareCfgDbMgr and is used by the list
 * dialog, the details template and InputResetTareManager. Init must run before any data access: it
 * builds the repository on the given connection and prepares the table, and only then sets
 * Initialized.
 */
using System.Data;
using DBLib;
using DBLib.DataManager;
using Renvaren.UIElements;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Input.ResetTare.Configuration
{
    public class InputResetTareCfgDbManager : ADataManager<InputResetTareCfg>
    {
        /// <summary>
        /// The header defaults to the localized reset-tare text; the TextHeader setter replaces it.
        /// </summary>
        public string pTextHeader = IO_Manager.Localization.Resource.txt_InputResetTare;
        InputResetTareCfgRepository pRepository;
        static InputResetTareCfgDbManager pInputResetTareCfgDbMgr;

        /// <summary>
        /// The captions added here are the ones the details template reads back through GetCaption,
        /// so the keys must match the property names.
        /// </summary>
        internal InputResetTareCfgDbManager()
        {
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
                // Must match both the key column of the table and the Instance property name.
                return "Instance";
            }
        }

        public override string TableName
        {
            get
            {
                return "InputResetTare";
            }
        }

        public InputResetTareCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        #endregion
        public static InputResetTareCfgDbManager InputResetTareCfgDbMgr
        {
            get
            {
                // Created on first access and then returned on every later access.
                if (pInputResetTareCfgDbMgr == null)
                {
                    pInputResetTareCfgDbMgr = new InputResetTareCfgDbManager();
                }
                return pInputResetTareCfgDbMgr;
            }
        }
        #region Operations

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new InputResetTareCfgRepository(connectionManager);
            // The repository must exist before InitTable runs. If either step throws, Initialized
            // stays false and InputResetTareManager does nothing.
            pRepository.InitTable(command);
            Initialized = true;
        }

        public override IRepository<InputResetTareCfg> IRepository
        {
            get { return pRepository; }
        }

        public override InputResetTareCfg Create()
        {
            return new InputResetTareCfg();
        }
        #endregion
    }
}
