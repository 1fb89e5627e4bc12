/*
 * Supplies the dosing configuration to the generic data manager: table name, key column, header
 * text, captions and a factory for new objects. It is reached through one lazily created instance.
 * Its repository exists only after Init has run, so Repository and IRepository return null before
 * that.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;
using DBLib;
using DBLib.DataManager;
using IO_Manager.Localization;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    public class OutputScaleDosingCfgDbManager : ADataManager<OutputScaleDosingCfg>
    {
        private string pTextHeader = Resource.txt_DosingHeader;
        private OutputScaleDosingCfgRepository pRepository;
        private static OutputScaleDosingCfgDbManager pOutputScaleDosingCfgDbMgr;

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Matches the Instance primary key of the table and the field the list editor marks as
        /// Key.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "OutputScaleDosing"; }
        }

        public OutputScaleDosingCfgRepository Repository { get { return pRepository; } }
        public override IRepository<OutputScaleDosingCfg> IRepository { get { return pRepository; } }
        public override OutputScaleDosingCfg Create()
        {
            return new OutputScaleDosingCfg();
        }

        /// <summary>
        /// Caption keys are the property names that the list editor also uses as binding members.
        /// </summary>
        private OutputScaleDosingCfgDbManager()
        {
            AddCaption("Instance", "ID");
            AddCaption("ScaleAlias", Resource.txt_ScaleAlias);
            AddCaption("SlowPercentage", Resource.txt_DosingSlowPercentage);
            AddCaption("OutputWorkNumber", Resource.txt_DosingWorkOutput);
            AddCaption("OutputSlowNumber", Resource.txt_DosingSlowOutput);
            AddCaption("OutputFastNumber", Resource.txt_DosingFastOutput);
        }

        public static OutputScaleDosingCfgDbManager OutputScaleDosingCfgDbMgr
        {
            get { return pOutputScaleDosingCfgDbMgr ?? (pOutputScaleDosingCfgDbMgr = new OutputScaleDosingCfgDbManager()); }
        }

        /// <summary>
        /// The base init runs first. Then the repository is built on the same connection and given
        /// the command so InitTable can set up the table.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new OutputScaleDosingCfgRepository(connectionManager);
            pRepository.InitTable(command);

        }


    }
}
