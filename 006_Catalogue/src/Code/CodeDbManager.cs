/*
 * Provides a generic data manager for records keyed by a Code string, built on ADataManager. The
 * constructor registers the header and column captions, and TableKey fixes "Code" as the primary
 * key column. SetCurrent looks up the item's row position by its code under the current Filter
 * before handing over to the base class. Both Print overloads read rows from IRepository and send
 * them to PrinterManager using LayoutName. Each returns the number of records it counts as
 * printed, and 0 when there is nothing to print, when printing fails, or when an exception is
 * logged.
 */
using System;

using DBLib;
using System.Data;
using ManagedFramework.Device;
using AdvUIDataManager.List;
using ManagedFramework.Device.Printer;

namespace Catalogue.Code
{
    public abstract class CodeDbManager<T> : DBLib.DataManager.ADataManager<T>
        where T : CodeOnly
    {
        /// <summary>
        /// Copied from the static CodeOnly.Code_Max_Length (20) when the instance is created, so
        /// later changes to the static leave existing managers unchanged; the Code_Max_Length
        /// property overrides it per instance.
        /// </summary>
        protected int pCode_Max_Length = CodeOnly.Code_Max_Length;

        /// <summary>
        /// Constructor
        /// </summary>
        public CodeDbManager()
            : base()
        {
            // Registers the "Header" caption as the fixed text "Code" and the "Code" column
            // caption as the localized text.
            this.AddCaption("Header", "Code");
            this.AddCaption("Code", Catalogue.Localization.Resource.txt_Code);
        }

        /// <summary>
        /// Default lenght of generic ICode, needed in editors.
        /// </summary>
        public int Code_Max_Length
        {
            get { return pCode_Max_Length; }
            set { pCode_Max_Length = value; }
        }

        /// <summary>
        /// Return Primary table Key
        /// </summary>
        public override string TableKey
        {
            get { return "Code"; }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
        }

        public override void SetCurrent(T item, IDbCommand command)
        {
            if (item != null)
            {
                // Finds the row whose "Code" column equals item.Code, sorted ascending by Code and
                // restricted by the current Filter; Position is set before base.SetCurrent runs,
                // and a null item skips the lookup and leaves Position as it was.
                this.Position = this.IRepository.GetPosition("Code", item.Code, "Code", true, this.Filter, command);
            }
            base.SetCurrent(item, command);
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="sortBy"></param>
        /// <param name="ascending"></param>
        /// <param name="where"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            // Reads the rows with the caller's sort and where clause; the command argument is not
            // passed to GetRows.
            DataRow[] rows = this.IRepository.GetRows(sortBy, ascending, where);
            if (rows != null && rows.Length > 0)
            {
                try
                {
                    // A confirmed no-paper result is accepted like a successful print, so
                    // rows.Length is returned; any other printer result returns 0.
                    switch (PrinterManager.Print(PrinterManager.SelectPrint(), this.LayoutName, rows, true))
                    {
                        case PrinterCheckType.CONFIRMED_SUCCESSFUL_PRINTING:
                        case PrinterCheckType.CONFIRMED_NO_PAPER:
                            break;
                        default:
                            return 0;
                    }
                }
                catch (Exception ex)
                {
                    // Print errors are shown through the log and reported as 0 printed.
                    Log.LogFile.ShowError(ex);
                    return 0;
                }
                return rows.Length;
            }
            // Null or empty row sets return 0 without opening printer selection.
            return 0;
        }

        /// <summary>
        /// Print
        /// </summary>
        /// <param name="item"></param>
        /// <param name="command"></param> 
        /// <returns></returns>
        public override int Print(T item, IDbCommand command)
        {
            if (item != null)
            {
                try
                {
                    // Builds the filter with single quotes doubled, so code O'K becomes WHERE Code
                    // = 'O''K' and a null code becomes ''; unlike the list overload, only
                    // CONFIRMED_SUCCESSFUL_PRINTING counts here, and a no-paper result returns 0.
                    if (PrinterManager.Print(PrinterManager.SelectPrint(), this.LayoutName,
                            this.IRepository.GetRows("Code", true, String.Format("WHERE Code = '{0}'", (item.Code ?? String.Empty).Replace("'", "''"))), true) !=
                        PrinterCheckType.CONFIRMED_SUCCESSFUL_PRINTING)
                        return 0;
                }
                catch (Exception ex)
                {
                    Log.LogFile.ShowError(ex);
                    return 0;
                }
                return 1;
            }
            return 0;
        }

    }
}
