/*
 * Singleton data manager for the QUALETRO table, built on AWorkerDataManager. Init creates the
 * repository and table, then initialises the QUALETROWeighing manager and the list manager, so it
 * has to run before records are read or Current changes. When Current changes, the manager looks
 * up a QUALETROWeighing link by the record's code. With a link it loads the linked Weighing and
 * selects plate, customer, product and coefficient from it; without one it clears the Weighing and
 * selects them from the QUALETRO record itself. Printing sends DataRows to the printer with the
 * QUALETROArchive.xml layout. CSV export writes thirteen columns per record, filled from the
 * linked weighing when there is one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AdvUIControls;

using JalroLor;
using ManagedFramework;
using ManagedFramework.Device.Printer;

using DBLib;
using Utility = DBLib.Utility;
using DBLib.DataManager;

using Log;

using DoubleWeighingCatalogue.Localization;
using DoubleWeighingCatalogue.Weighing;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Data manager for the QUALETRO table, keyed by Code. Changing Current also moves the linked
    /// QUALETROWeighing and Weighing managers onto the matching records.
    /// </summary>
    public class QUALETRODbManager : AWorkerDataManager<QUALETRO>
    {
        #region properties
        /// <summary>
        /// Null until Init runs. Repository, IRepository, printing, SetCurrentByCode and CSV export
        /// all go through it.
        /// </summary>
        private QUALETRORepository pRepository;
        #endregion

        #region Singletons
        /// <summary>
        /// Backing field for the lazily created QUALETRODbMgr instance.
        /// </summary>
        private static QUALETRODbManager pQUALETRODbMgr;
        #endregion

        #region Properties
        public  override bool AvailableOnPC
        {
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a new list on every read, in the order Code, Description, Customer, Product,
        /// Plate, MaxWeight, WeighingDate, CoeffCode.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> fl = new List<string>();

                fl.Add("Code");
                fl.Add("Description");
                fl.Add("Customer");
                fl.Add("Product");
                fl.Add("Plate");
                fl.Add("MaxWeight");
                fl.Add("WeighingDate");
                fl.Add("CoeffCode");

                return fl;
            }
        }

        /// <summary>
        /// Public and writable, so the header returned by TextHeader and GetHeaderText can be
        /// replaced at run time. QUALETROListManager reads it through TextHeader.
        /// </summary>
        public string pTextHeader = Resource.txt_RegistryDataRecall;
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Code"; }
        }

        public override string TableName
        {
            get { return "QUALETRO"; }
        }

        /// <summary>
        /// These limits start out equal to the constants on QUALETRO but can be changed here
        /// independently. Keep them consistent if either side changes.
        /// </summary>
        protected int pCode_Max_Length = 20;
        public int Code_Max_Length
        {
            get { return pCode_Max_Length; }
            set { pCode_Max_Length = value; }
        }

        protected int pDescription_Max_Length = 20;
        public int Description_Max_Length
        {
            get { return pDescription_Max_Length; }
            set { pDescription_Max_Length = value; }
        }

        protected int pMaxWeight_Max_Length = 12;
        public int MaxWeight_Max_Length
        {
            get { return pMaxWeight_Max_Length; }
            set { pMaxWeight_Max_Length = value; }
        }

        public QUALETRORepository Repository
        {
            get { return pRepository; }
        }

        public override DBLib.IRepository<QUALETRO> IRepository
        {
            get { return pRepository; }
        }
        #endregion

        /// <summary>
        /// The constructor is public, but QUALETROListManager and GetHeaderText only work with
        /// QUALETRODbMgr. Captions or headers set on another instance are not seen there.
        /// </summary>
        public QUALETRODbManager()
        {
            AddCaption("Code", Resource.txt_QUALETROCode);
            AddCaption("Product", Resource.txt_Product);
            AddCaption("Customer", Resource.txt_Customer);
            AddCaption("Plate", Resource.txt_Plate);
            AddCaption("Description", Resource.txt_QUALETRODescription);
            AddCaption("WeighingDate", Resource.txt_WeighingDate);
            AddCaption("MaxWeight", Resource.txt_MaxWeight);
            AddCaption("CoeffCode", Resource.txt_CoeffCode);

            AddImage("EnabledImage", Resource.Truck5);

            // Both Print overloads pass this layout name to PrinterManager.
            LayoutName = "QUALETROArchive.xml";
        }

        #region Singleton
        public static QUALETRODbManager QUALETRODbMgr
        {
            // Created on first access and reused afterwards.
            get { return pQUALETRODbMgr ?? (pQUALETRODbMgr = new QUALETRODbManager()); }
        }
        #endregion

        #region Static methods
        public static string GetHeaderText()
        {
            return QUALETRODbMgr.TextHeader;
        }
        #endregion

        #region Create
        /// <summary>
        /// The new record has every field null, including WeighingDate and CoeffCode.
        /// </summary>
        public override QUALETRO Create()
        {
            return new QUALETRO();
        }
        #endregion

        #region Init
        /// <summary>
        /// The repository is replaced on every call and is built before InitTable is called. The
        /// QUALETROWeighing manager is initialised here because onCurrentChanged reads its
        /// Repository.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            pRepository = new QUALETRORepository(connectionManager);

            pRepository.InitTable(command);
            QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Init(connectionManager, command);
            // QUALETROListManager.Init only copies this manager's ConnectionManager. That is why it has
            // to run after base.Init.
            QUALETROListManager.QUALETROListMgr.Init(connectionManager, command);
        }
        #endregion

        /// <summary>
        /// Returns the number of rows sent to the printer. It returns 0 when no rows match, when
        /// the result is neither Ok nor Preview, or when an exception is shown. For example, a
        /// filter matching 5 rows that the user previews returns 5.
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            DataRow[] rows = IRepository.GetRows(sortBy, ascending, where);

            if (rows == null || rows.Length == 0)
                return 0;

            try
            {
                PrinterCheckType result = PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, rows, true);
                if (result != PrinterCheckType.Ok && result != PrinterCheckType.Preview)
                    return 0;
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
                return 0;
            }

            return rows.Length;
        }

        /// <summary>
        /// Prints one record by looking up its rows by Code. It returns 1 on success and 0 for a
        /// null item, an error, or any result other than Ok, so a Preview gives 0 here, unlike the
        /// filtered overload.
        /// </summary>
        public override int Print(QUALETRO item, IDbCommand command)
        {
            if (item == null)
                return 0;


            try
            {
                // Single quotes in the code are doubled so the value stays inside the SQL literal:
                // a code A'B becomes WHERE Code = 'A''B'. A null code is treated as empty.
                DataRow[] rows = IRepository.GetRows("Code", true, string.Format("WHERE Code = '{0}'", (item.Code ?? string.Empty).Replace("'", "''")));
                if (PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, rows, true) != PrinterCheckType.Ok)
                    return 0;
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// A null command means the caller has no open command, so the private overload opens and
        /// closes one of its own. Otherwise the caller's command is reused for every lookup.
        /// </summary>
        protected override void currentChanged(IDbCommand command)
        {
            if (command == null)
            {
                currentChanged();
                return;
            }

            base.currentChanged(command);

            onCurrentChanged(command);
        }

        private void currentChanged()
        {
            // The base notification runs with null first. The command created next is used only
            // for the linked-manager lookups.
            base.currentChanged(null);

            IDbCommand command = null;
            try
            {
                command = ConnectionManager.CreateCommand();
                onCurrentChanged(command);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // Runs even if CreateCommand or a lookup throws, after the error has been shown.
                ConnectionManager.Close(command);
            }

        }
        /// <summary>
        /// Keeps the linked managers in step with Current. With no current record, both are
        /// cleared. A record without a QUALETROWeighing link clears the Weighing and selects values
        /// from the record's own fields. A linked record takes them from the Weighing row.
        /// </summary>
        private void onCurrentChanged(IDbCommand command)
        {
            if (Current == null)
            {
                QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current = null;
                WeighingDbManager.WeighingDbMgr.Current = null;

                return;
            }

            QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Select(string.Format("WHERE RecallCode = '{0}'", Utility.GetValue(Current.Code)), command);
            // A link whose Id is null is treated the same as no link at all.
            if (QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current == null || QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current.Id == null)
            {
                WeighingDbManager.WeighingDbMgr.Current = null;
                SetCurrentPlate(Current.Plate, command);
                SetCurrentCustomer(Current.Customer, command);
                SetCurrentProduct(Current.Product, command);
                // With a null CoeffCode the current coefficient selection is left as it is.
                if (Current.CoeffCode != null)
                    SetCurrentCoeff(Current.CoeffCode, command);
            }
            else
            {
                // This assumes the QUALETROWeighing Id is the Id of the linked Weighing row.
                WeighingDbManager.WeighingDbMgr.Current = WeighingDbManager.WeighingDbMgr.Repository.Select(string.Format("WHERE Id = {0}", QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Current.Id), command);
                // These overloads receive the Weighing object itself, which is null if no Weighing
                // row has that Id.
                SetCurrentPlate(WeighingDbManager.WeighingDbMgr.Current, command);
                SetCurrentCustomer(WeighingDbManager.WeighingDbMgr.Current, command);
                SetCurrentProduct(WeighingDbManager.WeighingDbMgr.Current, command);
                SetCurrentCoeff(WeighingDbManager.WeighingDbMgr.Current, command);
            }
        }

        /// <summary>
        /// Opens a command only for this lookup and disposes it afterwards. Returns false when the
        /// code is not found or an error is shown.
        /// </summary>
        public bool SetCurrentByCode(string code)
        {
            IDbCommand command = null;
            try
            {
                command = ConnectionManager.CreateCommand();
                return SetCurrentByCode(code, command);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }

            return false;
        }

        /// <summary>
        /// A code that matches nothing leaves Current unchanged and returns false. Errors are shown
        /// and also return false.
        /// </summary>
        public bool SetCurrentByCode(string code, IDbCommand command)
        {
            try
            {
                QUALETRO item = Repository.SelectByCode(code, command);

                if (item != null)
                {
                    Current = item;
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

            return false;
        }

        /// <summary>
        /// Lets QUALETROListManager run the protected export on this instance, so progress events
        /// are raised here.
        /// </summary>
        internal void ProduceCSV(string commandText, StreamWriter sw, bool writeHeader)
        {
            produceCSV(commandText, sw, writeHeader);
        }

        /// <summary>
        /// Writes one CSV line per QUALETRO row returned by commandText. The header is always written,
        /// whatever writeHeader says.
        /// </summary>
        protected override void produceCSV(string commandText, StreamWriter sw, bool writeHeader)
        {
            IDbCommand command = null;

            try
            {
                // The header goes out before the command is created, so a failing query still
                // leaves a header line in the file.
                swwriteHeader(sw);

                command = pConnectionManager.CreateCommand();

                command.CommandText = commandText;

                // Progress is reported from 1 upward with a total of 0, because the number of rows
                // is not known in advance.
                int pos = 1;
                using (IDataReader reader = command.ExecuteReader())
                {
                    if (reader == null)
                        return;

                    while (reader.Read())
                    {
                        // Builds the QUALETRO from the reader's current row.
                        QUALETRO item = Repository.GetQUALETRO(reader);

                        // When a recall has a pending weighing, its first-weighing fields are
                        // exported. Description, MaxWeight and WeighingDate still come from the
                        // QUALETRO record.
                        QUALETROWeighing qualetroWeighing = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.SelectByRecallCode(item.Code);

                        if (qualetroWeighing != null)
                        {
                            // The QUALETROWeighing Id is used as the Weighing row Id, the same
                            // link onCurrentChanged relies on.
                            Weighing.Weighing weighing = Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(string.Format("WHERE Id = {0}", qualetroWeighing.Id));
                            writeItem(sw, weighing, item.Description, item.MaxWeight, item.WeighingDate);
                        }
                        else
                        {
                            writeItem(sw, item);
                        }

                        onLoading(pos, 0);
                        pos++;

                        // pStopLoad is the stop request. It is reset before leaving the loop so
                        // the next export is not cut short, and the lines written so far stay in
                        // the file.
                        if (pStopLoad)
                        {
                            pStopLoad = false;
                            break;
                        }
                    }
                }

                // A non-null argument signals a finished or stopped export. The error path below
                // passes null instead.
                onEndLoading(new object());
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                onEndLoading(null);
            }
            finally
            {
                pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Thirteen captions, taken mostly from the Weighing manager because most columns hold
        /// weighing fields. The order has to match both writeItem overloads column for column.
        /// </summary>
        private void swwriteHeader(StreamWriter file)
        {
            string[] items = new string[13]
            {
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("RecallCode")),
                GetWriteableValue(QUALETRODbMgr.GetCaption("Description")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("ProductCode")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("CustomerCode")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("PlateCode")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstData")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstTime")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstProgressive")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstScale")),
                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstWeight")),
                GetWriteableValue(QUALETRODbMgr.GetCaption("MaxWeight")),
                GetWriteableValue(QUALETRODbMgr.GetCaption("WeighingDate")),
                GetWriteableValue(GetCaption("CoeffCode"))
            };

            file.WriteLine(string.Join(StrSeparator, items));
        }

        /// <summary>
        /// Row for a recall with a linked weighing. The recall, product, customer and plate codes
        /// and the first-weighing date, time, progressive, scale and weight come from the Weighing.
        /// Description, maximum weight and weighing date are passed in from the QUALETRO record,
        /// with the date in the current culture's short form.
        /// </summary>
        private void writeItem(StreamWriter sw, DoubleWeighingCatalogue.Weighing.Weighing item, string Description, string MaxWeight, DateTime? WeighingDate)
        {
            string[] items = new string[13]
            {
                GetWriteableValue(item.RecallCode),
                GetWriteableValue(Description),
                GetWriteableValue(item.ProductCode),
                GetWriteableValue(item.CustomerCode),
                GetWriteableValue(item.PlateCode),
                GetWriteableValue(item.FirstDate),
                GetWriteableValue(item.FirstTime),
                GetWriteableValue((object)item.FirstProgressive),
                GetWriteableValue(item.FirstScale),
                GetWriteableValue(item.FirstWeight),
                GetWriteableValue(MaxWeight),
                GetWriteableValue(WeighingDate.HasValue ? WeighingDate.Value.ToShortDateString() : null),
                GetWriteableValue((object)item.CoeffCode)
            };

            sw.WriteLine(string.Join(StrSeparator, items));
        }

        /// <summary>
        /// Row for a recall without a linked weighing. The five first-weighing columns are empty
        /// strings so the line still has thirteen fields. With a semicolon as StrSeparator the line
        /// reads code;description;product;customer;plate;;;;;;maxweight;date;coeff.
        /// </summary>
        private void writeItem(StreamWriter sw, QUALETRO item)
        {
            string[] items = new string[13]
            {
                GetWriteableValue(item.Code),
                GetWriteableValue(item.Description),
                GetWriteableValue(item.Product),
                GetWriteableValue(item.Customer),
                GetWriteableValue(item.Plate),
                string.Empty, 
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                GetWriteableValue(item.MaxWeight),
                GetWriteableValue(item.WeighingDate.HasValue ? item.WeighingDate.Value.ToShortDateString() : null),
                GetWriteableValue((object)item.CoeffCode)
            };

            sw.WriteLine(string.Join(StrSeparator, items));
        }
    }
}
