/*
 * Defines tare-in-scale output records and their shared data manager. Each record pairs an output
 * number with a scale alias under its own Instance key. Unlike the card managers,
 * OutputTareInScaleCfgDbManager exposes no single Configuration. After Init creates the
 * repository, its rows are edited through OutputTareInScaleCfgList.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Log;
using AdvUIControls;
using ManagedFramework;
using ManagedFramework.Utility;
using CbScale;
using ManagedFramework.Device.IO;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using AdvUIDataManager.List;
using DesignPatterns;
using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.TareInScale.Configuration
{
    public class OutputTareInScaleCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// These limits mirror the column widths in OutputTareInScaleCfgRepository.CreateTable: 20
        /// for Instance and 5 for the other two.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;
        public const int ScaleAlias_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        private string _ScaleAlias;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null is allowed; a longer string throws before the field changes.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "Instance" + " is " + "20");
                }
                CheckPropertyChanged<string>("Instance", ref _Instance, ref value);
            }
        }
        public string OutputNumber
        {
            get { return _OutputNumber; }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
                }
                CheckPropertyChanged<string>("OutputNumber", ref _OutputNumber, ref value);
            }
        }
        public string ScaleAlias
        {
            get { return _ScaleAlias; }
            set
            {
                if (_ScaleAlias != null && ScaleAlias.Length > ScaleAlias_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "ScaleAlias" + " is " + "5");
                }
                CheckPropertyChanged<string>("ScaleAlias", ref _ScaleAlias, ref value);
            }
        }
    }

    /// <summary>
    /// Rows are keyed by Instance, which the list dialog lets the user enter, so several rows may
    /// exist.
    /// </summary>
    public class OutputTareInScaleCfgDbManager : ADataManager<OutputTareInScaleCfg>
    {
        public String pTextHeader = Localization.Resource.txt_TareInScale;
        public override String TextHeader { get { return pTextHeader; } set { pTextHeader = value; } }

        public override String TableKey { get { return "Instance"; } }
        public override String TableName { get { return "OutputTareInScale"; } }

        private OutputTareInScaleCfgRepository pRepository;
        public OutputTareInScaleCfgRepository Repository { get { return pRepository; } }
        public override IRepository<OutputTareInScaleCfg> IRepository { get { return pRepository; } }

        public override OutputTareInScaleCfg Create()
        {
            return new OutputTareInScaleCfg();
        }

        internal OutputTareInScaleCfgDbManager()
        {
            // Instance gets a caption here because the list dialog shows it as the key column.
            AddCaption("Instance", "ID");
            AddCaption("OutputNumber", Localization.Resource.txt_OutputNumber);
            AddCaption("ScaleAlias", Localization.Resource.txt_ScaleAlias);
        }

        private static OutputTareInScaleCfgDbManager pOutputTareInScaleCfgDbMgr;
        /// <summary>
        /// Created on first access; Repository stays null until Init is called.
        /// </summary>
        public static OutputTareInScaleCfgDbManager OutputTareInScaleCfgDbMgr
        {
            get
            {
                if (pOutputTareInScaleCfgDbMgr == null)
                {
                    pOutputTareInScaleCfgDbMgr = new OutputTareInScaleCfgDbManager();
                }

                return pOutputTareInScaleCfgDbMgr;
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // Base setup runs first; then the repository is built on the same connection and its
            // table is set up.
            base.Init(connectionManager, command);

            pRepository = new OutputTareInScaleCfgRepository(connectionManager);
            Repository.InitTable(command);
        }
    }
}
