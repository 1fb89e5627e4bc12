/*
 * Manages the single header-text configuration row, holding five text lines and a totals flag, in
 * the HeaderText table keyed by Instance. A lazily created shared instance is reached through
 * HeaderTextCfgDbMgr. Init must run before Repository or Configuration is used, because the
 * repository is only built there. Configuration reads the stored row and inserts a default one
 * when none exists. The static helpers read Manager.Instance.HeaderTextCfg instead of the
 * repository.
 */
using System;
using System.Linq;
using DBLib;
using AdvUIDataManager;
using DBLib.DataManager;
using SyneRia.Resource;
using System.Data;
using AdvUIDataManager.Editor;

namespace SyneRia.NativePrinter.HeaderText.Configuration
{
    public class HeaderTextCfgDbManager : ADataManager<HeaderTextCfg>
    {
        /// <summary>
        /// Backing field for TextHeader, which the editor shows as its window caption.
        /// </summary>
        public string pTextHeader = Resource.Resource.txt_HeaderText;
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }
        private HeaderTextCfgRepository pRepository;

        /// <summary>
        /// Caption keys Text1–Text5 and TotalTicketEnabled match the BindingDataMember names used
        /// by HeaderTextCfgEditor.
        /// </summary>
        internal HeaderTextCfgDbManager()
        {
            //********************************************************************************
            // VYTVORENIE LABELS
            //********************************************************************************
            AddCaption("Header", Resource.Resource.txt_HeaderText);
            AddCaption("Text1", Resource.Resource.Text1);
            AddCaption("Text2", Resource.Resource.Text2);
            AddCaption("Text3", Resource.Resource.Text3);
            AddCaption("Text4", Resource.Resource.Text4);
            AddCaption("Text5", Resource.Resource.Text5);

            AddCaption("TotalTicketEnabled", Resource.Resource.txt_HeaderTotal);

            //********************************************************************************
        }

        /// <summary>
        /// Matches the Instance primary-key column created by HeaderTextCfgRepository.CreateTable.
        /// </summary>
        public override string TableKey 
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "HeaderText"; }
        }

        public HeaderTextCfgRepository Repository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Created on first access and then reused by every caller.
        /// </summary>
        private static HeaderTextCfgDbManager pHeaderTextCfgDbMgr;
        public static HeaderTextCfgDbManager HeaderTextCfgDbMgr
        {
            get 
            {
                if (pHeaderTextCfgDbMgr == null)
                {
                    pHeaderTextCfgDbMgr = new HeaderTextCfgDbManager();
                }
                return pHeaderTextCfgDbMgr;
            }
        }

        /// <summary>
        /// The base is initialised first, then the repository is built on the same connection and
        /// asked to set up its table with the given command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            this.pRepository = new HeaderTextCfgRepository(connectionManager);

            Repository.InitTable(command);
        }

        public override IRepository<HeaderTextCfg> IRepository
        {
            get { return this.pRepository; }
        }

        public override HeaderTextCfg Create()
        {
            return new HeaderTextCfg();
        }

        /// <summary>
        /// Each read queries the repository. When no row exists, a default with Instance
        /// "SingleInstance" and totals off is inserted and returned. Errors inside the try are
        /// logged and give null, while an exception from Select itself is not caught here.
        /// </summary>
        public HeaderTextCfg Configuration
        {
            get
            {
                HeaderTextCfg configHeaderText = Repository.Select(String.Empty);

                try
                {
                    if (configHeaderText == null)
                    {
                        configHeaderText = new HeaderTextCfg();
                        configHeaderText.Instance = "SingleInstance";
                        configHeaderText.TotalTicketEnabled = false;

                        this.IRepository.Create(configHeaderText);
                    }
                    configHeaderText.ResetState();
                    return configHeaderText;
                }
                catch (Exception ex)
                {
                    Log.LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Maps "1"–"5" to Text1–Text5. Any other type, a missing configuration or a null text
        /// gives an empty string, so "3" returns Text3 and "6" returns "".
        /// </summary>
        public static string GetLine(string type)
        {
            HeaderTextCfg cfgHeaderText = Manager.Instance.HeaderTextCfg;
            if (cfgHeaderText == null)
            {
                return String.Empty;
            }
            string s = String.Empty; ;
            switch (type)
            {
                case "1":
                    s = cfgHeaderText.Text1;
                    break;
                case "2":
                    s = cfgHeaderText.Text2;
                    break;
                case "3":
                    s = cfgHeaderText.Text3;
                    break;
                case "4":
                    s = cfgHeaderText.Text4;
                    break;
                case "5":
                    s = cfgHeaderText.Text5;
                    break;
            }
            if (s == null)
            {
                s = String.Empty; ;
            }
            return s;
        }

        /// <summary>
        /// True only when the requested line holds at least one character.
        /// </summary>
        public static bool AbilLine(string type)
        {
            return !string.IsNullOrEmpty(GetLine(type));
        }

        /// <summary>
        /// A null TotalTicketEnabled counts as false.
        /// </summary>
        public static bool EnablePrintInTotals()
        {
            HeaderTextCfg cfgHeaderText = Manager.Instance.HeaderTextCfg;
            bool? b = cfgHeaderText.TotalTicketEnabled;
            return (b != null) && (bool)b;
        }
    }
}
