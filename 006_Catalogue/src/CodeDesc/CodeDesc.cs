/*
 * Keeps code-and-description catalogue entries and manages them in the database. CodeDesc adds a
 * Description to CodeOnly, and its value is passed to CheckPropertyChanged together with the
 * backing field. CodeDescDbManager<T> sets up captions and per-instance length limits when it is
 * built. It keys rows by the Code column and places the current item in the filtered row order.
 * Both Print overloads read rows from IRepository and send them with LayoutName to the printer
 * chosen by SelectPrint. Each overload returns how many rows it sent, or 0.
 */
using System;
using System.Windows.Forms;
using DBLib;
using DBLib.DataManager;
using Catalogue.Code;
using ManagedFramework.Device.Printer;

namespace Catalogue.CodeDesc
{
    /// <summary>
    /// Klasa abstrakcyjna, reprezentująca tabele Code i Description
    /// </summary>
    /// @date 2017-08-14
    public abstract class CodeDesc : CodeOnly
    {
        #region Constructors
        protected CodeDesc()
        {
        }
        #endregion Constructors

        #region keyCode

        private string _Description;

        public string Description
        {
            get { return _Description; }
            set { CheckPropertyChanged<string>("Description", ref _Description, ref value); }
        }

        /// <summary>
        /// This value is public, static and writable. Managers read it only when they are
        /// constructed, so a change affects only managers created afterwards.
        /// </summary>
        public static int Description_Max_Length = 40;

        #endregion keyCode

	}

    public abstract class CodeDescDbManager<T> : ADataManager<T>
        where T : CodeDesc
    {
        #region Constructor

        public CodeDescDbManager()
        {
            AddCaption("Header", "CodeDesc");
            AddCaption("Code", Localization.Resource.txt_Code);
            AddCaption("Description", Localization.Resource.txt_Desc);
        }
        #endregion Constructor

        public int Code_Max_Length
        {
            get { return pCode_Max_Length; }
            set { pCode_Max_Length = value; }
        }
        /// <summary>
        /// Copied from the static CodeOnly limit when the manager is constructed. Setting
        /// Code_Max_Length changes only this instance and leaves the static value unchanged.
        /// </summary>
        protected int pCode_Max_Length = CodeOnly.Code_Max_Length;

        public int Description_Max_Length
        {
            get { return pDescription_Max_Length; }
            set { pDescription_Max_Length = value; }
        }
        protected int pDescription_Max_Length = CodeDesc.Description_Max_Length;

        #region keyCode

        public override string TableKey
        {
            get { return "Code"; }
        }

        /// <summary>
        /// Ustawia wartość obecną dla menadżera bazy danych i ustawia jego położenie.
        /// </summary>
        /// <param name="command">Command</param>
        /// @date 2014-01-22
        public override void SetCurrent(T item, System.Data.IDbCommand command)
        {
            if (item != null)
            {
                // The position is looked up only for a non-null item, using the manager's Filter
                // and the caller's command. For null, Position keeps its old value, but
                // base.SetCurrent is still called.
                Position = IRepository.GetPosition("Code", item.Code, "Code", true, Filter, command);
            }

            base.SetCurrent(item, command);
        }
        #endregion keyCode

        #region BaseCatalogues

        /// <summary>
        /// Inicjuje obiekt 
        /// </summary>
        /// <param name="connectionManager">ConnectionManager</param>
        /// <param name="command">Command</param>
        /// @date 2014-01-22
        public override void Init(DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            base.Init(connectionManager, command);
        }

        #endregion BaseCatalogues

        #region Print

        /// <summary>
        /// Returns the number of rows sent to the printer. It returns 0 when the query yields null
        /// or no rows, when the printer result is not accepted, or when an exception is thrown.
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, System.Data.IDbCommand command)
        {
            var printed = IRepository.GetRows(sortBy, ascending, where);
            if (printed == null || printed.Length == 0)
            {
                return 0;
            }
            try
            {
                var result = ManagedFramework.Device.Printer.PrinterManager.Print(
                    ManagedFramework.Device.Printer.PrinterManager.SelectPrint(),
                    LayoutName, printed, true);
				// Both a completed print and a report preview count as success here.
				switch (result)
				{
					case PrinterCheckType.Ok:
					case PrinterCheckType.ReportPreview:
                        break;
                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and 0 is returned, so the exception does not reach the
                // caller.
                Log.LogFile.ShowError(ex);
                return 0;
            }

            return printed.Length;
        }

        public override int Print(T item, System.Data.IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            try
            {
                PrinterCheckType result = ManagedFramework.Device.Printer.PrinterManager.Print(
                    ManagedFramework.Device.Printer.PrinterManager.SelectPrint(), LayoutName, IRepository.GetRows("Code", true, string.Format("WHERE Code = '{0}'", (item.Code ?? string.Empty).Replace("'", "''"))), true);
                // Unlike the list overload, only Ok counts as success, so ReportPreview returns 0
                // here.
                if (result != PrinterCheckType.Ok)
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        #endregion Print
    }
}
