/*
 * Owns the scale configuration for the data-manager framework. A lazily built single instance
 * registers the editor captions and choice lists, Init wires a ScaleCfgRepository over the given
 * connection, and Configuration loads the stored row. Init must run before Configuration or
 * Repository is used, because the repository field stays null until then. Configuration also seeds
 * a default row on first use and backfills a missing SelectionScale, so callers receive either a
 * settings object or null on error.
 */
using System;
using System.Data.SqlClient;
using Log;
using DBLib;
using CbScale;
using ScaleManager.Localization;
using DBLib.DataManager;
using System.Data;
using DesignPatterns;
using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace ScaleManager.Configuration
{
    public class ScaleCfgDbManager : ADataManager<ScaleCfg>
    {
        /// <summary>
        /// Key written into a newly created row; the repository's Update matches rows by this
        /// value.
        /// </summary>
        private const string SingleInstance = "SingleInstance";
        public const string SingleScaleVis = "SingleScale";
        public const string MultiScaleVis = "MultiScale";

        private ScaleCfgRepository pRepository;
        public override string TextHeader { get { return pTextHeader; } set { pTextHeader = value; } }
        public string pTextHeader;

        /// <summary>
        /// Instance is also the table's primary key column.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }
        public override string TableName
        {
            get { return "Scale"; }
        }
        
        public ScaleCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override IRepository<ScaleCfg> IRepository
        {
            get { return pRepository; }
        }

        #region Singleton
        private static ScaleCfgDbManager pScaleCfgDbMgr;
        public static ScaleCfgDbManager ScaleCfgDbMgr
        {
            get
            {
                // Created on first access, and the private constructor reads ScaleDevice.ScaleList
                // at that moment.
                return pScaleCfgDbMgr ?? (pScaleCfgDbMgr = new ScaleCfgDbManager());
            }
        }
        #endregion

        public ScaleCfg Configuration
        {
            get
            {
                try
                {
                    ScaleCfg scfg = Repository.Select(string.Empty);
                    // With no stored row, a default is built and inserted, using single-scale
                    // visualization with selection enabled.
                    if (scfg == null)
                    {
                        scfg = new ScaleCfg();
                        scfg.Instance = SingleInstance;
                        scfg.Visualization = SingleScaleVis;
                        scfg.SelectionScale = true;
                        Repository.Create(scfg);
                    }
                    else
                    {
                        // A row stored with a NULL SelectionScale gets true written back once.
                        if (scfg.SelectionScale == null)
                        {
                            scfg.SelectionScale = true;
                            Repository.Update(scfg);                        
                        }
                    }

                    // Called on both the loaded object and the newly created one before it is
                    // handed out.
                    scfg.ResetState();
                    return scfg;
                }
                catch (Exception ex)
                {
                    LogFile.ReportError(ex);
                    // Exceptions, including one from a repository that Init has not yet set, are
                    // logged and null is returned.
                    return null;
                }
            }
        
        }

        public override ScaleCfg Create()
        {
            return new ScaleCfg();
        }

        private ScaleCfgDbManager()
        {
            pTextHeader = Resource.txt_caption;

            AddCaption("Visualization", Resource.txt_visualization, Resource.ScaleVis);
            AddCaption("PowerOnScale", Resource.txt_PowerOnScale);
            AddCaption("SelectionScale", Resource.txt_SelectionScale);
            
            AddDataSourceItem("Visualization", MultiScaleVis, Resource.txt_visMulti);
            AddDataSourceItem("Visualization", SingleScaleVis, Resource.txt_visSingle);
            string[] scales = ScaleDevice.ScaleList();
            // A blank first entry lets PowerOnScale be left empty; after it come at most the first
            // five scale names, skipping empty ones. Example: a list of A, empty, C gives the
            // entries blank, A, C.
            AddDataSourceItem("PowerOnScale", "", "");
            if (scales.Length > 0 && !string.IsNullOrEmpty(scales[0]))
            {
                AddDataSourceItem("PowerOnScale", scales[0], scales[0]);
            }
            if (scales.Length > 1 && !string.IsNullOrEmpty(scales[1]))
            {
                AddDataSourceItem("PowerOnScale", scales[1], scales[1]);
            }
            if (scales.Length > 2 && !string.IsNullOrEmpty(scales[2]))
            {
                AddDataSourceItem("PowerOnScale", scales[2], scales[2]);
            }
            if (scales.Length > 3 && !string.IsNullOrEmpty(scales[3]))
            {
                AddDataSourceItem("PowerOnScale", scales[3], scales[3]);
            }
            if (scales.Length > 4 && !string.IsNullOrEmpty(scales[4]))
            {
                AddDataSourceItem("PowerOnScale", scales[4], scales[4]);
            }
        }
        
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            // Replaces any earlier repository, and InitTable runs on the supplied command.
            pRepository = new ScaleCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
    }
}
