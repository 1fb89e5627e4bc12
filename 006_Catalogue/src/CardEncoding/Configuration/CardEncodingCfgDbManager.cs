/*
 * Exposes the card encoding configuration through one lazily created shared manager. The manager
 * registers editor captions and choice lists, owns the repository for the Cards table and hands
 * out the stored configuration record. Init must run before Configuration, since the repository is
 * created only there and Configuration returns null until then. Configuration reads the stored
 * record and writes a default one on first use. FilterValue passes the current settings to the
 * shared string helper to check and reshape a scanned card value.
 */
using Catalogue.Localization;

using JalroLor.GlobalString;

using DBLib;

using DBLib.DataManager;

using Renvaren.SmartGrid;

using Log;



using System;


using System.Configuration;



using System.Data;






namespace Catalogue.CardEncoding.Configuration

{
    public class CardEncodingCfgDbManager : ADataManager<CardEncodingCfg>

    {

        /// <summary>
        /// Stored values for CodeType; the constructor offers these four as choices, each with a
        /// localized display text.
        /// </summary>
        public const string NeutralCard = "Neutral";

        public const string CbCard = "CbCard";

        public const string CFCodificato = "CFCodificato";

        public const string CFChiaro = "CFChiaro";



        private const string SingleInstance = "SingleInstance";



        /// <summary>
        /// Stored values for LinkType; LinkStandard is shown with the literal text Default rather
        /// than a localized string.
        /// </summary>
        public const string LinkStandard = "LinkStandard";

        public const string LinkProduct = "LinkProduct";

        public const string LinkCustomer = "LinkCustomer";



        private string pTextHeader = Catalogue.Localization.Resource.txt_CardEncoding;

        private CardEncodingCfgRepository pRepository;



        public override string TextHeader { get => pTextHeader; set => pTextHeader = value; }

        public override string TableKey { get { return "Instance"; } }

        public override string TableName { get { return "Cards"; } }

        public CardEncodingCfgRepository Repository { get { return pRepository; } }



        private static CardEncodingCfgDbManager pCardEncodingCfgDbMgr;



        private CardEncodingCfgDbManager()

        {

            AddCaption("CodeType", CardEncodingCfgResources.CodeType, CardEncodingCfgResources.CodeTypeHelp);

            AddCaption("LinkType", CardEncodingCfgResources.LinkType, CardEncodingCfgResources.LinkTypeHelp);

            AddCaption("AutoWeighing", CardEncodingCfgResources.AutoWeighing, CardEncodingCfgResources.AutoWeighingHelp);

            AddCaption("CreateIfMissing", CardEncodingCfgResources.CreateIfMissing, CardEncodingCfgResources.CreateIfMissingHelp);

            AddCaption("Timeout", CardEncodingCfgResources.Timeout, CardEncodingCfgResources.TimeoutHelp);

            AddCaption("NeutralRange", CardEncodingCfgResources.NeutralRange, CardEncodingCfgResources.NeutralRangeHelp);

            AddCaption("NeutralLength", CardEncodingCfgResources.NeutralLength, CardEncodingCfgResources.NeutralLengthHelp);

            AddCaption("NeutralFrom", CardEncodingCfgResources.NeutralFrom, CardEncodingCfgResources.NeutralFromHelp);

            AddCaption("InitialCheckCode", CardEncodingCfgResources.InitialCheckCode, CardEncodingCfgResources.InitialCheckCodeHelp);
            

            AddDataSourceItem("LinkType", LinkStandard, "Default");

            AddDataSourceItem("LinkType", LinkCustomer, Localization.Resource.txt_Customer);

            AddDataSourceItem("LinkType", LinkProduct, Localization.Resource.txt_Product);

            AddDataSourceItem("CodeType", CbCard, Localization.Resource.txt_CardCb);

            AddDataSourceItem("CodeType", NeutralCard, Localization.Resource.txt_CardNeutral);

            AddDataSourceItem("CodeType", CFChiaro, Localization.Resource.txt_CardCF);

            AddDataSourceItem("CodeType", CFCodificato, Localization.Resource.txt_CardCFCode);

            LayoutName = "CardEncoding.xml";
        }



        public static CardEncodingCfgDbManager CardEncodingCfgDbMgr

        {

            get

            {

                // Created on first access and reused afterwards; the constructor is private, so
                // this property is the only way to get an instance.
                if (pCardEncodingCfgDbMgr == null)

                {

                    pCardEncodingCfgDbMgr = new CardEncodingCfgDbManager();

                }

                return pCardEncodingCfgDbMgr;

            }

        }



        public override void Init(DispatcherConnection connectionManager, IDbCommand command)

        {

            base.Init(connectionManager, command);

            // The repository is created only here, after base initialisation, and its InitTable is
            // called with the caller's command.
            pRepository = new CardEncodingCfgRepository(connectionManager);

            pRepository.InitTable(command);

        }



        public override IRepository<CardEncodingCfg> IRepository { get { return pRepository; } }



        public CardEncodingCfg Configuration

        {

            get

            {

                //If Repository does not exist return null

                if (Repository == null) return null;



                // This read sits outside the try, so a failure while selecting propagates to the
                // caller instead of being logged.
                CardEncodingCfg cfg = Repository.Select(string.Empty);

                try

                {

                    // On first use with no record, the defaults are built (CbCard, Timeout 5,
                    // LinkStandard, both flags false, numbers 0) and inserted; the false flags
                    // satisfy the NOT NULL AutoWeighing and CreateIfMissing columns.
                    if (cfg == null)

                    {

                        //create default cfg

                        cfg = new CardEncodingCfg();

                        cfg.CodeType = CardEncodingCfgDbManager.CbCard;

                        cfg.Timeout = 5;

                        cfg.Instance = SingleInstance;

                        cfg.AutoWeighing = false;

                        cfg.CreateIfMissing = false;

                        cfg.NeutralRange = false;

                        cfg.NeutralFrom = 0;

                        cfg.InitialCheckCode = 0;

                        cfg.NeutralLength = 0;

                        cfg.LinkType = LinkStandard;

                        Repository.Create(cfg);

                    }

                    cfg.ResetState();

                    return cfg;

                }

                catch (Exception err)

                {

                    // An error while creating or resetting the record is logged and turned into a
                    // null result, so callers must handle null.
                    LogFile.ShowError(err);

                    return null;

                }

            }

        }



        public override CardEncodingCfg Create()

        {

            return new CardEncodingCfg();

        }



        public Tuple<string, bool> FilterValue(string card)

        {
            // Configuration is read on each call, so this call may insert the default record; a
            // null result, before Init or after a logged error, makes the next line throw
            // NullReferenceException.
            CardEncodingCfg cfg = Configuration;

            // A null InitialCheckCode becomes an empty string through ToString. The helper's out
            // parameter overwrites card, so the tuple carries the rewritten value together with
            // the flag the helper returned.
            bool canEncodeIt = JalroLor.GlobalString.String.SubstringCardValue(card, cfg.InitialCheckCode.ToString(), 

                cfg.NeutralLength, cfg.NeutralFrom, cfg.CodeType, cfg.NeutralRange,

                false, out card);



            return new Tuple<string, bool>(card, canEncodeIt);

        }
    }

}
