/*
 * Manages the table of tare entries through a shared instance created on first use and reached via
 * Manager. The constructor registers captions and the Tara.xml print layout. Init builds the
 * TareRepository and prepares its table, and it must run before IRepository is used. Static
 * Get...Text helpers look up captions by key, and the two Print overrides send repository rows to
 * the selected printer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Log;
using ManagedFramework;

using AdvUIDataManager;
using DBLib;
using DBLib.DataManager;
using ManagedFramework.Device.Printer;

namespace TareComponent
{
    public class TareDbManager : ADataManager<Tare>
    {
        private TareRepository pRepository;

        public override bool AvailableOnPC
        {
            get { return true; }
        }
        public override bool ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// A new list is built on each read, so callers may change it without affecting later
        /// reads.
        /// </summary>
        public override List<string> FieldList
        {
            get
            {
                List<string> fieldList = new List<string>();
                fieldList.Add("Code");
                fieldList.Add("Description");
                fieldList.Add("Value");
                return fieldList;
            }
        }

        public string pTextHeader = Resource.lst_Tara;
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        private static TareDbManager pManager;

        internal TareDbManager()
        {
            AddCaption("Header", Resource.lst_Tara);
            AddCaption("Code", Resource.lst_Codice);
            AddCaption("Description", Resource.lst_Descrizione);
            AddCaption( "Value", Resource.lst_Tara );
            LayoutName = "Tara.xml";
        }
        /// <summary>
        /// Each helper reads through the Manager property, so calling one creates the shared
        /// instance if it does not yet exist.
        /// </summary>
        public static string GetHeaderText()
        {
            return Manager.GetCaption( "Header" );
        }
        public static string GetCodeText()
        {
            return Manager.GetCaption( "Code" );
        }
        public static string GetDescriptionText()
        {
            return Manager.GetCaption( "Description" );
        }
        public static string GetImageText()
        {
            return Manager.GetCaption( "Image" );
        }
        public static string GetCoeffCodeText()
        {
            return Manager.GetCaption("CoeffCode");
        }
        public static string GetValueText()
        {
            return Manager.GetCaption( "Value" );
        }

        public static TareDbManager Manager
        {
            get
            {
                if (pManager == null)
                {
                    pManager = new TareDbManager();
                }
                return pManager;
            }
        }

        public override Tare Create()
        {
            return new Tare();
        }

        /// <summary>
        /// Returns the number of rows printed. It returns 0 when the query finds no rows, when the
        /// printer check is anything but OK, or when printing throws; in that last case the
        /// exception goes to LogFile.ShowError. Three matching rows printed with OK give 3.
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            DataRow[] rows = IRepository.GetRows(sortBy, ascending, where);
            if (rows == null || rows.Length == 0)
            {
                return 0;
            }

            try
            {
                PrinterCheckType printOK;
                printOK = PrinterManager.Print(PrinterManager.SelectPrint(),LayoutName, rows, true);
                if (printOK != PrinterCheckType.OK)
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return 0;
            }
            return rows.Length;
        }

        /// <summary>
        /// Prints the row whose Code equals Current.Code, formatted into the WHERE text by
        /// Utility.GetValue. Returns 0 when there is no current record or on an exception, and 1
        /// once PrinterManager.Print returns.
        /// </summary>
        public override int Print(Tare item, IDbCommand command)
        {
            if (Current == null)
            {
                return 0;
            }
            try
            {
                PrinterManager.Print(PrinterManager.SelectPrint(),LayoutName, IRepository.GetRows("Code", true, string.Format("WHERE Code = {0}", Utility.GetValue(Current.Code))), true);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The base setup runs first, then the repository is created and its table initialised;
        /// IRepository stays null until this completes.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new TareRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override string TableName
        {
            get { return "Tare"; }
        }

        public override string TableKey
        {
            get { return "Code"; }
        }

        public override IRepository<Tare> IRepository
        {
            get { return pRepository; }
        }
    }
}
