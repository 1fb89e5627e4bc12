/*
 * Manages the PDR table and is normally reached through the lazily created singleton PDRDbMgr. The
 * constructor registers column captions and the print layout name. Init must run before the
 * repository is used: it creates pRepository, which printing, CSV export and SetCurrentByCode read
 * through Repository or IRepository. When the current record changes, onCurrentChanged selects the
 * matching plate, customer, product and, when present, coefficient through the SetCurrent*
 * methods, using either a caller's command or one it opens itself. produceCSV streams a query's
 * rows into CSV lines, reports progress and honours a stop flag.
 */
namespace DoubleWeighingCatalogue.PDR
{
    using Catalogue;
    using Catalogue.Customer;
    using Catalogue.Plate;
    using Catalogue.Product;
    using DBLib;
    using DBLib.DataManager;
    using DoubleWeighingCatalogue.Configuration;
    using Log;
    using ManagedFramework.Device.Printer;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Runtime.CompilerServices;

    public class PDRDbManager : AWorkerDataManager<PDR>
    {
        // Fields
        private PDRRepository pRepository;
        /// <summary>
        /// Public field that also backs the TextHeader property, so changing it through either one
        /// changes the list caption and the GetHeaderText result.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_PredetWeightDataRecall;
        /// <summary>
        /// Singleton instance, created on first access of PDRDbMgr with no locking.
        /// </summary>
        private static PDRDbManager pPDRDbMgr;
        /// <summary>
        /// The three length limits start at the same values as PDR's constants and can be changed
        /// through their public properties; PDRList reads Code_Max_Length for the code text box.
        /// </summary>
        protected int pCode_Max_Length = 20;
        protected int pPresetWeight_Max_Length = 12;
        protected int pMaxWeight_Max_Length = 12;

        // Methods
        static PDRDbManager()
        {
        }

        /// <summary>
        /// WeighingDate and WeighingDateStringFormat get the same caption, so either column shows
        /// the same heading. LayoutName is the print layout both Print overloads pass to the
        /// printer manager.
        /// </summary>
        public PDRDbManager()
        {
            this.AddCaption("Code", Localization.Resource.txt_PDRCode);
            this.AddCaption("Product", Localization.Resource.txt_Product);
            this.AddCaption("Customer", Localization.Resource.txt_Customer);
            this.AddCaption("Plate", Localization.Resource.txt_Plate);
            this.AddCaption("PresetWeight", Localization.Resource.txt_PredetWeight);
            this.AddCaption("WeighingDate", Localization.Resource.txt_WeighingDate);
            this.AddCaption("WeighingDateStringFormat", Localization.Resource.txt_WeighingDate);
            this.AddCaption("MaxWeight", Localization.Resource.txt_MaxWeight);
            this.AddCaption("CoeffCode", Localization.Resource.txt_CoeffCode);
            this.AddImage("EnabledImage", Localization.Resource.Truck3);
            this.LayoutName = "PDRArchive.xml";
        }

        public override PDR Create()
        {
            return new PDR();
        }

        /// <summary>
        /// Static access through the singleton, so calling this creates PDRDbMgr if it does not
        /// exist yet.
        /// </summary>
        public static string GetHeaderText()
        {
            return PDRDbMgr.TextHeader;
        }

        /// <summary>
        /// The base Init runs first, then the repository is built on the same connection manager
        /// and its table is initialised with the given command; until then Repository and
        /// IRepository return null.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            this.pRepository = new PDRRepository(connectionManager);
            this.pRepository.InitTable(command);
        }

        /// <summary>
        /// Returns the number of rows sent to the printer. A cancelled print still counts as
        /// printed here, while an empty or null result, any other printer result, or an exception
        /// (logged and shown) gives 0.
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            DataRow[] rows = IRepository.GetRows(sortBy, ascending, where);
            if ((rows != null) && (rows.Length != 0))
            {
                try
                {
                    PrinterCheckType result = PrinterManager.Print(PrinterManager.SelectPrint(), base.LayoutName, rows, true);
                    if ((result != PrinterCheckType.Ok) && (result != PrinterCheckType.PrintCanceled))
                    {
                        return 0;
                    }
                }
                catch (Exception exception)
                {
                    LogFile.ShowError(exception);
                    return 0;
                }
                return rows.Length;
            }
            return 0;
        }

        /// <summary>
        /// Prints the one record whose Code matches the item's code. Unlike the overload above, any
        /// result other than Ok returns 0, so a cancel counts as nothing printed.
        /// </summary>
        public override int Print(PDR item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            try
            {
                // The code is placed inside quotes in the WHERE clause with each single quote
                // doubled, so a code O'B becomes 'O''B', and a null code is matched as an empty
                // string.
                if (PrinterManager.Print(PrinterManager.SelectPrint(), base.LayoutName, IRepository.GetRows("Code", true, "WHERE Code = '" + (item.Code ?? string.Empty).Replace("'", "''") + "'"), true) != PrinterCheckType.Ok)
                {
                    return 0;
                }
            }
            catch (Exception exception)
            {
                LogFile.ShowError(exception);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// A null command goes to the private overload, which opens and closes its own command;
        /// otherwise the caller's command is used and linked catalogs are updated only when a
        /// current record exists.
        /// </summary>
        protected override void currentChanged(IDbCommand command)
        {
            if (command == null)
            {
                this.currentChanged();
                return;
            }
            base.currentChanged(command);
            if (base.Current != null)
            {
                this.onCurrentChanged(command);
            }
        }

        /// <summary>
        /// The command is closed in finally even when CreateCommand threw, in which case null is
        /// passed to Close. Errors are shown to the user and not rethrown, so a failed catalog
        /// update does not undo the change of the current record.
        /// </summary>
        private void currentChanged()
        {
            base.currentChanged(null);
            if (base.Current != null)
            {
                IDbCommand command = null;
                try
                {
                    command = base.ConnectionManager.CreateCommand();
                    this.onCurrentChanged(command);
                }
                catch (Exception exception)
                {
                    LogFile.ShowError(exception);
                }
                finally
                {
                    base.ConnectionManager.Close(command);
                }
            }
        }

        private void onCurrentChanged(IDbCommand command)
        {
            if (base.Current != null)
            {
                // GetValueOrDefault && HasValue is true only when PlateCode is explicitly true;
                // then the record's own Code is used as the plate code, and for false or null the
                // Plate field is used.
                if (DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg.PlateCode.GetValueOrDefault() && DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg.PlateCode.HasValue)
                {
                    this.SetCurrentPlate(base.Current.Code, command);
                }
                else
                {
                    this.SetCurrentPlate(base.Current.Plate, command);
                }
                // Customer and product are pushed even when null or empty, while the coefficient
                // is skipped when unset, so a previously selected coefficient is left as it was.
                this.SetCurrentCustomer(base.Current.Customer, command);
                this.SetCurrentProduct(base.Current.Product, command);
                if (base.Current.CoeffCode.HasValue)
                {
                    this.SetCurrentCoeff(base.Current.CoeffCode, command);
                }
            }
        }

        /// <summary>
        /// Opens a command just for the lookup and disposes it afterwards. The inner overload
        /// catches its own errors, so this catch only sees failures from CreateCommand; any failure
        /// returns false.
        /// </summary>
        public bool SetCurrentByCode(string code)
        {
            IDbCommand command = null;
            try
            {
                command = base.ConnectionManager.CreateCommand();
                return this.SetCurrentByCode(code, command);
            }
            catch (Exception exception)
            {
                LogFile.ShowError(exception);
            }
            finally
            {
                if (command != null)
                {
                    command.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Current is replaced only when the repository finds the code; a missing code or an error
        /// leaves Current unchanged and returns false.
        /// </summary>
        public bool SetCurrentByCode(string code, IDbCommand command)
        {
            try
            {
                PDR objA = this.Repository.SelectByCode(code, command);
                if (objA != null)
                {
                    base.Current = objA;
                    return true;
                }
            }
            catch (Exception exception)
            {
                LogFile.ShowError(exception);
            }
            return false;
        }

        /// <summary>
        /// Runs commandText directly and turns each row into a PDR through Repository.GetPDR,
        /// writing only non-null results. Progress is reported with a 1-based row index for every
        /// row read, including skipped ones.
        /// </summary>
        protected override void produceCSV(string commandText, StreamWriter sw, bool writeHeader)
        {
            IDbCommand command = null;
            try
            {
                if (writeHeader)
                {
                    writeCSVHeader(sw);
                }
                command = pConnectionManager.CreateCommand();
                command.CommandText = commandText;
                int rowIndex = 1;
                using (IDataReader dr = command.ExecuteReader())
                {
                    if (dr == null)
                    {
                        return;
                    }
                    while (dr.Read())
                    {
                        PDR rec = Repository.GetPDR(dr);
                        if (rec != null)
                        {
                            writeCSVItem(sw, rec);
                        }
                        onLoading(rowIndex, 0);
                        rowIndex++;
                        // The stop request is checked after each row and reset here, so the export
                        // ends after the current row and the next export starts unstopped.
                        if (pStopLoad)
                        {
                            pStopLoad = false;
                            break;
                        }
                    }
                }
                // Reached after a finished or a stopped loop and passes a non-null argument, while
                // the error path passes null, which lets listeners tell the two apart.
                base.onEndLoading(new object());
            }
            catch (Exception ee)
            {
                LogFile.ShowError(ee);
                onEndLoading(null);
            }
            finally
            {
                pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Product, customer and plate headings come from those catalogs' own managers and the
        /// coefficient heading from the caption registered in the constructor, in the same column
        /// order as writeCSVItem.
        /// </summary>
        private void writeCSVHeader(StreamWriter sw)
        {
            string[] headerData = { 
                Localization.Resource.txt_PDRCode, ProductDbManager.ProductDbMgr.TextHeader, CustomerDbManager.CustomerDbMgr.TextHeader, PlateDbManager.PlateDbMgr.TextHeader, Localization.Resource.txt_PresetWeight, Localization.Resource.txt_MaxWeight, Localization.Resource.txt_WeighingDate, base.GetCaption("CoeffCode")
             };
            sw.WriteLine(string.Join(StrSeparator, headerData));
        }

        private void writeCSVItem(StreamWriter sw, PDR item)
        {
            // Every value goes through GetWriteableValue before joining. The date uses the same
            // culture short-date format as WeighingDateStringFormat, and a missing date or
            // coefficient is passed as null.
            string[] sitem = { base.GetWriteableValue(item.Code), base.GetWriteableValue(item.Product), base.GetWriteableValue(item.Customer), base.GetWriteableValue(item.Plate), base.GetWriteableValue(item.PresetWeight), base.GetWriteableValue(item.MaxWeight), base.GetWriteableValue(item.WeighingDate.HasValue ? item.WeighingDate.Value.ToShortDateString() : null), base.GetWriteableValue(item.CoeffCode.HasValue ? item.CoeffCode.Value.ToString() : null) };
            sw.WriteLine(string.Join(StrSeparator, sitem));
        }

        public PDRRepository Repository
        {
            get
            {
                return this.pRepository;
            }
        }

        public override bool AvailableOnPC
        {
            get
            {
                return true;
            }
        }

        public int Code_Max_Length
        {
            get
            {
                return this.pCode_Max_Length;
            }
            set
            {
                this.pCode_Max_Length = value;
            }
        }

        /// <summary>
        /// A new list is built on each call; its order differs from the CSV and ValuesToArray
        /// order, so code that depends on column order must use those instead.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                return new List<string>
                {
                    "Code",
                    "PresetWeight",
                    "Customer",
                    "Product",
                    "Plate",
                    "MaxWeight",
                    "WeighingDate",
                    "CoeffCode"
                };
            }
        }

        /// <summary>
        /// Returns the same instance as Repository, typed as the generic interface the base class
        /// and both Print overloads use.
        /// </summary>
        public override IRepository<PDR> IRepository
        {
            get
            {
                return this.pRepository;
            }
        }

        public int MaxWeight_Max_Length
        {
            get
            {
                return this.pMaxWeight_Max_Length;
            }
            set
            {
                this.pMaxWeight_Max_Length = value;
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static PDRDbManager PDRDbMgr
        {
            get
            {
                if (pPDRDbMgr == null)
                {
                    pPDRDbMgr = new PDRDbManager();
                }
                return pPDRDbMgr;
            }
        }

        public int PresetWeight_Max_Length
        {
            get
            {
                return this.pPresetWeight_Max_Length;
            }
            set
            {
                this.pPresetWeight_Max_Length = value;
            }
        }

        /// <summary>
        /// Code is the key column, consistent with the WHERE Code filter in the single-item Print.
        /// </summary>
        public override string TableKey
        {
            get
            {
                return "Code";
            }
        }

        public override string TableName
        {
            get
            {
                return "PDR";
            }
        }

        public override string TextHeader
        {
            get
            {
                return this.pTextHeader;
            }
            set
            {
                this.pTextHeader = value;
            }
        }
    }
}
