/*
 * Holds the single card-encoding settings row and exposes it to the editor, the test form and card
 * checks. A lazily built instance registers a label, help text and selectable values for each
 * column in its constructor. Init must run before use, because it creates the repository and
 * prepares the table; until then Configuration returns null. Configuration reads the row on every
 * access and inserts a default row when none exists. IsCbCard and FilterValue check or filter a
 * scanned card using settings taken from Manager.Instance, and IsCbCard writes the reason for a
 * failure to LastError.
 */
using System;
using DBLib.DataManager;
using DBLib;
using System.Data;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.Configuration;

namespace DoubleWeighingCatalogue.CardEncoding.Configuration
{
    public class CardEncodingCfgDbManager : ADataManager<CardEncodingCfg>
    {
        /// <summary>
        /// Backing field for the lazily created instance; the getter below fills it on first access
        /// and afterwards returns the same object.
        /// </summary>
        private static CardEncodingCfgDbManager pCardEncodingCfgDbMgr = null;

        /// <summary>
        /// These strings are the values stored in the CodeType and LinkType columns, and the test
        /// form compares CodeType against them. Changing a value means existing rows no longer
        /// match it.
        /// </summary>
        public static readonly String NeutralCard = "Neutral";
        public static readonly String CbCard = "CbCard";
        public static readonly String CFCodificato = "CFCodificato";
        public static readonly String CFChiaro = "CFChiaro";
        /// <summary>
        /// Key written into Instance for the default row. It is private, so only Configuration
        /// creates a row with it.
        /// </summary>
        private static readonly String SingleInstance = "SingleInstance";
        public static readonly String LinkStandard = "LinkStandard";
        public static readonly String LinkProduct = "LinkProduct";
        public static readonly String LinkCustomer = "LinkCustomer";
        public static readonly String LinkPlate = "LinkPlate";
        /// <summary>
        /// Editor caption, taken from the localized resource and replaceable through TextHeader.
        /// </summary>
        private String pTextHeader = DoubleWeighingCatalogue.Localization.Resource.txt_CardEncoding;
                
        public override String TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }
        /// <summary>
        /// Must name the table's primary key column; the repository creates Instance as that key
        /// and Update matches rows on it.
        /// </summary>
        public override String TableKey { get { return "Instance"; } }
        public override String TableName { get { return "Cards"; } }

        /// <summary>
        /// Null until Init runs; Configuration checks for this before it queries.
        /// </summary>
        public CardEncodingCfgRepository Repository { get { return pRepository; } }
        private CardEncodingCfgRepository pRepository;
        
        /// <summary>
        /// Private, so the manager can only be obtained through CardEncodingCfgDbMgr. Each
        /// AddCaption ties a column name to its label and help text. The AddDataSourceItem calls
        /// give CodeType and LinkType a fixed list of pairs, each a stored value and its display
        /// text. The editor binds its items by these same column names.
        /// </summary>
        private CardEncodingCfgDbManager()
        {

            AddCaption("CodeType", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.CodeType,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.CodeTypeHelp);

            AddCaption("LinkType",
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.LinkType,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.LinkTypeHelp);

            AddCaption("AutoWeighing", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.AutoWeighing,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.AutoWeighingHelp);

            AddCaption("Timeout", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.Timeout, 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.TimeoutHelp);

            AddCaption("NeutralRange", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralRange,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralRangeHelp);

            AddCaption("NeutralLength", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralLength,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralLengthHelp);

            AddCaption("NeutralFrom", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralFrom, 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.NeutralFromHelp);

            AddCaption("InitialCheckCode", 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.InitialCheckCode, 
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.InitialCheckCodeHelp);

            AddCaption("CreateInputWeighing",
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.CreateInWeight,
                Catalogue.CardEncoding.Configuration.CardEncodingCfgResources.CreateInWeightHelp);
            
            AddDataSourceItem("CodeType", CardEncodingCfgDbManager.CbCard, DoubleWeighingCatalogue.Localization.Resource.txt_CardCb);
            AddDataSourceItem("CodeType", CardEncodingCfgDbManager.NeutralCard, DoubleWeighingCatalogue.Localization.Resource.txt_CardNeutral);
            AddDataSourceItem("CodeType", CardEncodingCfgDbManager.CFChiaro, DoubleWeighingCatalogue.Localization.Resource.txt_CardCF);
            AddDataSourceItem("CodeType", CardEncodingCfgDbManager.CFCodificato, DoubleWeighingCatalogue.Localization.Resource.txt_CardCFCode);

            AddDataSourceItem("LinkType", CardEncodingCfgDbManager.LinkStandard, "Default");
            AddDataSourceItem("LinkType", CardEncodingCfgDbManager.LinkCustomer, DoubleWeighingCatalogue.Localization.Resource.txt_Customer);
            AddDataSourceItem("LinkType", CardEncodingCfgDbManager.LinkProduct, DoubleWeighingCatalogue.Localization.Resource.txt_Product);
            AddDataSourceItem("LinkType", CardEncodingCfgDbManager.LinkPlate, DoubleWeighingCatalogue.Localization.Resource.txt_Plate);

            this.LayoutName = "CardEncoding.xml";
        }

        /// <summary>
        /// Creates the manager on first access and returns the same object on every later access.
        /// </summary>
        public static CardEncodingCfgDbManager CardEncodingCfgDbMgr
        {
            get
            {
                if (pCardEncodingCfgDbMgr == null)
                    pCardEncodingCfgDbMgr = new CardEncodingCfgDbManager();

                return pCardEncodingCfgDbMgr;
            }
        }

        /// <summary>
        /// Base initialisation runs first. The repository is then built on the same connection, and
        /// InitTable receives the command to prepare the Cards table. Calling Init again replaces
        /// the repository.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            
            pRepository = new CardEncodingCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override IRepository<CardEncodingCfg> IRepository
        {
            get
            {
                return pRepository;
            }
        }
        /// <summary>
        /// Selects with an empty key. If nothing is found, it builds a default row (CbCard, timeout
        /// 5, LinkStandard, all flags false, all numbers 0) and inserts it, so the first read on an
        /// empty table seeds the table. ResetState runs on the returned item whether it was read or
        /// just created. An exception from creating or resetting the row is logged and the property
        /// returns null. The Select call sits outside the try, so its exceptions reach the caller.
        /// </summary>
        public CardEncodingCfg Configuration
        {
            get 
            {
                if (this.Repository == null)
                    return null;

                CardEncodingCfg item = this.Repository.Select(String.Empty);
                try
                {
                    if (item == null)
                    {
                        item = new CardEncodingCfg();

                        item.CodeType = CardEncodingCfgDbManager.CbCard;
                        item.Timeout = 5;
                        item.Instance = CardEncodingCfgDbManager.SingleInstance;
                        item.AutoWeighing = false;
                        item.NeutralRange = false;
                        item.NeutralFrom = 0;
                        item.InitialCheckCode = 0;
                        item.NeutralLength = 0;
                        item.LinkType = CardEncodingCfgDbManager.LinkStandard;
                        item.CreateInputWeighing = false;

                        this.Repository.Create(item);
                    }

                    item.ResetState();

                    return item;
                }
                catch (Exception ex)
                {
                    Log.LogFile.ShowError(ex);

                    return null;
                }
            }
        }

        public override CardEncodingCfg Create()
        {
            return new CardEncodingCfg();            
        }

        /// <summary>
        /// IsCbCard sets this when a check fails, and both IsCbCard and FilterValue clear it when
        /// they start. Read it straight after the call that set it.
        /// </summary>
        public String LastError
        {
            get;
            private set;
        }

        /// <summary>
        /// Checks a scanned value against the CB card layout, using the check code from
        /// Manager.Instance.CardEncodingCfg. Any value starting with rcd, in any case, passes at
        /// once. Otherwise the card must be 13 characters long. Characters 0 and 6 must both equal
        /// the first digit of InitialCheckCode, character 1 must be 0, and characters 0 to 5 must
        /// repeat as characters 6 to 11. With check code 2, the card 2012342012349 passes. A null
        /// check code fails without setting LastError. The card must not be null.
        /// </summary>
        public Boolean IsCbCard(String card)
        {
            LastError = null;
            CardEncodingCfg cc = Manager.Instance.CardEncodingCfg;
            if (card.ToLower().StartsWith("rcd"))
                return true;

            if (card.Length != 13)
            {
                this.LastError = String.Format("Galrania card length :{0}. The length must be 13", card.Length);
                return false;
            }

            if (cc.InitialCheckCode == null)
                return false;

            if (card[0] != cc.InitialCheckCode.ToString()[0] || card[6] != cc.InitialCheckCode.ToString()[0])
            {
                this.LastError = String.Format("Check code. It must be {0}, it's {1} {2}", cc.InitialCheckCode.ToString()[0], card[0], card[6]);
                return false;
            }

            if (card[1] != '0')
            {
                this.LastError = "Galrania card > 9999";
                return false;
            }

            if ((card.Substring(0, 6) != card.Substring(6, 6)))
            {
                this.LastError = String.Format("Galrania card not symmetrical {0} {1}", card.Substring(0, 6), card.Substring(6, 6));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes the scanned card and the current settings to SubstringCardValue, which writes the
        /// filtered value back into card through its out parameter. The tuple pairs that value with
        /// the returned success flag, and the test form shows Item1 only when Item2 is true.
        /// </summary>
        public Tuple<String, Boolean> FilterValue(String card, bool Manual_Inserted)
        {
            this.LastError = null;
            CardEncodingCfg cc = Manager.Instance.CardEncodingCfg;

            Boolean result = JalroLor.GlobalString.String.SubstringCardValue(card, cc.InitialCheckCode.ToString(), cc.NeutralLength, cc.NeutralFrom, cc.CodeType, cc.NeutralRange, false, out card);

            return new Tuple<String, Boolean>(card, result);
        }
    }
}
