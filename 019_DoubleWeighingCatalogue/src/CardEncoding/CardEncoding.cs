/*
 * Keeps a table that maps card codes to user codes and lets the user browse, edit and print it.
 * CardEncoding is the row object, and CardEncodingRepository builds the SQL text for each row
 * operation and maps reader rows back to objects. CardEncodingDbManager is a shared instance,
 * created on first access, that owns the repository, the sort and search state and printing. Init
 * must run on that manager before Load, SetCurrent, Print or any lookup uses the repository,
 * because the repository is null until then. CardEncodingList opens the list dialog, with
 * CardListTemplate for each row and CardListZoomInTemplate for the detail view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Renvaren.UIElements;
using ManagedFramework.Device.Printer;

namespace DoubleWeighingCatalogue.CardEncoding
{
    #region CardEncoding
    /// <summary>
    /// One row of the CardEncoding table; CardCode is the primary key and UserCode is unique in the
    /// table that CreateTable builds.
    /// </summary>
    public class CardEncoding : DesignPatterns.EditableObject
    {
        #region Private value

        private string _CardCode = null;
        private string _UserCode = null;

        #endregion

        #region Public function

        #region CardCode

        public string CardCode
        {
            get
            {
                return _CardCode;
            }
            set
            {
                // The change goes through CheckPropertyChanged under the name "CardCode", which
                // must match the column and binding name used elsewhere in this file.
                CheckPropertyChanged("CardCode", ref _CardCode, ref value);
            }
        }

        #endregion

        #region UserCode

        public string UserCode
        {
            get
            {
                return _UserCode;
            }
            set
            {
                CheckPropertyChanged("UserCode", ref _UserCode, ref value);
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// Default column widths of 100 characters. The manager copies these into its own fields
        /// when it is constructed, so a later change here reaches the list text boxes, which read
        /// these statics directly, but not CreateTable, which reads the manager's copies.
        /// </summary>
        internal static int CardCode_Max_Length = 100;
        internal static int UserCode_Max_Length = 100;
    }
    #endregion

    #region CardEncodingDbManager
    /// <summary>
    /// Data manager for the card table: holds the ordering, filter and search settings that Load,
    /// SetCurrent and Print pass to the repository, and drives printing through the layout named in
    /// the constructor.
    /// </summary>
    public class CardEncodingDbManager : ADataManager<CardEncoding>
    {
        #region Private value

        private string pTextHeader = Localization.Resource.txt_CardEncoding;
        private CardEncodingRepository pRepository = null;
        /// <summary>
        /// Copied from the static defaults on construction; CreateTable reads these to size the
        /// NVARCHAR columns.
        /// </summary>
        protected int pCardCode_Max_Length = DoubleWeighingCatalogue.CardEncoding.CardEncoding.CardCode_Max_Length;
        protected int pUserCode_Max_Length = DoubleWeighingCatalogue.CardEncoding.CardEncoding.UserCode_Max_Length;
        private bool pAscOrder = true;
        private string pOrderBy = null;
        private string pSearchBy = null;
        private string pSearchFor = null;
        /// <summary>
        /// Backing field for the shared instance returned by CardEncodingDbMgr.
        /// </summary>
        private static CardEncodingDbManager pCardEncodingDbMgr = null;

        #endregion

        #region Public function

        #region AvailableOnPC

        public override bool AvailableOnPC
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region ReadOnly

        public override bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region FieldList

        public override List<string> FieldList
        {
            get
            {
                // Builds a new list on every read, so callers may change the returned list without
                // affecting later reads.
                var temp = new List<string>();
                temp.Add("CardCode");
                temp.Add("UserCode");
                return temp;
            }
        }

        #endregion

        #region TextHeader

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

        #endregion

        #region TableKey

        public override string TableKey
        {
            get
            {
                return "CardCode";
            }
        }

        #endregion

        #region TableName

        public override string TableName
        {
            get
            {
                return "CardEncoding";
            }
        }

        #endregion

        #region Repository

        public CardEncodingRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        #endregion

        #region static function

        public static string GetHeaderText()
        {
            // Looks up the caption registered under "Header" in the constructor; the two methods
            // below do the same for their column keys.
            return CardEncodingDbMgr.GetCaption("Header");
        }

        public static string GetCardCodeText()
        {
            return CardEncodingDbMgr.GetCaption("CardCode");

        }

        public static string GetUserCodeText()
        {
            return CardEncodingDbMgr.GetCaption("UserCode");

        }

        #endregion

        #region CardCode_Max_Length

        public int CardCode_Max_Length
        {
            get
            {
                return pCardCode_Max_Length;
            }
            set
            {
                pCardCode_Max_Length = value;
            }
        }

        #endregion

        #region UserCode_Max_Length

        public int UserCode_Max_Length
        {
            get
            {
                return pUserCode_Max_Length;
            }
            set
            {
                pUserCode_Max_Length = value;
            }
        }

        #endregion

        #region AscOrder

        public bool AscOrder
        {
            get
            {
                return pAscOrder;
            }
            set
            {
                pAscOrder = value;
            }
        }

        #endregion

        #region OrderBy

        public string OrderBy
        {
            get
            {
                return pOrderBy;
            }
            set
            {
                pOrderBy = value;
            }
        }

        #endregion

        #region SearchBy

        public string SearchBy
        {
            get
            {
                return pSearchBy;
            }
            set
            {
                pSearchBy = value;
            }
        }

        #endregion

        #region SearchFor

        public string SearchFor
        {
            get
            {
                return pSearchFor;
            }
            set
            {
                pSearchFor = value;
            }
        }

        #endregion

        #endregion

        #region Constructor

        public CardEncodingDbManager()
        {
            // SetDefault runs first, so the initial ordering and search are both by CardCode
            // before any caption or layout is set.
            SetDefault();
            AddCaption("Header", Localization.Resource.txt_CardEncoding);
            AddCaption("CardCode", Localization.Resource.txt_CardCode);
            AddCaption("UserCode", Localization.Resource.txt_UserCode);
            // Layout file passed to the printer by both Print overloads.
            LayoutName = "CardArchive.xml";
        }

        /// <summary>
        /// Resets ordering, filter and search: sort ascending by CardCode and search in CardCode
        /// with no search text.
        /// </summary>
        public void SetDefault()
        {
            OrderBy = this.TableKey;
            AscOrder = true;
            this.Filter = null;
            SearchBy = TableKey;
            SearchFor = null;
        }

        /// <summary>
        /// Clears only the filter and the search, keeping the current OrderBy and AscOrder.
        /// </summary>
        public void SetFastDefault()
        {
            this.Filter = null;
            SearchBy = TableKey;
            SearchFor = null;
        }

        #endregion

        #region CardEncodingDbMgr

        public static CardEncodingDbManager CardEncodingDbMgr
        {
            get
            {
                // Created on first read and reused after that; Init still has to be called on it
                // before the repository exists.
                return pCardEncodingDbMgr ?? (pCardEncodingDbMgr = new CardEncodingDbManager());
            }
        }

        #endregion

        #region Function implementation

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // The base is initialised before the repository is created, and InitTable is then run
            // with the same command.
            base.Init(connectionManager, command);
            pRepository = new CardEncodingRepository(connectionManager);
            pRepository.InitTable(command);
        }

        /// <summary>
        /// Returns itemNumber rows starting at startIndex, using the current ordering and filter. A
        /// null itemNumber returns null without a query, and any exception is logged and also
        /// yields null.
        /// </summary>
        public virtual List<CardEncoding> Load(long startIndex, Nullable<int> itemNumber, IDbCommand command)
        {
            if (itemNumber == null)
            {
                return null;
            }
            try
            {
                return IRepository.ToList(startIndex, itemNumber.Value, OrderBy, AscOrder, Filter, command);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return null;
            }
        }

        public override void SetCurrent(CardEncoding item, IDbCommand command)
        {
            if (item != null)
            {
                // Position is worked out from the item's CardCode under the current order and
                // filter before base.SetCurrent runs; a null item leaves Position as it was.
                Position = Repository.GetPosition("CardCode", item.CardCode, OrderBy, AscOrder, Filter, command);
            }
            base.SetCurrent(item, command);
        }

        public override IRepository<CardEncoding> IRepository
        {
            get
            {
                return pRepository;
            }
        }

        public override CardEncoding Create()
        {
            return new CardEncoding();
        }

        /// <summary>
        /// Prints the rows matching where, sorted by sortBy, and returns how many were sent. It
        /// returns 0 for no rows, for a printer result other than Ok or PrintCanceled, or when an
        /// exception is logged. A cancelled print counts as done: with 5 rows and a cancel, the
        /// result is 5.
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            var data = IRepository.GetRows(sortBy, ascending, where);
            if (data == null || data.Length == 0)
            {
                return 0;
            }
            try
            {
                var printerPara = PrinterManager.SelectPrint();
                var result = PrinterManager.Print(printerPara, LayoutName, data, true);
                if (result != PrinterCheckType.Ok && result != PrinterCheckType.PrintCanceled)
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return 0;
            }
            return data.Length;
        }

        /// <summary>
        /// Prints the single row whose CardCode equals the item's code, returning 0 for a null item
        /// or a logged exception and 1 in every other case.
        /// </summary>
        public override int Print(CardEncoding item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            try
            {
                var printerPara = PrinterManager.SelectPrint();
                var data = IRepository.GetRows("CardCode", true, string.Format("WHERE CardCode = '{0}'", Utility.GetValue(item.CardCode)));
                PrinterManager.Print(printerPara, LayoutName, data, true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        #endregion
    }
    #endregion

    #region CardEncodingList
    /// <summary>
    /// Opens the card list dialog and keeps the user code box filled from the table while a card
    /// code is typed.
    /// </summary>
    public class CardEncodingList
    {
        // need to access this textbox from event
        static AdvUIDataManager.TextBoxItem txtUserCode = null;
        public static void Show(bool closeFormOnSelectedItem)
        {
            // Each call builds a new list manager bound to the shared data manager and its two
            // templates.
            AdvUIDataManager.List.EditableObjectListManager<DoubleWeighingCatalogue.CardEncoding.CardEncoding> cardEncodingLstMgr = new AdvUIDataManager.List.EditableObjectListManager<CardEncoding>();
            cardEncodingLstMgr.Caption = CardEncodingDbManager.CardEncodingDbMgr.TextHeader;
            cardEncodingLstMgr.DataManager = CardEncodingDbManager.CardEncodingDbMgr;
            cardEncodingLstMgr.DataTemplate = new CardListTemplate();
            cardEncodingLstMgr.DetailsDataTemplate = new CardListZoomInTemplate();
            cardEncodingLstMgr.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            // The card code box is the key field and takes its card settings from the card
            // encoding configuration, with 0, an empty string or false used when a setting is
            // null.
            var cardCode = new AdvUIDataManager.TextBoxItem()
            {
                MaxLength = CardEncoding.CardCode_Max_Length,
                BindingDataMember = "CardCode",
                Key = true,
                CardEnabled = true,
                CardFrom = Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.NeutralFrom ?? 0,
                CardPrefix = Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.InitialCheckCode != null ? Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.InitialCheckCode.ToString() : string.Empty,
                CardLength = Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.NeutralLength ?? 0,
                CardInterval = Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.NeutralRange ?? false,
                CardType = Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.CodeType != null ? Configuration.CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration.CodeType.ToString() : string.Empty,
            };
            cardCode.TextChanged += new System.EventHandler(cardCode_TextChanged);
            cardEncodingLstMgr.AddItem(cardCode);
            // Stored in the static field so cardCode_TextChanged can reach it; each call to Show
            // replaces the box used by earlier dialogs.
            txtUserCode = new AdvUIDataManager.TextBoxItem()
            {
                MaxLength = CardEncoding.UserCode_Max_Length,
                BindingDataMember = "UserCode",
            };
            cardEncodingLstMgr.AddItem(txtUserCode);
            cardEncodingLstMgr.ShowListDialog();
        }

        private static void cardCode_TextChanged(object sender, System.EventArgs e)
        {
            // Looks up the typed code on every text change; when no row matches, the user code box
            // is cleared.
            var cardEncoding = CardEncodingDbManager.CardEncodingDbMgr.Repository.SelectByCode(((AdvUIDataManager.TextBoxItem)sender).Text);
            // Layout is suspended around the text change and resumed once it has been set.
            txtUserCode.UIControl.SuspendLayout();
            txtUserCode.UIControl.Text = cardEncoding != null ? cardEncoding.UserCode : null;
            txtUserCode.UIControl.ResumeLayout();
        }
    }
    #endregion

    #region CardEncodingRepository 
    /// <summary>
    /// Builds and runs the SQL for the CardEncoding table; every value is inserted into the SQL
    /// text through Utility.GetValue. Most methods return 0 or null when the item or command is
    /// null.
    /// </summary>
    public class CardEncodingRepository : Repository<CardEncoding>
    {
        #region Public function

        #region TableName

        public override string TableName
        {
            get
            {
                return "CardEncoding";
            }
        }

        #endregion

        #endregion

        #region Constructor

        internal CardEncodingRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        #endregion

        #region Function implementation

        #region Count

        /// <summary>
        /// Counts the rows whose CardCode equals the item's, which is 0 or 1 given the primary key.
        /// </summary>
        public int Count(CardEncoding item, IDbCommand command)
        {
            if (item == null || command == null) return 0;

            return Count(string.Format("WHERE CardCode = '{0}'", Utility.GetValue(item.CardCode)), command);
        }

        #endregion

        #region Create

        public override int Create(CardEncoding item, IDbCommand command)
        {
            if (item == null || command == null) return 0;

            // Both columns are written; a null UserCode goes through Utility.GetValue like any
            // other value.
            command.CommandText = String.Format("INSERT INTO [{0}] (CardCode, UserCode)  VALUES ('{1}', '{2}')"
                , Utility.GetValue(this.TableName)
                , Utility.GetValue(item.CardCode)
                , Utility.GetValue(item.UserCode));

            return command.ExecuteNonQuery();
        }

        #endregion

        #region Delete

        public override int Delete(CardEncoding item, IDbCommand command)
        {
            if (item == null || command == null) return 0;

            command.CommandText = String.Format("DELETE FROM [{0}] WHERE CardCode = '{1}'"
                , Utility.GetValue(this.TableName)
                , Utility.GetValue(item.CardCode));

            return command.ExecuteNonQuery();
        }

        #endregion

        #region GetItem

        /// <summary>
        /// Columns holding DBNull leave the matching property null.
        /// </summary>
        protected override CardEncoding GetItem(IDataReader reader)
        {
            CardEncoding item = new CardEncoding();

            if (reader["CardCode"] != System.DBNull.Value)
            {
                item.CardCode = (string)reader["CardCode"];
            }

            if (reader["UserCode"] != System.DBNull.Value)
            {
                item.UserCode = (string)reader["UserCode"];
            }
            return item;
        }

        #endregion

        #region GetPosition

        public override Nullable<int> GetPosition(CardEncoding item, string orderBy, bool ascendingOrder, string filter, IDbCommand command)
        {
            if (item == null || command == null) return 0;

            // Delegates to the column-based overload, locating the item by its CardCode.
            return GetPosition("CardCode", item.CardCode, orderBy, ascendingOrder, filter, command);
        }

        #endregion

        #region Update

        public override int Update(CardEncoding item, IDbCommand command)
        {
            if (item == null || command == null) return 0;

            // Only UserCode is changed; CardCode is the key that picks the row, so a changed card
            // code needs a delete and a create.
            command.CommandText = String.Format("UPDATE [{0}] SET UserCode = '{1}' WHERE CardCode = '{2}'"
                , Utility.GetValue(this.TableName)
                , Utility.GetValue(item.UserCode)
                , Utility.GetValue(item.CardCode));

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads every UserCode and returns the largest one that parses as an integer, or 0 when
        /// none does. For values "7", "abc", NULL and "12", "abc" and NULL are skipped and the
        /// result is 12.
        /// </summary>
        public Int32 GetLastUserCode(IDbCommand command)
        {
            if (command == null) return 0;

            command.CommandText = string.Format("SELECT UserCode FROM {0}"
                , Utility.GetValue(TableName));

            Nullable<int> max = null;
            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int value;
                    if (reader[0] != System.DBNull.Value && int.TryParse(reader[0].ToString(), out value) && (max == null || value > max.Value))
                        max = value;
                }
            }
            return max ?? 0;
        }

        /// <summary>
        /// Returns the first row with this card code, or null when none matches. A null card
        /// queries for rows whose CardCode IS NULL instead of comparing to a value.
        /// </summary>
        public CardEncoding SelectByCode(string card, IDbCommand command)
        {
            if (command == null) return null;

            List<CardEncoding> list = new List<CardEncoding>();

            if (card != null)
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE CardCode='{1}'"
                    , Utility.GetValue(TableName)
                    , Utility.GetValue(card));
            }
            else
            {
                command.CommandText = string.Format("SELECT * FROM {0} WHERE CardCode IS NULL"
                    , Utility.GetValue(TableName));
            }

            using (IDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(GetItem(reader));
                }
            }
            if (list.Count < 1) return null;

            return list[0];
        }

        /// <summary>
        /// Creates its own command from the connection manager and closes it in finally, whether or
        /// not the query throws.
        /// </summary>
        public CardEncoding SelectByCode(string card)
        {
            var command = this.pConnectionManager.CreateCommand();
            try
            {
                return SelectByCode(card, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        protected override int CheckTable(IDbCommand cmd)
        {
            // Returns 0 without running anything against the table.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;

            // Column sizes come from the shared manager, so with the defaults this creates
            // CardCode NVARCHAR(100) as primary key and UserCode NVARCHAR(100) UNIQUE.
            command.CommandText = String.Format("CREATE TABLE [{0}](CardCode NVARCHAR({1}) PRIMARY KEY NOT NULL, UserCode NVARCHAR({2}) UNIQUE)"
                , Utility.GetValue(this.TableName)
                , CardEncodingDbManager.CardEncodingDbMgr.CardCode_Max_Length
                , CardEncodingDbManager.CardEncodingDbMgr.UserCode_Max_Length);

            return command.ExecuteNonQuery();
        }

        #endregion

        #endregion
    }
    #endregion

    #region CardListTemplate
    /// <summary>
    /// Row view in the card list: shows the card code above the user code and beeps when pressed.
    /// </summary>
    class CardListTemplate : Renvaren.UIElements.UIUserPanel
    {
        #region Constructor
        public CardListTemplate()
        {
            InitializeComponent();
        }
        #endregion
        #region protected function override
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // The beep plays before the base handler runs.
            AdvUIControls.Media.Beeper.Instance.Play();

            base.OnMouseDown(e);
        }
        #endregion
        #region Event function
        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            // Mouse-up on the inner grid is passed on as this panel's own mouse-up.
            base.OnMouseUp(e);
        }
        #endregion
        #region Public function
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;

                // The value is cast to CardEncoding, so any other non-null type throws
                // InvalidCastException.
                setData(this, (CardEncoding)value);
            }
        }
        #endregion
        #region Private function
        private delegate void setDataDelegate(object sender, CardEncoding item);

        private void setData(object sender, CardEncoding item)
        {
            // When called off the UI thread, the same call is queued with BeginInvoke and this one
            // returns at once, so the labels change later on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCardCode.Text = item.CardCode;
            this.uiLabelUserCode.Text = item.UserCode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelCardCode;
        private AdvUIControls.AdvUILabel uiLabelUserCode;

        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCardCode = new AdvUIControls.AdvUILabel();
            this.uiLabelUserCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCardCode, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelUserCode, 0, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 104);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelCardCode
            // 
            this.uiLabelCardCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 52);
            this.uiLabelCardCode.Name = "uiLabelCardCode";
            this.uiLabelCardCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            // 
            // uiLabelUserCode
            // 
            this.uiLabelUserCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelUserCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 52);
            this.uiLabelUserCode.Name = "uiLabelUserCode";
            this.uiLabelUserCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelUserCode.TabIndex = 1;
            // 
            // CardListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 110);
            this.ResumeLayout();

        }
        #endregion
    }
    #endregion

    #region CardListZoomInTemplate
    /// <summary>
    /// Detail view for one card: a two-by-two grid with caption labels on the left and the card and
    /// user codes on the right.
    /// </summary>
    class CardListZoomInTemplate : Renvaren.UIElements.UIUserPanel
    {
        #region Constructor
        public CardListZoomInTemplate()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the fixed text that
            // the designer code sets.
            initResource();
        }


        private void initResource()
        {
            this.uiLabelCardCodeText.Text = Localization.Resource.txt_CardCode;
            this.uiLabelUserCodeText.Text = Localization.Resource.txt_UserCode;
        }
        #endregion

        #region protected function override

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();

            base.OnMouseDown(e);
        }

        #endregion

        #region Event function

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        #endregion

        #region Public function


        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;

                setData(this, (CardEncoding)value);
            }
        }

        #endregion
        #region Private function

        private delegate void setDataDelegate(object sender, CardEncoding item);

        private void setData(object sender, CardEncoding item)
        {
            if (InvokeRequired)
            {
                // Same marshalling as the row template: off the UI thread the update is queued and
                // applied later.
                BeginInvoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCardCode.Text = item.CardCode;
            this.uiLabelUserCode.Text = item.UserCode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelCardCodeText;
        private AdvUIControls.AdvUILabel uiLabelCardCode;
        private AdvUIControls.AdvUILabel uiLabelUserCodeText;
        private AdvUIControls.AdvUILabel uiLabelUserCode;

        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCardCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCardCode = new AdvUIControls.AdvUILabel();
            this.uiLabelUserCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelUserCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCardCodeText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelCardCode, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelUserCodeText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelUserCode, 1, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 529, 339);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelCardCodeText
            // 
            this.uiLabelCardCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);
            this.uiLabelCardCodeText.Name = "uiLabelCardCodeText";
            this.uiLabelCardCodeText.TabIndex = 1;
            this.uiLabelCardCodeText.Text = "Card code";
            // 
            // uiLabelCardCode
            // 
            this.uiLabelCardCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCardCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);
            this.uiLabelCardCode.Name = "uiLabelCardCode";
            this.uiLabelCardCode.TabIndex = 1;
            // 
            // uiLabelUserCodeText
            // 
            this.uiLabelUserCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);
            this.uiLabelUserCodeText.Name = "uiLabelUserCodeText";
            this.uiLabelUserCodeText.TabIndex = 1;
            this.uiLabelUserCodeText.Text = "User code";
            // 
            // uiLabelUserCode
            // 
            this.uiLabelUserCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelUserCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 264, 169);
            this.uiLabelUserCode.Name = "uiLabelUserCode";
            this.uiLabelUserCode.TabIndex = 2;
            // 
            // CardListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(520, 340);
            this.ResumeLayout();

        }
        #endregion
    }

    #endregion
}
