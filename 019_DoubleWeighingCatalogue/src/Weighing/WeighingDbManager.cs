/*
 * Keeps the archive of two-step weighings in the database, built on the generic data manager base.
 * A single lazily created instance owns a WeighingRepository, which Init creates, and it refreshes
 * its column captions whenever the coefficient, customer, field, plate or product configuration
 * raises UpdateExecuted. Deleting a weighing removes its ADR, QUALETRO, printed-data-string and
 * axle rows before the weighing row itself, and the bulk deletes, filtered deletes and export
 * cleanup all go through that per-item Delete. Export turns records into CSV rows through a shared
 * buffer and into fixed-width printed data strings, and printing sends rows to the printer manager
 * with a named layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using AdvUIControls.Messagebox;

using DBLib;
using DBLib.DataManager;

using ManagedFramework;
using Log;
using ManagedFramework.Utility;
using ManagedFramework.Device.Printer;

using DoubleWeighingCatalogue.Total;
using DoubleWeighingCatalogue.Configuration;
using DoubleWeighingCatalogue.Localization;

using PrintedDataString;
using AxleWeighing;
using AxleWeighing.AxlesArchive;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.ADR;

namespace DoubleWeighingCatalogue.Weighing
{
    /// <summary>
    /// Data manager for Weighing records. It also implements IWeighingManager, and Init registers
    /// it as WeighingManager.Instance.
    /// </summary>
    public class WeighingDbManager : AWeighingDataManager<Weighing>, IWeighingManager
    {
        #region Proprietà

        public override Boolean AvailableOnPC { get { return true; } }

        /// <summary>
        /// Builds a new list on every read, so callers may change the result without affecting
        /// later reads.
        /// </summary>
        public override List<String> FieldList
        {
            get
            {
                List<String> fieldList = new List<String>();
                fieldList.Add(nameof(Weighing.RecallCode));

                fieldList.Add(nameof(Weighing.DateTimeIN));
                fieldList.Add(nameof(Weighing.FirstWeight));
                fieldList.Add(nameof(Weighing.FirstScale));
                fieldList.Add(nameof(Weighing.FirstProgressive));
                fieldList.Add(nameof(Weighing.FirstEvdelix));
                fieldList.Add(nameof(Weighing.FirstAxlesId));

                fieldList.Add(nameof(Weighing.DateTimeOUT));
                fieldList.Add(nameof(Weighing.SecondWeight));
                fieldList.Add(nameof(Weighing.SecondScale));
                fieldList.Add(nameof(Weighing.SecondProgressive));
                fieldList.Add(nameof(Weighing.SecondEvdelix));
                fieldList.Add(nameof(Weighing.SecondAxlesId));

                fieldList.Add(nameof(Weighing.ProductCode));
                fieldList.Add(nameof(Weighing.CustomerCode));
                fieldList.Add(nameof(Weighing.PlateCode));
                fieldList.Add(nameof(Weighing.Result));
                fieldList.Add(nameof(Weighing.NetWeight));

                return fieldList;
            }
        }

        /// <summary>
        /// Starts as the localized weighing title set in the constructor; the setter lets callers
        /// replace it.
        /// </summary>
        private String pTextHeader;
        /// <summary>
        /// Restituisce il testo che identifica questa anagrafica
        /// </summary>
        public override String TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Primary key column name, used by Print(Weighing) and CreatePrDataStr to build "WHERE
        /// [Id] = n" filters.
        /// </summary>
        public override String TableKey { get { return nameof(Weighing.Id); } }//"Id"

        public override String TableName { get { return nameof(Weighing); } }//"Weighing"

        /// <summary>
        /// Stays null until Init runs, so Repository, Delete, Load, export and every other
        /// repository-backed member need Init to be called first.
        /// </summary>
        private WeighingRepository pRepository;
        public WeighingRepository Repository { get { return pRepository; } }

        public override IRepository<Weighing> IRepository { get { return pRepository; } }

        public override Weighing Create()
        {
            return new Weighing();
        }
     
        /// <summary>
        /// Initialised from Weighing.RecallCode_Max_Length, and it gives the column width of the
        /// recall code in createPrDataStr, so changing it changes the printed record length.
        /// </summary>
        protected int pRecallCode_Max_Length;
        public int RecallCode_Max_Length { get { return pRecallCode_Max_Length; } set { pRecallCode_Max_Length = value; } }

        /// <summary>
        /// Values stored in Weighing.Status. The CSV writer maps each one to localized text, and
        /// DeleteExported keeps first-weighing records out of its delete list when exports exist.
        /// </summary>
        public const string StatusFirstWeighing = "FirstWeighing";
        public const string StatusSecondWeighing = "SecondWeighing";
        public const string StatusDelete = "Delete";

        #region OperationType
        /// <summary>
        /// Values of Weighing.OperationType. Execute uses them to choose the ticket layout, and
        /// NONE matches no case there, which leaves the layout null.
        /// </summary>
        public const int OperationTypeNONE = 0;
        public const int OperationTypeADR = 1;
        public const int OperationTypeQUALETRO = 2;
        public const int OperationTypePDR = 3;
        public const int OperationTypePW = 4;
        #endregion

        #endregion

        #region Distintore (Singleton)
        /// <summary>
        /// Backing field of the lazily created instance; the static field-configuration handler
        /// also reads it directly.
        /// </summary>
        private static WeighingDbManager pWeighingDbMgr = null;
        /// <summary>
        /// Restituisce il distintore
        /// </summary>
        public static WeighingDbManager WeighingDbMgr
        {
            get
            {
                // The first read creates the instance, so the constructor's caption and event
                // wiring runs at that moment. Later reads return the same object.
                if (pWeighingDbMgr == null)
                {
                    pWeighingDbMgr = new WeighingDbManager();
                    // Subscribed only here, so the static handler is attached once, together with
                    // the creation of the instance. The constructor also subscribes the instance's
                    // UpdateFields to the same event, so both react to one field-configuration
                    // update.
                    Catalogue.Field.Configuration.FieldCfgDbManager.FieldCfgDbMgr.UpdateExecuted += FieldCfgDbMgr_UpdateExecuted;
                }
                return pWeighingDbMgr;
            }
        }
        /// <summary>
        /// Static handler: it uses the singleton instance. It rechecks the field lengths after each
        /// update of the field configuration. When the update comes without a command it creates
        /// its own and disposes of it afterwards. A command passed by the caller is never disposed
        /// here.
        /// </summary>
        private static void FieldCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            var bCleanupCommand = false;
            try
            {
                // A null command means the update came without one. A fresh command is created
                // from the singleton's connection manager, and the flag records that this handler
                // owns it.
                if(command == null)
                {
                    bCleanupCommand = true;
                    command = pWeighingDbMgr.ConnectionManager.CreateCommand();
                }
                // Any exception from command creation or the length check is only logged, so a
                // failed recheck never reaches the code that raised the update.
                pWeighingDbMgr.Repository.CheckFieldMaxLength(command);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
            finally
            {
                if (command != null)
                {
                    if (bCleanupCommand)
                        command.Dispose();
                }
            }
        }
        #endregion

        #region Metodi

        /// <summary>
        /// Must run before any repository use. The base init runs first, then the repository is
        /// built on the same connection manager, the table is initialised with the given command,
        /// and the Field1..Field7 captions are loaded through that same command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new WeighingRepository(connectionManager);
            // Registered before InitTable, so the instance is already published through
            // WeighingManager.Instance even if table initialisation throws.
            WeighingManager.Instance = this;
            pRepository.InitTable(command);
            // Needs at least seven field records to be readable through this command, because
            // UpdateFields indexes them from 0 to 6.
            UpdateFields(command);
        }

        /// <summary>
        /// Shared buffer for one CSV line. The header writer and the row writer both clear it
        /// first, fill it through the append helpers and then join it with StrSeparator, so only
        /// one line is built at a time.
        /// </summary>
        private List<String> listCSV;
        /// <summary>
        /// Costruttore
        /// </summary>
        public WeighingDbManager()
        {
            pTextHeader = Resource.txt_Weighing;
            pRecallCode_Max_Length = Weighing.RecallCode_Max_Length;
            listCSV = new List<String>();

            // These subscriptions keep the captions of catalogue-based columns in step with their
            // catalogues when a catalogue configuration is updated. Reading those catalogue
            // managers here also creates their singletons if they do not exist yet.
            Catalogue.Coefficient.Configuration.CoefficientCfgDbManager.CoefficientCfgDbMgr.UpdateExecuted += this.UpdateCoefficient;
            Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.UpdateExecuted += this.UpdateCustomer;
            Catalogue.Field.Configuration.FieldCfgDbManager.FieldCfgDbMgr.UpdateExecuted += this.UpdateFields;
            Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.UpdateExecuted += this.UpdatePlate;
            Catalogue.Product.Configuration.ProductCfgDbManager.ProductCfgDbMgr.UpdateExecuted += this.UpdateProduct;

            // Captions are keyed by column name. GetCaption, the CSV header and the print layout
            // look them up by the same keys.
            AddCaption(nameof(Weighing.Id), Resource.txt_Id);//"Id"
            AddCaption(nameof(Weighing.ProductCode), Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader);
            AddCaption(nameof(Weighing.CustomerCode), Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader);
            AddCaption(nameof(Weighing.PlateCode), Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader);
            // "FirstData" and "SecondData" are caption keys only. The CSV header reads them
            // explicitly for the FirstDate and SecondDate columns, and DateTimeIN and DateTimeOUT
            // reuse the same localized texts further down.
            AddCaption("FirstData", Resource.txt_FirstDate);//"FirstData"
            AddCaption("SecondData", Resource.txt_SecondDate);//"SecondData"
            AddCaption(nameof(Weighing.SerialNumberIN), Resource.txt_SerialNumberIN);//"SerialNumberIN"
            AddCaption(nameof(Weighing.SerialNumberOUT), Resource.txt_SerialNumberOUT);//"SerialNumberOUT"
            AddCaption(nameof(Weighing.OperationType), Resource.txt_OperationType);//"OperationType"
            AddCaption(nameof(Weighing.RecallCode), Resource.txt_RecallCode);//"RecallCode"
            AddCaption(nameof(Weighing.FirstTime), Resource.txt_FirstTime);//"FirstTime"
            AddCaption(nameof(Weighing.SecondTime), Resource.txt_SecondTime);//"SecondTime"
            AddCaption(nameof(Weighing.FirstProgressive), Resource.txt_FirstProgressive);//"FirstProgressive"
            AddCaption(nameof(Weighing.SecondProgressive), Resource.txt_SecondProgressive);//"SecondProgressive"
            AddCaption(nameof(Weighing.FirstEvdelix), Resource.txt_FirstEvdelix);//"FirstEvdelix"
            AddCaption(nameof(Weighing.SecondEvdelix), Resource.txt_SecondEvdelix);//"SecondEvdelix"
            // The description captions are copied from each catalogue's own "Description" caption
            // when the instance is built. The update handlers below refresh only the code
            // captions.
            AddCaption(nameof(Weighing.ProductDescription), Catalogue.Product.ProductDbManager.ProductDbMgr.GetCaption("Description"));
            AddCaption(nameof(Weighing.CustomerDescription), Catalogue.Customer.CustomerDbManager.CustomerDbMgr.GetCaption("Description"));
            AddCaption(nameof(Weighing.PlateDescription), Catalogue.Plate.PlateDbManager.PlateDbMgr.GetCaption("Description"));
            AddCaption(nameof(Weighing.Field1Label), Resource.txt_Field1);//"Field1Label"
            AddCaption(nameof(Weighing.Field2Label), Resource.txt_Field2);//"Field2Label"
            AddCaption(nameof(Weighing.Field3Label), Resource.txt_Field3);//"Field3Label"
            AddCaption(nameof(Weighing.Field4Label), Resource.txt_Field4);//"Field4Label"
            AddCaption(nameof(Weighing.Field5Label), Resource.txt_Field5);//"Field5Label"
            AddCaption(nameof(Weighing.Field6Label), Resource.txt_Field6);//"Field6Label"
            AddCaption(nameof(Weighing.Field7Label), Resource.txt_Field7);
            AddCaption(nameof(Weighing.Result), Resource.txt_Result);//"Result"
            AddCaption(nameof(Weighing.FirstScale), Resource.txt_FirstScale);//"FirstScale"
            AddCaption(nameof(Weighing.SecondScale), Resource.txt_SecondScale);//"SecondScale"
            AddCaption(nameof(Weighing.FirstWeight), Resource.txt_FirstWeight);//"FirstWeight"
            AddCaption(nameof(Weighing.FirstWeightA), Resource.txt_FirstWeightA);//"FirstWeightA"
            AddCaption(nameof(Weighing.FirstWeightB), Resource.txt_FirstWeightB);//"FirstWeightB"
            AddCaption(nameof(Weighing.FirstWeightC), Resource.txt_FirstWeightC);//"FirstWeightC"
            AddCaption(nameof(Weighing.FirstWeightD), Resource.txt_FirstWeightD);//"FirstWeightD"
            AddCaption(nameof(Weighing.SecondWeight), Resource.txt_SecondWeight);//"SecondWeight"
            AddCaption(nameof(Weighing.SecondWeightA), Resource.txt_SecondWeightA);//"SecondWeightA"
            AddCaption(nameof(Weighing.SecondWeightB), Resource.txt_SecondWeightB);//"SecondWeightB"
            AddCaption(nameof(Weighing.SecondWeightC), Resource.txt_SecondWeightC);//"SecondWeightC"
            AddCaption(nameof(Weighing.SecondWeightD), Resource.txt_SecondWeightD);//"SecondWeightD"
            AddCaption(nameof(Weighing.NetWeight), Resource.txt_NetWeight);//"NetWeight"
            AddCaption(nameof(Weighing.Checksum), "Checksum");
            AddCaption(nameof(Weighing.Status), Resource.txt_Status);//"Status"
            AddCaption(nameof(Weighing.FirstAxlesId), Resource.txt_FirstAxlesId);//"FirstAxlesId"
            AddCaption(nameof(Weighing.SecondAxlesId), Resource.txt_SecondAxlesId);//"SecondAxlesId"
            AddCaption(nameof(Weighing.DateTimeIN), Resource.txt_FirstDate);
            AddCaption(nameof(Weighing.DateTimeOUT), Resource.txt_SecondDate);

            AddCaption(nameof(Weighing.CoeffCode), Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader);

            // Layout file used by both Print overloads when they print archive rows.
            LayoutName = "WeighingArchive.xml";
        }

        #region Handler Aggiornamento Coefficienti/Clienti/Cause/Prodotti/Campi

        /// <summary>
        /// The four catalogue handlers run on a catalogue configuration update and take the
        /// catalogue's current header text again as the caption of the matching code column. The
        /// command is not needed for that.
        /// </summary>
        public void UpdateCoefficient(IDbCommand command)
        {
            AddCaption("CoeffCode", Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader);
        }

        public void UpdateCustomer(IDbCommand command)
        {
            AddCaption("CustomerCode", Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader);
        }

        public void UpdatePlate(IDbCommand command)
        {
            AddCaption("PlateCode", Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader);
        }

        public void UpdateProduct(IDbCommand command)
        {
            AddCaption("ProductCode", Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader);
        }

        /// <summary>
        /// Sets the captions of Field1..Field7 from the Text of the first seven field records. A
        /// null command reads the records through the field repository's own access, otherwise
        /// through the given command. Fewer than seven records make the indexing throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateFields(IDbCommand command)
        {
            List<Catalogue.Field.Field> lFields = null;
            if (command == null)
            {
                lFields = Catalogue.Field.FieldDbManager.FieldDbMgr.Repository.ToList();
            }
            else
            {
                lFields = Catalogue.Field.FieldDbManager.FieldDbMgr.Repository.ToList(command);
            }
            AddCaption(nameof(Weighing.Field1), lFields[0].Text);//"Field1"
            AddCaption(nameof(Weighing.Field2), lFields[1].Text);//"Field2"
            AddCaption(nameof(Weighing.Field3), lFields[2].Text);//"Field3"
            AddCaption(nameof(Weighing.Field4), lFields[3].Text);//"Field4"
            AddCaption(nameof(Weighing.Field5), lFields[4].Text);//"Field5"
            AddCaption(nameof(Weighing.Field6), lFields[5].Text);//"Field6"
            AddCaption(nameof(Weighing.Field7), lFields[6].Text);//"Field7"
        }

        #endregion

        /// <summary>
        /// Cancellazione delle pese conformi al filtro
        /// </summary>
        /// <param name="filter">Filtro di selezione delle pese da cancellare</param>
        /// <param name="command">Connessione con il db</param>
        /// <exception>INVALID_QUERY</exception>
        public override int Delete(String filter, IDbCommand command)
        {
            // Loads every weighing that matches the filter and deletes each one through
            // Delete(Weighing, ...), so the linked records go as well. The result is the sum of
            // the per-item counts, and 0 when the list is null or empty.
            int retVal = 0;
            // The filter is passed as it stands, so it must be a complete clause that starts with
            // WHERE, or be empty.
            List<Weighing> weighingList = IRepository.ToList(0, 0, String.Empty, true, filter, command);
            if (weighingList != null)
            {
                retVal += weighingList.Sum(item => Delete(item, command));
            }
            return retVal;
        }


        /// <summary>
        /// Cancella gli elementi
        /// </summary>
        public override int Delete(Weighing item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            // Builds the condition once, with the Id quoted as text, and reuses it for the three
            // linked tables, which are cleared by the same Id condition.
            String where = String.Format("WHERE {0} = '{1}'", nameof(item.Id), Utility.GetValue(item.Id));

            // Linked rows are removed before the weighing row, all through the caller's command,
            // so everything runs in whatever transaction that command carries.
            ADRDbManager.ADRDbMgr.Repository.Delete(where, command);
            QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Delete(where, command);
            PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.Repository.Delete(where, command);

            // Axle records are linked by their own Id, so each axle record is deleted only when
            // the weighing holds a value for that side. For example, FirstAxlesId 12 with
            // SecondAxlesId null deletes only axle 12.
            if (item.FirstAxlesId.HasValue)
            {
                AxlesDbManager.Manager.Delete($"WHERE {nameof(Axles.Id)} = {item.FirstAxlesId.Value}", command);
            }
            if (item.SecondAxlesId.HasValue)
            {
                AxlesDbManager.Manager.Delete($"WHERE {nameof(Axles.Id)} = {item.SecondAxlesId.Value}", command);
            }

            // Only this count is returned, so the rows deleted from the linked tables are not
            // included in the result.
            return IRepository.Delete(item, command);
        }
    
        /// <summary>
        /// Scrive su file CSV
        /// </summary>
        protected override void produceCSV(String commandText, System.IO.StreamWriter sw, Boolean writeHeader)
        {
            // Streams the query result to the writer row by row instead of loading the list first.
            // The header is written before the query runs, so a failing query still leaves a
            // header line in the file.
            IDbCommand command = null;
            try
            {
                command = this.pConnectionManager.CreateCommand();
                writeCSVHeader(sw, command);
                command.CommandText = commandText;
                // A null reader returns at once. The finally block still closes the command and
                // the writer, but onEndLoading is not raised in that case.
                using (var cursor = command.ExecuteReader())
                {
                    if (cursor == null)
                    {
                        return;
                    }
                    var i = 1; // Contatore della posizione di scrittura del record durante il caricamento, inizializzo con 1 come il precedente Tblist.MetRecordCount
                    while (cursor.Read())
                    {
                        // Each row goes through Repository.GetWeighing, so the query must return
                        // the columns that method reads.
                        writeCSVItem(sw, Repository.GetWeighing(cursor), command);
                        // Progress goes out as a running count that starts at 1 for the first row
                        // written, with 0 as the second argument. For example, after three rows
                        // the calls were (1,0), (2,0) and (3,0).
                        onLoading(i, 0);
                        i++;
                        // A stop request is checked after each row is written, so the row being
                        // written is always finished. The flag is reset here so the next export
                        // starts without a pending stop.
                        if (this.pStopLoad)
                        {
                            this.pStopLoad = false;
                            break;
                        }
                    }
                }
                // A non-null argument reports normal completion, and that includes an export
                // stopped by the user. The catch block reports null, so listeners can tell a
                // failure apart.
                onEndLoading(new object());
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                onEndLoading(null);
            }
            finally
            {
                // The writer given by the caller is closed here on every path, so the caller must
                // not write to it after this method returns.
                this.pConnectionManager.Close(command);
                sw.Close();
            }
        }


        /// <summary>
        /// Each header overload skips columns listed in CSV.Config ColumnExclusions. The row writer
        /// checks the same list with the same column names, so excluded columns vanish from both
        /// the header and every row.
        /// </summary>
        private void appendCSVHeader(String column)
        {
            appendCSVHeader(column, true, false);
        }
        private void appendCSVHeader(String column, Boolean findCaption)
        {
            appendCSVHeader(column, findCaption, false);
        }
        /// <summary>
        /// A null customHeader falls back to the column's registered caption.
        /// </summary>
        private void appendCSVHeader(String column, String customHeader)
        {
            if (!CSV.Config.Instance.ColumnExclusions.Contains(column))
            {
                listCSV.Add(GetWriteableValue(customHeader ?? GetCaption(column)));
            }
        }
        /// <summary>
        /// With findCaption false the raw column name becomes the header text.
        /// </summary>
        private void appendCSVHeader(String column, Boolean findCaption, Boolean isWeight)
        {
            if (!CSV.Config.Instance.ColumnExclusions.Contains(column))
            {
                if (findCaption)
                {
                    listCSV.Add(GetWriteableValue(GetCaption(column)));
                }
                else { listCSV.Add(GetWriteableValue(column)); }
                // A weight column takes two cells, the value and its unit. This extra unit header
                // matches the two cells that appendCSVWeight writes for each row.
                if (isWeight) { listCSV.Add(GetWriteableValue(Resource.txt_UM)); }
            }
        }
        private void appendCSVValue(String column, Object value)
        {
            if (!CSV.Config.Instance.ColumnExclusions.Contains(column))
            {
                listCSV.Add(GetWriteableValue(value));
            }
        }
        /// <summary>
        /// Splits a stored weight string into its numeric part and its unit, and writes them as two
        /// cells with MathStr.
        /// </summary>
        private void appendCSVWeight(String column, String weight)
        {
            if (!CSV.Config.Instance.ColumnExclusions.Contains(column))
            {
                listCSV.Add(GetWriteableValue(MathStr.GetWeight(weight)));
                listCSV.Add(GetWriteableValue(MathStr.GetUM(weight)));
            }
        }


        /// <summary>
        /// The header order and the catalogue conditions here must match writeCSVItem exactly, or
        /// the values in a row would sit under the wrong headers.
        /// </summary>
        protected override void writeCSVHeader(System.IO.StreamWriter file, IDbCommand command)
        {
            listCSV.Clear();
            appendCSVHeader(nameof(Weighing.Id));
            appendCSVHeader(nameof(Weighing.SerialNumberIN));
            appendCSVHeader(nameof(Weighing.SerialNumberOUT));
            appendCSVHeader(nameof(Weighing.OperationType));
            appendCSVHeader(nameof(Weighing.RecallCode));
            // The exclusion check uses the column name FirstDate, while the caption comes from the
            // FirstData key, so both names must stay as they are to keep the header text and the
            // exclusion working.
            appendCSVHeader(nameof(Weighing.FirstDate), GetCaption("FirstData"));
            appendCSVHeader(nameof(Weighing.SecondDate), GetCaption("SecondData"));
            appendCSVHeader(nameof(Weighing.FirstTime));
            appendCSVHeader(nameof(Weighing.SecondTime));
            appendCSVHeader(nameof(Weighing.FirstProgressive));
            appendCSVHeader(nameof(Weighing.SecondProgressive));
            appendCSVHeader(nameof(Weighing.FirstEvdelix));
            appendCSVHeader(nameof(Weighing.SecondEvdelix));
            // Catalogue columns are written only when that catalogue's repository exists. The same
            // checks in writeCSVItem and createPrDataStr keep the row and the record in line with
            // this header.
            if (Catalogue.Product.ProductDbManager.ProductDbMgr.Repository != null)
            {
                appendCSVHeader(nameof(Weighing.ProductCode));
                appendCSVHeader(nameof(Weighing.ProductDescription));
            }
            if (Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository != null)
            {
                appendCSVHeader(nameof(Weighing.CustomerCode));
                appendCSVHeader(nameof(Weighing.CustomerDescription));
            }
            if (Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository != null)
            {
                appendCSVHeader(nameof(Weighing.PlateCode));
                appendCSVHeader(nameof(Weighing.PlateDescription));
            }
            if (Catalogue.Field.FieldDbManager.FieldDbMgr.Repository != null)
            {
                appendCSVHeader(nameof(Weighing.Field1));
                appendCSVHeader(nameof(Weighing.Field2));
                appendCSVHeader(nameof(Weighing.Field3));
                appendCSVHeader(nameof(Weighing.Field4));
                appendCSVHeader(nameof(Weighing.Field5));
                appendCSVHeader(nameof(Weighing.Field6));
                appendCSVHeader(nameof(Weighing.Field7));
            }
            if (Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.Repository != null)
            {
                appendCSVHeader(nameof(Weighing.Result));
            }
            appendCSVHeader(nameof(Weighing.FirstScale));
            appendCSVHeader(nameof(Weighing.SecondScale));
            // Weight headers use the overload that adds the unit-of-measure header after each
            // weight.
            appendCSVHeader(nameof(Weighing.FirstWeight), true, true);
            appendCSVHeader(nameof(Weighing.FirstWeightA), true, true);
            appendCSVHeader(nameof(Weighing.FirstWeightB), true, true);
            appendCSVHeader(nameof(Weighing.FirstWeightC), true, true);
            appendCSVHeader(nameof(Weighing.FirstWeightD), true, true);
            appendCSVHeader(nameof(Weighing.SecondWeight), true, true);
            appendCSVHeader(nameof(Weighing.SecondWeightA), true, true);
            appendCSVHeader(nameof(Weighing.SecondWeightB), true, true);
            appendCSVHeader(nameof(Weighing.SecondWeightC), true, true);
            appendCSVHeader(nameof(Weighing.SecondWeightD), true, true);
            appendCSVHeader(nameof(Weighing.NetWeight), true, true);
            appendCSVHeader(nameof(Weighing.Status));
            appendCSVHeader(nameof(Weighing.FirstAxlesId));
            appendCSVHeader(nameof(Weighing.SecondAxlesId));
            // Joins the cells with StrSeparator into one line. The cells were already escaped by
            // GetWriteableValue when they were added.
            file.WriteLine(string.Join(StrSeparator, listCSV.ToArray()));
        }


        /// <summary>
        /// Scrive su file CSV usando i valori dell'oggetto passato come parametro
        /// </summary>
        protected override void writeCSVItem(System.IO.StreamWriter file, Weighing item, IDbCommand command)
        {
            // Writes one row in the same column order and under the same conditions as
            // writeCSVHeader.
            listCSV.Clear();
            appendCSVValue(nameof(Weighing.Id), item.Id);
            appendCSVValue(nameof(Weighing.SerialNumberIN), item.SerialNumberIN);
            appendCSVValue(nameof(Weighing.SerialNumberOUT), item.SerialNumberOUT);
            appendCSVValue(nameof(Weighing.OperationType), item.OperationType);
            appendCSVValue(nameof(Weighing.RecallCode), item.RecallCode);
            appendCSVValue(nameof(Weighing.FirstDate), item.FirstDate);
            appendCSVValue(nameof(Weighing.SecondDate), item.SecondDate);
            appendCSVValue(nameof(Weighing.FirstTime), item.FirstTime);
            appendCSVValue(nameof(Weighing.SecondTime), item.SecondTime);
            appendCSVValue(nameof(Weighing.FirstProgressive), item.FirstProgressive);
            appendCSVValue(nameof(Weighing.SecondProgressive), item.SecondProgressive);
            appendCSVValue(nameof(Weighing.FirstEvdelix), item.FirstEvdelix);
            appendCSVValue(nameof(Weighing.SecondEvdelix), item.SecondEvdelix);
            if (Catalogue.Product.ProductDbManager.ProductDbMgr.Repository != null)
            {
                appendCSVValue(nameof(Weighing.ProductCode), item.ProductCode);
                appendCSVValue(nameof(Weighing.ProductDescription), item.ProductDescription);
            }
            if (Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository != null)
            {
                appendCSVValue(nameof(Weighing.CustomerCode), item.CustomerCode);
                appendCSVValue(nameof(Weighing.CustomerDescription), item.CustomerDescription);
            }
            if (Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository != null)
            {
                appendCSVValue(nameof(Weighing.PlateCode), item.PlateCode);
                appendCSVValue(nameof(Weighing.PlateDescription), item.PlateDescription);
            }
            if (Catalogue.Field.FieldDbManager.FieldDbMgr.Repository != null)
            {
                appendCSVValue(nameof(Weighing.Field1), item.Field1);
                appendCSVValue(nameof(Weighing.Field2), item.Field2);
                appendCSVValue(nameof(Weighing.Field3), item.Field3);
                appendCSVValue(nameof(Weighing.Field4), item.Field4);
                appendCSVValue(nameof(Weighing.Field5), item.Field5);
                appendCSVValue(nameof(Weighing.Field6), item.Field6);
                appendCSVValue(nameof(Weighing.Field7), item.Field7);
            }
            if (Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.Repository != null)
            {
                appendCSVValue(nameof(Weighing.Result), item.Result);
            }
            appendCSVValue(nameof(Weighing.FirstScale), item.FirstScale);
            appendCSVValue(nameof(Weighing.SecondScale), item.SecondScale);
            appendCSVWeight(nameof(Weighing.FirstWeight), item.FirstWeight);
            appendCSVWeight(nameof(Weighing.FirstWeightA), item.FirstWeightA);
            appendCSVWeight(nameof(Weighing.FirstWeightB), item.FirstWeightB);
            appendCSVWeight(nameof(Weighing.FirstWeightC), item.FirstWeightC);
            appendCSVWeight(nameof(Weighing.FirstWeightD), item.FirstWeightD);
            appendCSVWeight(nameof(Weighing.SecondWeight), item.SecondWeight);
            appendCSVWeight(nameof(Weighing.SecondWeightA), item.SecondWeightA);
            appendCSVWeight(nameof(Weighing.SecondWeightB), item.SecondWeightB);
            appendCSVWeight(nameof(Weighing.SecondWeightC), item.SecondWeightC);
            appendCSVWeight(nameof(Weighing.SecondWeightD), item.SecondWeightD);
            appendCSVWeight(nameof(Weighing.NetWeight), item.NetWeight);
            // Only the three status constants add a cell, each written as its localized text
            // instead of the stored value.
            switch (item.Status)
            {
                case StatusDelete: appendCSVValue(nameof(Weighing.Status), Resource.txt_WeighingDeleted); break;
                case StatusFirstWeighing: appendCSVValue(nameof(Weighing.Status), Resource.txt_WeighingOperationIn); break;
                case StatusSecondWeighing: appendCSVValue(nameof(Weighing.Status), Resource.txt_WeighingOperationOut); break;
            }
            appendCSVValue(nameof(Weighing.FirstAxlesId), item.FirstAxlesId);
            appendCSVValue(nameof(Weighing.SecondAxlesId), item.SecondAxlesId);

            // Joins the row with the same separator as the header line.
            file.WriteLine(string.Join(StrSeparator, listCSV.ToArray()));
        }


        /// <summary>
        /// Stampa gli elementi
        /// </summary>
        public override int Print(String sortBy, Boolean ascending, String where, IDbCommand command)
        {
            // The sort, direction and filter go to GetRows, and the command is not used. An empty
            // result returns 0 before any printer is selected.
            DataRow[] rows = IRepository.GetRows(sortBy, ascending, where);
            if (rows == null || rows.Length == 0)
            {
                return 0;
            }

            try
            {
                // The user picks the printer, and the layout is LayoutName. A printed job or a job
                // closed by the user both count as success; any other result, or an exception
                // shown to the user, gives 0.
                switch (PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, rows, true))
                {
                    case PrinterCheckType.Printed: case PrinterCheckType.UserClose: break;
                    default: return 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return 0;
            }
            // On success the count of rows sent is returned, not a count of printed pages.
            return rows.Length;
        }

        /// <summary>
        /// Raised when the user chooses to reprint the ticket; the reprint itself happens in its
        /// handlers, and the event arguments are null.
        /// </summary>
        public event EventHandler TicketReprinting;

        /// <summary>
        /// Stampa l'elemento
        /// </summary>
        public override int Print(Weighing item, IDbCommand command)
        {
            if (item == null) { return 0; }
            try
            {
                // Menu index 0 is ticket reprint and index 1 is data print; the switch below
                // relies on that order.
                String[] menu = new String[] { Resource.txt_ReprintTicket, Resource.txt_PrintData };
                var ret = ListMessage.ShowDialog(Resource.txt_SelectOption, true, menu);
                // A negative choice means the dialog was cancelled, and it returns 0 without
                // printing.
                if (ret < 0)
                {
                    return 0;
                }
                switch (ret)
                {
                    case 0:
                        // With no subscribers nothing happens, yet the method still returns 1
                        // because a valid option was chosen.
                        TicketReprinting?.Invoke(this, null);
                        break;
                    case 1:
                        // Prints only the row with this Id. Here only PrinterCheckType.Printed
                        // counts as success, while the list Print also accepts UserClose.
                        if (PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName, IRepository.GetRows(TableKey, true, $"WHERE [{TableKey}] = {item.Id}"), true) != PrinterCheckType.Printed)
                        {
                            return 0;
                        }
                        break;
                    default:
                       break;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Picks the ticket layout from the operation type of the given weighing and prints it with
        /// an empty value dictionary.
        /// </summary>
        private static void Execute(Weighing currentItem)
        {
            String layoutName = null;
            // For ADR, QUALETRO and preset weight an empty SecondDate selects the IN layout,
            // otherwise the OUT layout. PDR always uses its single weighing layout.
            switch (currentItem.OperationType)
            {
                case OperationTypeADR: layoutName = String.IsNullOrEmpty(currentItem.SecondDate) ? Configuration.Manager.Instance.ADRCfg.MainPrinterTicketLayoutIN : Configuration.Manager.Instance.ADRCfg.MainPrinterTicketLayoutOUT; break;
                case OperationTypeQUALETRO: layoutName = String.IsNullOrEmpty(currentItem.SecondDate) ? Configuration.Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutIN : Configuration.Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutOUT; break;
                case OperationTypePDR: layoutName = Configuration.Manager.Instance.PDRCfg.MainPrinterWeighingTicketLayout; break;
                case OperationTypePW: layoutName = String.IsNullOrEmpty(currentItem.SecondDate) ? Configuration.Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutIN : Configuration.Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutOUT; break;
            }
            PrinterManager.Print(PrinterManager.SelectPrint(), layoutName, new Dictionary<String, String>(), true);
        }
        #endregion

        /// <summary>
        /// Carica tutti gli elementi
        /// </summary>
        public override List<Weighing> Load(DateTime? datetime)
        {
            try
            {
                // Both Load overloads return only weighings with DateTimeOUT set. A date narrows
                // them to a DateTimeOUT at or after it, and an exception is shown to the user and
                // gives null.
                if (datetime == null)
                {
                    return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOut] IS NOT NULL"));
                }
                else
                {
                    // The date is formatted for SQL by Utility.GetValue and put into the text as
                    // it stands.
                    return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0}", Utility.GetValue(datetime)));
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Same filters as the overload above, but run through the caller's command.
        /// </summary>
        public override List<Weighing> Load(DateTime? datetime, IDbCommand command)
        {
            try
            {
                if (datetime == null)
                {
                    return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL"), command);
                }
                else
                {
                    return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0}", Utility.GetValue(datetime)), command);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return null;
            }
        }
        /// <summary>
        /// Carica tutti gli elementi
        /// </summary>
        public override List<Weighing> Load_FromTo(DateTime? from_datetime, Boolean from_excluded, DateTime? to_datetime, Boolean to_excluded)
        {
            try
            {
                // With no bounds, no filter is applied at all, so rows without DateTimeOUT are
                // returned too. Every other branch requires DateTimeOUT to be set.
                if (from_datetime == null && to_datetime == null)
                {
                    return Repository.ToList(0, 0, string.Empty, true, string.Empty);
                }
                else if (from_datetime != null && to_datetime == null)
                {
                    // An excluded bound uses a strict comparison and an included one uses the
                    // inclusive form. For example, from 1 March excluded with no upper bound gives
                    // "[DateTimeOUT] > 1 March".
                    if (from_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] > {0}", Utility.GetValue(from_datetime)));
                    else
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0}", Utility.GetValue(from_datetime)));
                }
                else if (from_datetime == null && to_datetime != null)
                {
                    if (to_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] < {0}", Utility.GetValue(to_datetime)));
                    else
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] <= {0}", Utility.GetValue(to_datetime)));
                }
                else
                {
                    // With both bounds set, the two excluded flags give four combinations. For
                    // example, from excluded and to included gives "> from AND <= to".
                    if (from_excluded && to_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] > {0} AND [DateTimeOUT] < {1}", Utility.GetValue(from_datetime), Utility.GetValue(to_datetime)));
                    else if (from_excluded && !to_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] > {0} AND [DateTimeOUT] <= {1}", Utility.GetValue(from_datetime), Utility.GetValue(to_datetime)));
                    else if (!from_excluded && to_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0} AND [DateTimeOUT] < {1}", Utility.GetValue(from_datetime), Utility.GetValue(to_datetime)));
                    else if (!from_excluded && !to_excluded)
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0} AND [DateTimeOUT] <= {1}", Utility.GetValue(from_datetime), Utility.GetValue(to_datetime)));
                    else
                        return Repository.ToList(0, 0, string.Empty, true, String.Format("WHERE [DateTimeOUT] IS NOT NULL AND [DateTimeOUT] >= {0} AND [DateTimeOUT] <= {1}", Utility.GetValue(from_datetime), Utility.GetValue(to_datetime)));

                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and null is returned, so callers must handle null
                // apart from an empty list.
                LogFile.ShowError(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds one fixed-width record that starts with "$" and ends with a carriage return. A
        /// null item gives null. Positive widths right-align each value and pad it on the left with
        /// spaces, and longer values are not cut, so an oversized value shifts every later column.
        /// </summary>
        private String createPrDataStr(Weighing item, Boolean checksum, String decimalSeparator)
        {
            if (item == null)
                return null;

            // The fixed head holds the Id in 6 characters, the operation type in 2, the first and
            // second dates in 10 and times in 11, and the progressives in 6 each, for 63
            // characters with the "$". For example, Id 42 becomes four spaces followed by 42.
            var sb = new StringBuilder(string.Format("${0,6}{1,2}{2,10:d}{3,11:T}{4,10:d}{5,11:T}{6,6}{7,6}",
              Convert.ToString(item.Id),
              Convert.ToString(item.OperationType),
              item.FirstDate,
              item.FirstTime,
              item.SecondDate,
              item.SecondTime,
              Convert.ToString(item.FirstProgressive),
              Convert.ToString(item.SecondProgressive)));

            if (Catalogue.Product.ProductDbManager.ProductDbMgr.Repository != null)
            {
                // The inner Format turns the catalogue widths into a format string. For example,
                // code width 20 and description width 40 give "{0,20}{1,40}", which the outer
                // Format then fills with the code and description.
                sb = sb.Append(string.Format(string.Format("{{0,{0}}}{{1,{1}}}",
                  Catalogue.Product.ProductDbManager.ProductDbMgr.Code_Max_Length,
                  Catalogue.Product.ProductDbManager.ProductDbMgr.Description_Max_Length),
                  item.ProductCode,
                  item.ProductDescription));
            }
            if (Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository != null)
            {
                sb = sb.Append(string.Format(string.Format("{{0,{0}}}{{1,{1}}}",
                  Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Code_Max_Length,
                  Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Description_Max_Length),
                  item.CustomerCode,
                  item.CustomerDescription));
            }
            if (Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository != null)
            {
                sb = sb.Append(string.Format(string.Format("{{0,{0}}}{{1,{1}}}",
                  Catalogue.Plate.PlateDbManager.PlateDbMgr.Code_Max_Length,
                  Catalogue.Plate.PlateDbManager.PlateDbMgr.Description_Max_Length),
                  item.PlateCode,
                  item.PlateDescription));
            }
            if (Catalogue.Field.FieldDbManager.FieldDbMgr.Repository != null)
            {
                // All seven field values share one width, Value_Max_Length. For example, a width
                // of 15 adds 105 characters to the record.
                sb = sb.Append(string.Format(string.Format("{{0,{0}}}{{1,{0}}}{{2,{0}}}{{3,{0}}}{{4,{0}}}{{5,{0}}}{{6,{0}}}",
                  Catalogue.Field.FieldDbManager.FieldDbMgr.Value_Max_Length
                  ), item.Field1, item.Field2, item.Field3, item.Field4, item.Field5, item.Field6, item.Field7));
            }
            if (Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.Repository != null)
            {
                sb = sb.Append(string.Format("{0,20}", item.Result));
            }
            // The recall code width follows RecallCode_Max_Length. The scale numbers take 1
            // character each, so a scale number of 10 or more widens the record. The Evdelix values
            // take 7, the serial numbers 40 each, and the status 20.
            sb = sb.Append(string.Format("{0," + RecallCode_Max_Length.ToString() + "}{1,1}{2,1}{3,7}{4,7}{5,40}{6,40}{7,20}",
              Convert.ToString(item.RecallCode),
              item.FirstScale,
              item.SecondScale,
              Convert.ToString(item.FirstEvdelix),
              Convert.ToString(item.SecondEvdelix),
              item.SerialNumberIN,
              item.SerialNumberOUT,
              item.Status));
            // Eleven weights follow, each written as a 9-character value with this decimal
            // separator and a 2-character unit. That adds 121 characters, so with a recall code
            // width of 10, no catalogue sections and no checksum, the record is 63 + 126 + 121 + 1
            // = 311 characters long.
            sb = sb.Append(string.Format("{0,9}{1,2}{2,9}{3,2}{4,9}{5,2}{6,9}{7,2}{8,9}{9,2}{10,9}{11,2}{12,9}{13,2}{14,9}{15,2}{16,9}{17,2}{18,9}{19,2}{20,9}{21,2}",
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.FirstWeight), decimalSeparator),
              MathStr.GetUM(item.FirstWeight),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.FirstWeightA), decimalSeparator),
              MathStr.GetUM(item.FirstWeightA),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.FirstWeightB), decimalSeparator),
              MathStr.GetUM(item.FirstWeightB),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.FirstWeightC), decimalSeparator),
              MathStr.GetUM(item.FirstWeightC),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.FirstWeightD), decimalSeparator),
              MathStr.GetUM(item.FirstWeightD),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.SecondWeight), decimalSeparator),
              MathStr.GetUM(item.SecondWeight),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.SecondWeightA), decimalSeparator),
              MathStr.GetUM(item.SecondWeightA),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.SecondWeightB), decimalSeparator),
              MathStr.GetUM(item.SecondWeightB),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.SecondWeightC), decimalSeparator),
              MathStr.GetUM(item.SecondWeightC),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.SecondWeightD), decimalSeparator),
              MathStr.GetUM(item.SecondWeightD),
              PrintedDataString.Configuration.ConfigManager.Instance.ReplaceDecimalSeparator(MathStr.GetWeight(item.NetWeight), decimalSeparator),
              MathStr.GetUM(item.NetWeight)
              ));
            if (checksum)
            {
                // The checksum covers every character built so far, the leading "$" included, and
                // is appended right-aligned in 5 characters before the terminator.
                int checksumValue = CbScale.DataChecker.GetChecksum(sb.ToString());
                sb.Append(string.Format("{0,5}", Convert.ToString(checksumValue)));
            }
            sb.Append("\r");
            return sb.ToString();
        }

        public int CountDistinct(String field, String where, IDbCommand command)
        {
            // Counts the distinct values of the given column expression over the rows matched by
            // the where clause, which must start with WHERE or be empty. For example, field
            // "[PlateCode]" counts different plates. The caller's command text is overwritten.
            command.CommandText = String.Format(@"SELECT COUNT(*) AS [C] FROM (SELECT DISTINCT {0} FROM [Weighing] {1}) AS [SUB1]", field, where);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        public override String CreatePrDataStr(Int32 idWeighing, Boolean checksum, String decimalSeparator)
        {
            // Selects the weighing by primary key and formats it. When Select returns null, the
            // result is null.
            return createPrDataStr(pRepository.Select(String.Format("WHERE [{0}]={1}", TableKey, idWeighing)), checksum, decimalSeparator);
        }

        public override String CreatePrDataStrFromCurrentWeighing(Boolean checksum, String decimalSeparator)
        {
            // Formats the base class's Current weighing.
            return createPrDataStr(Current, checksum, decimalSeparator);
        }

        public override Int32 DeleteExported(List<Weighing> itemList, IDbCommand command)
        {
            // Deletes a candidate only when its Id does not appear as IdWeighing in the
            // printed-data-string table and its status is not first weighing. With no
            // printed-data-string rows, the whole list is deleted as given, first weighings
            // included.
            var newIL = new List<Weighing>();
            // Se la lista contiene sicuramente delle esportazioni allora costruisco la nuova lista con le pese non esportate e non di prima pesata
            if (itemList != null)
            {
                // The table is read once, before the filter runs, so rows added during the deletes
                // do not change the selection.
                List<PrintedDataString.PrDataStr> listTx = PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.IRepository.ToList(command); //elenco esportazioni all'inizio della funzione
                if (listTx != null && listTx.Count > 0)
                {
                    // The projection is evaluated again for each item, so the cost grows with both
                    // list sizes. For example, items 1, 2 and 3, with 2 listed and 3 a first
                    // weighing, leave only item 1 to delete.
                    newIL = itemList.Where(q => ((from p in listTx select p.IdWeighing).Contains(q.Id) == false) && q.Status != StatusFirstWeighing).ToList();
                }
                else
                { newIL = itemList; }
            }

            var retVal = 0;
            // Se la lista non è vuota effettuo la cancellazione
            try
            {
                // Each delete is logged with its Id and recall code. An exception stops the loop
                // and is logged, and the count reached so far is returned.
                foreach (var w in newIL)
                {
                    LogFile.StoreMessage($@"DeleteExported. Id {w.Id}, RcD {w.RecallCode}", DebugLVL.Normal);
                    retVal += Delete(w, command);
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
            return retVal;
        }

        public override Int32 DeleteExported(List<Weighing> itemList)
        {
            // Same selection as the overload above, but it reads the table and deletes through its
            // own command, which it disposes at the end.
            var newIL = new List<Weighing>();
            // Se la lista contiene sicuramente delle esportazioni allora costruisco la nuova lista con le pese non esportate e non di prima pesata
            if (itemList != null)
            {
                List<PrintedDataString.PrDataStr> listTx = PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.IRepository.ToList(); //elenco esportazioni all'inizio della funzione
                if (listTx != null && listTx.Count > 0)
                {
                    newIL = itemList.Where(q => ((from p in listTx select p.IdWeighing).Contains(q.Id) == false) && q.Status != StatusFirstWeighing).ToList();
                }
                else
                { newIL = itemList; }
            }

            var retVal = 0;
            // Se la lista non è vuota effettuo la cancellazione
            IDbCommand command = null;
            try
            {
                command = this.pConnectionManager.CreateCommand();
                foreach (var w in newIL)
                {
                    LogFile.StoreMessage($@"DeleteExported. Id {w.Id}, RcD {w.RecallCode}", DebugLVL.Normal);
                    retVal += Delete(w, command);
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Cancella le pese più vecchie del numero di giorni indicato in configurazione
        /// </summary>
        /// <returns>numero di pese cancellate</returns>
        public int DeleteOldWeighings()
        {
            // Returns 0 without querying when the retention days are not set or are zero or
            // negative.
            if (CSV.Config.Instance.ConfigWeighingExport.DelWeighingOlderThan == null) { return 0; }
            if (CSV.Config.Instance.ConfigWeighingExport.DelWeighingOlderThan <= 0 || CSV.Config.Instance.ConfigWeighingExport.DelWeighingOlderThan == null) { return 0; }
            int retVal = 0;
            IDbCommand command = null;
            try
            {
                command = this.pConnectionManager.CreateCommand();
                // The cutoff is today minus N days, with SQLite date arithmetic on SQLite and
                // DATEADD with getdate on other connections. For example, N = 30 deletes weighings
                // whose DateTimeOUT is older than 30 days. Rows with a null DateTimeOUT never
                // match, and an Id found in the printed-data-string table keeps its row.
                if (this.ConnectionManager.ConnectionType == DBLib.ConnectionTypeEnum.Sqlite)
                    command.CommandText = String.Format(@"DELETE FROM [{0}] WHERE {1} < date('now','-{2} day') AND [{3}] NOT IN (SELECT [{3}] FROM {4})", this.TableName, nameof(Weighing.DateTimeOUT), CSV.Config.Instance.ConfigWeighingExport.DelWeighingOlderThan, nameof(Weighing.Id), PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.TableName);
                else
                    command.CommandText = String.Format(@"DELETE FROM [{0}] WHERE [{1}] < DATEADD(dd, -{2}, getdate()) AND [{3}] NOT IN (SELECT [{3}] FROM {4})", this.TableName, nameof(Weighing.DateTimeOUT), CSV.Config.Instance.ConfigWeighingExport.DelWeighingOlderThan, nameof(Weighing.Id), PrintedDataString.PrDataStrDbManager.PrDataStrDbMgr.TableName);

                // This is a single statement on the Weighing table. Unlike Delete(Weighing, ...),
                // it leaves the ADR, QUALETRO and axle rows linked to the deleted weighings in place.
                retVal = Convert.ToInt32(command.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                // A failure is logged and 0 is returned, so the caller cannot tell a failure apart
                // from nothing to delete.
                LogFile.ReportError(ex);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Restituisce un enumerable corrispondente alla lista delle pese eseguite secondo i criteri di ordinamento e filtro specificati
        /// </summary>
        public IEnumerable<Weighing> GetWeighingList(string orderby, bool ascending, String where, IDbCommand command)
        {
            // Passes the order, direction and filter to the repository through the caller's
            // command; the filter must start with WHERE or be empty.
            return Repository.ToList(0, 0, orderby, ascending, where, command);
        }
    }
}
