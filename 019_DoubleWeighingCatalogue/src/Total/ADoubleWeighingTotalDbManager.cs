/*
 * Base class for totals over completed double weighings in the Weighing table; derived managers
 * supply Code. init adds the completed-status condition, runs one aggregate query and returns one
 * ItemTotal per row read, holding the count and the summed net weight in the first scale's main
 * unit. LoadList sorts and pages those totals, and the two Print overloads send either every
 * selected row or a single item to the selected printer layout, returning how many were printed.
 * CountDistinct also stores its result, which LastSize then reports.
 */
using Renvaren.Data.SQLite;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using DBLib.DataManager;
using ManagedFramework.Device.Printer;
using ManagedFramework.Utility;
using Utility = DBLib.Utility;

namespace DoubleWeighingCatalogue.Total
{
    /// <summary>
    /// Consente di creare statistiche sulla base delle registrazioni pesate doppie
    /// </summary>
    public abstract class ADoubleWeighingTotalDbManager
        : ATotalDataManager<ItemTotal>
    {

        /// <summary>
        /// Sort key name that toList compares with sortBy to decide whether to order the totals by
        /// ItemTotal.Code.
        /// </summary>
        protected abstract string Code { get; }

        public override string TableName
        {
            get { return "Weighing"; }
        }

        public override string TableKey
        {
            get { return "Id"; }
        }

        /// <summary>
        /// Esegue una query per ottenere una lista totalizzata di oggetti ItemTotal, ordinata e paginata
        /// </summary>
        protected List<ItemTotal> LoadList(long startIndex, int itemNumber, string sortBy, bool ascending, string where, IDbCommand command)
        {
            // Builds the totals, sorts them, then hands the sorted sequence to the base Load with
            // startIndex narrowed to int for paging.
            IEnumerable<ItemTotal> list = init(sortBy, ascending, where, command);
            return Load(toList(list, sortBy, ascending), (int)startIndex, itemNumber);
        }

        /// <summary>
        /// Esegue la query sulle pesate doppie concluse e ritorna le righe proiettate nelle colonne totalizzabili
        /// </summary>
        protected override List<ItemTotal> init(string sortBy, bool ascending, string where, IDbCommand command)
        {
            // The completed-weighing condition is added to any caller filter. For example, an
            // empty where becomes WHERE (Status = 'SecondWeighing'), and WHERE (X = 1) becomes
            // WHERE (X = 1) AND (Status = 'SecondWeighing').
            if (string.IsNullOrEmpty(where))
            {
                    where = string.Format(CultureInfo.InvariantCulture,"WHERE (Status = '{0}')", "SecondWeighing");
            }
            else
            {
                    where += string.Format(CultureInfo.InvariantCulture, " AND (Status = '{0}')", "SecondWeighing");
            }
            List<ItemTotal> numbers = new List<ItemTotal>();
            // With no scale configured there is no unit to strip, so an empty list is returned
            // without running the query.
            if (CbWeightViewer.Scale.GetScaleList().Count <= 0) return numbers;
            // per le stampe totalizzate ottengo l'unità di misura principale della prima bilancia.
            string unitMis = CbWeightViewer.Scale.GetMainMeasureUnit(CbWeightViewer.Scale.GetScaleList()[0]);


            // NetWeight is held as text that includes the unit, so the unit is removed and the
            // rest is cast to int before summing. For example, with unitMis "kg", the value "120
            // kg" becomes " 120" and then 120.
            command.CommandText =
                string.Format(CultureInfo.InvariantCulture,
                    "SELECT COUNT(1) AS WeighingNumber, sum(cast(replace(NetWeight, '{0}', '') AS int)) AS Net FROM {1} {2}",
                    unitMis,
                    TableName, where);
            IDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                ItemTotal data = new ItemTotal();
                data.WeighingNumber = reader.GetInt32(0);
                // The sum is null when no rows match and is then shown as 0. The net is written as
                // the value followed by the unit in the current culture, for example "0 kg".
                data.Net = string.Format(CultureInfo.CurrentCulture, "{0} {1}", reader.IsDBNull(1) ? 0 : reader.GetInt32(1), unitMis);
                numbers.Add(data);
            }
            reader.Close();
            return numbers;
        }


        protected virtual IEnumerable<ItemTotal> toList(IEnumerable<ItemTotal> list, string orderBy, bool ascendingOrder)
        {
            if (list == null) return null;
            // Only a sort on the Code key is applied here; any other key leaves the order that
            // init returned.
            if (orderBy == Code)
            {
                return ascendingOrder ?
                    list.OrderBy(item => item.Code) :
                    list.OrderByDescending(item => item.Code);
            }
            return list;
        }

        /// <summary>
        /// Somma due valori espressi come stringa
        /// </summary>
        protected virtual string Add(string add1, string add2)
        {
            return MathStr.Addition(add1, add2);
        }

        /// <summary>
        /// Crea un ItemTotal
        /// </summary>
        public override ItemTotal Create()
        {
            return new ItemTotal();
        }

        /// <summary>
        /// Stampa il LayoutName indicato sulla base della query selezionata
        /// </summary>
        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            List<ItemTotal> list = Select(0, 0, sortBy, ascending, where, command);
            if (list == null) return 0;
            DataRow[] rows = new DataRow[list.Count];
            for (int i = 0; i < list.Count; i++) rows[i] = list[i].ToRow();
            // A missing paper roll still counts as printed and returns the row count; any other
            // printer status returns 0.
            switch (
                PrinterManager.Print(PrinterManager.SelectPrint(), LayoutName,
                rows, true))
            {
                case PrinterCheckType.OK:
                case PrinterCheckType.NO_PAPER_ROLL:
                    return list.Count;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Stampa il LayoutName indicato per un solo elemento
        /// </summary>
        public override int Print(ItemTotal item, IDbCommand command)
        {
            // Returns 0 for a null item, or when printing throws after the error has been shown
            // through the log file, and 1 when printing finishes.
            if (item == null) return 0;
            try
            {
                PrinterManager.Print(
                    PrinterManager.SelectPrint(),
                    LayoutName,
                    item.ToRow(), true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Restituisce la lista delle registrazioni.
        /// </summary>
        protected IEnumerable<Weighing.Weighing> GetWeighingList(string orderby, bool ascending, string where, IDbCommand command)
        {
            return WeighingManager.Instance.GetWeighingList(orderby, ascending, where, command);
        }

        /// <summary>
        /// Numero di elementi presenti nell'ultima estrazione
        /// </summary>
        protected int _LastSize;
        public override int LastSize { get { return _LastSize; } }

        protected int CountDistinct(string field, string where, IDbCommand command)
        {
            // The distinct count is stored before it is returned, so LastSize reports the size of
            // the latest extraction.
            _LastSize = WeighingManager.Instance.CountDistinct(field, where, command);
            return _LastSize;
        }


    }
}
