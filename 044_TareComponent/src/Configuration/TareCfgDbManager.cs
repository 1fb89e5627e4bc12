/*
 * Manages the one-row tare configuration table through a shared instance created on first use.
 * Init must run first: it builds the TareCfgRepository and prepares the table, and until then
 * Repository is null. The Configuration getter then reads the row. If the row is missing it
 * creates one with both switches off; otherwise it fills any null switch with false. It returns
 * the row with its state reset.
 */
using AdvUIDataManager.Editor;
using DBLib;
using DBLib.DataManager;
using Log;
using ManagedFramework.Utility;
using System;
using System.Data;
using System.IO;


namespace TareComponent.Configuration
{
    public class TareCfgDbManager : ADataManager<TareCfg>
    {
        private const string SingleInstance = "SingleInstance";

        private TareCfgRepository pRepository;
        public TareCfgRepository Repository { get { return pRepository; } }

        public override IRepository<TareCfg> IRepository { get { return pRepository; } }

        /// <summary>
        /// Shared instance, built on the first read of TareCfgDbMgr; its constructor registers the
        /// captions used by the editor.
        /// </summary>
        private static TareCfgDbManager pTareCfgDbMgr;

        public string pTextHeader = Resource.txt_PacksManagement;
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        internal TareCfgDbManager()
            : base()
        {
            AddCaption("PacksManagement", Resource.txt_PacksManagement);
            AddCaption("EnablePacks", Resource.txt_EnablePacks);
            AddCaption("EnablePacks1", Resource.txt_EnablePacks1);
        }

        public static TareCfgDbManager TareCfgDbMgr
        {
            get
            {
                if (pTareCfgDbMgr == null)
                {
                    pTareCfgDbMgr = new TareCfgDbManager();
                }
                return pTareCfgDbMgr;
            }
        }

        /// <summary>
        /// Returns null instead of throwing. Any failure, including a Repository that is still null
        /// because Init has not run, is logged through LogFile.ReportError, so callers such as
        /// TareCfgEditor.Show must cope with a null result.
        /// </summary>
        public TareCfg Configuration
        {
            get
            {
                try
                {
                    TareCfg cfg = Repository.Select(string.Empty);
                    if (cfg == null)
                    {
                        cfg = new TareCfg();
                        cfg.Instance = SingleInstance;
                        cfg.EnablePacks = false;
                        cfg.EnablePacks1 = false;
                        Repository.Create(cfg);
                    }
                    else
                    {
                        // A stored row may hold NULL in either BIT column; each NULL becomes
                        // false, and the row is written back once, only when at least one was
                        // replaced.
                        bool changed = false;
                        if (cfg.EnablePacks == null)
                        {
                            cfg.EnablePacks = false;
                            changed = true;
                        }
                        if (cfg.EnablePacks1 == null)
                        {
                            cfg.EnablePacks1 = false;
                            changed = true;
                        }
                        if (changed)
                        {
                            Repository.Update(cfg);
                        }
                    }
                    // Runs after any Create or Update on both the new and the loaded row, so the
                    // object's edit state is reset from the values just stored.
                    cfg.ResetState();
                    return cfg;
                }
                catch (Exception ex)
                {
                    LogFile.ReportError(ex);
                    return null;
                }
            }
        }

        public override TareCfg Create()
        {
            return new TareCfg();
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new TareCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "Tare"; }
        }
    }
}
