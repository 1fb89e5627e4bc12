/*
 * Manages ADR records through a lazily created singleton built on AWorkerDataManager. Init must
 * run first: it builds the repository on the given connection, prepares its table and initializes
 * the list manager. Making an ADR current, for example by recall code, triggers the
 * current-changed hook. That hook loads the weighing whose Id equals the ADR's Id into
 * WeighingDbManager and copies that weighing's plate, customer, product and coefficient into their
 * managers. Export queries the weighing table, not the ADR table, for first-save weighings still
 * in FirstWeighing status, and writes them as ten-column CSV rows under a caption header.
 */
using System;

using System.IO;
using System.Data;


using DBLib;

using AdvLog = Log;

using System.Windows.Forms;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using Catalogue.Coefficient;

using DoubleWeighingCatalogue.WeighingOperation;
using DoubleWeighingCatalogue.Weighing;
using static DoubleWeighingCatalogue.Weighing.Device.AWeighingDevice;

namespace DoubleWeighingCatalogue.ADR
{
    public class ADRDbManager : AWorkerDataManager<ADR>
    {
        #region Constructor and Properties

        private ADRRepository pRepository;
        private static ADRDbManager pADRDbMgr;
        /// <summary>
        /// Backed by the public field pTextHeader, which starts as the localized automatic data
        /// recall text.
        /// </summary>
        public override String TextHeader { get { return pTextHeader; } set => pTextHeader = value; }

        public override String TableName { get { return "ADR"; } }

        public override String TableKey { get { return "RecallCode"; } }

        /// <summary>
        /// Get ADR Repository.
        /// </summary>
        public ADRRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<ADR> IRepository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Create a new ADR object.
        /// </summary>
        /// <returns></returns>
        public override ADR Create()
        {
            return new ADR();
        }

        /// <summary>
        /// Goes through ADRDbMgr, so calling this creates the singleton if it doesn't exist yet.
        /// </summary>
        public static string GetHeaderText()
        {

            return ADRDbMgr.TextHeader;

        }
        /// <summary>
        /// Per-instance copy of ADR.RecallCode_Max_Length, taken when the manager is constructed.
        /// </summary>
        public int RecallCode_Max_Length { get => pRecallCode_Max_Length; set => pRecallCode_Max_Length = value; }

        /// <summary>
        /// The base constructor has already subscribed currentChanged. The CoeffCode caption added
        /// here supplies the last column of the CSV header in swwriteHeader.
        /// </summary>
        public ADRDbManager()
            : base()
        {
            AddImage("EnabledImage", Localization.Resource.Truck4);
            
            AddCaption("CoeffCode", Localization.Resource.txt_CoeffCode);
            LayoutName = "ADRArchive.xml";

        }
        public String pTextHeader = Localization.Resource.txt_AutomaticDataRecall;
        protected int pRecallCode_Max_Length = ADR.RecallCode_Max_Length;

        /// <summary>
        /// Created on the first read through the ?? assignment; every later read returns that same
        /// instance.
        /// </summary>
        public static ADRDbManager ADRDbMgr
        {
            get
            {
                return pADRDbMgr ?? (pADRDbMgr = new ADRDbManager());
            }
        }

        /// <summary>
        /// Order matters: the base is initialized first, and pRepository stays null until this
        /// runs, so Repository, SelectByRecallCode and SetCurrentByCode can't be used before Init.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new ADRRepository(connectionManager);
            pRepository.InitTable(command);
            ADRListManager.ADRListMgr.Init(connectionManager, command);

        }
        /// <summary>
        /// Passes whatever Select returns, including null when no row matches, to SetCurrent, which
        /// fires the current-changed hook. The result is true only if Current is non-null
        /// afterwards.
        /// </summary>
        public bool SetCurrentByCode(string code, IDbCommand command)
        {
            ADR adr = Repository.Select(String.Format("WHERE RecallCode = '{0}'", DBLib.Utility.GetValue(code)), command);
            SetCurrent(adr, command);
            return Current != null;
        }
        /// <summary>
        /// Opens its own command and closes it in finally, which runs even after the early return
        /// inside try. Any exception is shown through the log and gives false.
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
                AdvLog.LogFile.ShowError(ex);
            }
            finally
            {
                ConnectionManager.Close(command);
            }
            return false;
        }

        /// <summary>
        /// Set the current weighing when the current ADR changes.
        /// </summary>
        /// <param name="command">Database command</param>
        protected override void currentChanged(IDbCommand command)
        {
            if (command == null)
            {
                currentChanged();
                return;
            }
            base.currentChanged(command);
            OnCurrentChanged(command);
        }
        /// <summary>
        /// The base part runs with a null command; only the weighing lookup gets the command
        /// created here. If creating it fails, the error is shown and nothing is loaded.
        /// </summary>
        private void currentChanged()
        {
            base.currentChanged(null);
            IDbCommand command = null;
            try
            {
                command = ConnectionManager.CreateCommand();
                OnCurrentChanged(command);
            }
            catch (Exception ex)
            {
                AdvLog.LogFile.ShowError(ex);
            }
            finally
            {
                ConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// With no current ADR, or one without an Id, only the weighing current is cleared; plate
        /// and the others stay as the base hook left them. If no weighing has that Id, the four
        /// SetCurrent calls return early because the weighing is null.
        /// </summary>
        private void OnCurrentChanged(IDbCommand command)
        {
            if (Current == null || !Current.Id.HasValue)
            {
                Weighing.WeighingDbManager.WeighingDbMgr.Current = null;
                return;
            }

            Weighing.WeighingDbManager.WeighingDbMgr.Current = Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE Id = '{0}'", DBLib.Utility.GetValue(Current.Id)), command);

            SetCurrentPlate(Weighing.WeighingDbManager.WeighingDbMgr.Current, command);
            SetCurrentCustomer(Weighing.WeighingDbManager.WeighingDbMgr.Current, command);
            SetCurrentProduct(Weighing.WeighingDbManager.WeighingDbMgr.Current, command);
            SetCurrentCoeff(Weighing.WeighingDbManager.WeighingDbMgr.Current, command);
        }

        /// <summary>
        /// A pure lookup: unlike SetCurrentByCode it leaves Current untouched.
        /// </summary>
        public ADR SelectByRecallCode(string code, IDbCommand command)
        {
            return Repository.Select(String.Format("WHERE (RecallCode = '{0}')", DBLib.Utility.GetValue(code)), command);

        }
        /// <summary>
        /// Two lookups: the ADR by recall code, then the weighing with the same Id. It returns null
        /// when either the ADR is missing or its Id has no value.
        /// </summary>
        public DoubleWeighingCatalogue.Weighing.Weighing SelectWeighing(string code, IDbCommand command)
        {
            var adr = SelectByRecallCode(code, command);
            if (adr != null && adr.Id.HasValue)
            {
                return WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE Id = {0}", adr.Id), command);
            }
            else
                return null;

        }

        /// <summary>
        /// Internal entry point to the protected export routine.
        /// </summary>
        internal void ProduceCSV(string commandText, StreamWriter sw, bool writeHeader)
        {
            produceCSV(commandText, sw, writeHeader);
        }

        /// <summary>
        /// Uses the same filter that ADRList applies to the on-screen list. For example, it yields
        /// SELECT * FROM [weighing table] WHERE OperationType = &lt;FirstSave as int&gt; AND Status
        /// = 'FirstWeighing' ORDER BY [weighing key].
        /// </summary>
        public override String SelectExport()
        {
            String where = String.Format("WHERE OperationType = {0} AND Status = '{1}'", (int)WeighingOperationType.FirstSave, WeighingStatus.FirstWeighing);
            return String.Format("SELECT * FROM [{0}] {2} ORDER BY [{1}]", Weighing.WeighingDbManager.WeighingDbMgr.TableName, Weighing.WeighingDbManager.WeighingDbMgr.TableKey, where);
        }

        #region ProduceCsv
        /// <summary>
        /// The header is written before the query runs, so it is present even if the reader is null
        /// or the query fails. Each row is turned into a Weighing by the weighing repository.
        /// onLoading reports a 1-based running count. Setting pStopLoad stops after the current
        /// row, and the flag is reset so the next export runs in full. onEndLoading gets a non-null
        /// object on success and null after an error; the early return on a null reader calls
        /// neither.
        /// </summary>
        protected override void produceCSV(string commandText, StreamWriter sw, bool writeHeader)
        {
            IDbCommand command = null;
            try
            {
                swwriteHeader(sw); // write header of file
                command = pConnectionManager.CreateCommand();
                command.CommandText = commandText;

                int item = 1;
                using (IDataReader reader = command.ExecuteReader())
                {
                    if (reader == null)
                        return;
                    Int32 columns = reader.FieldCount;
                    while (reader.Read())
                    {
                        writeItem(sw, WeighingDbManager.WeighingDbMgr.Repository.GetWeighing(reader));
                        onLoading(item, 0);
                        item++;
                        if (pStopLoad)
                        {
                            pStopLoad = false;
                            break;
                        }
                    }
                }
                onEndLoading(new Object());

            }
            catch (Exception ex)
            {
                AdvLog.LogFile.ShowError(ex);
                onEndLoading(null);
            }
            finally
            {
                pConnectionManager.Close(command);
            }
        }
        /// <summary>
        /// The ten captions must stay in the same order as the values in writeItem. Nine come from
        /// the weighing manager's captions and the last from this manager's own CoeffCode caption.
        /// </summary>
        private void swwriteHeader(StreamWriter file)
        {

            string[] header = new string[10] { GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("RecallCode")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstData")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstTime")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstProgressive")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("ProductCode")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("CustomerCode")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("PlateCode")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstScale")),
                                                GetWriteableValue(Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstWeight")),
                                                GetWriteableValue(GetCaption("CoeffCode"))
            };

            file.WriteLine(String.Join(StrSeparator, header));
        }
        /// <summary>
        /// One CSV line per weighing: each value goes through GetWriteableValue and the values are
        /// joined with StrSeparator.
        /// </summary>
        private void writeItem(StreamWriter sw, Weighing.Weighing item)
        {
            string[] sLine = new string[10] { GetWriteableValue(item.RecallCode),
                                            GetWriteableValue(item.FirstDate),
                                            GetWriteableValue(item.FirstTime),
                                            GetWriteableValue(item.FirstProgressive),
                                            GetWriteableValue(item.ProductCode),
                                            GetWriteableValue(item.CustomerCode),
                                            GetWriteableValue(item.PlateCode),
                                            GetWriteableValue(item.FirstScale),
                                            GetWriteableValue(item.FirstWeight),
                                            GetWriteableValue(item.CoeffCode)
            };
            sw.WriteLine(String.Join(StrSeparator, sLine));
        }

        #endregion
        #endregion
    }
}
