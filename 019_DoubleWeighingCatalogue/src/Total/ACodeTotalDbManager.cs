/*
 * Splits totals by the distinct values of the weighing column a subclass names in Code, taken from
 * weighings whose Status is 'SecondWeighing', or gives a single line when Code is null. Subclasses
 * may narrow the rows with Condition, which where merges into the caller's filter before init and
 * Count use it. init leaves the summing to the base class, calling it once per code with a filter
 * for that code, and stamps the code on each result.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace DoubleWeighingCatalogue.Total
{
    /// <summary>
    /// Totals of the completed weighings: one line for each value of the Code column among the
    /// weighings the filter selects, or a single line when Code is null (general totals).
    /// </summary>
    public abstract class ACodeTotalDbManager : ADoubleWeighingTotalDbManager
    {
        /// <summary>
        /// The condition every total of this kind adds to the filter, or null.
        /// </summary>
        protected virtual string Condition { get { return null; } }

        protected ACodeTotalDbManager()
        {
            LayoutName = "TotalArchive.xml";
        }

        private string where(string filter)
        {
            string condition = Condition;
            if (string.IsNullOrEmpty(condition)) return filter;
            // Filters arrive either empty or as full clauses that begin with WHERE: 'WHERE
            // [DateTimeOUT] >= x' with condition C gives 'WHERE [DateTimeOUT] >= x AND C'.
            return string.IsNullOrEmpty(filter) ? "WHERE " + condition : filter + " AND " + condition;
        }

        protected override List<ItemTotal> init(string sortBy, bool ascending, string filter, IDbCommand command)
        {
            filter = where(filter);
            if (Code == null) return base.init(sortBy, ascending, filter, command);
            List<ItemTotal> totals = new List<ItemTotal>();
            string done = (string.IsNullOrEmpty(filter) ? "WHERE" : filter + " AND") + " Status = 'SecondWeighing'";
            List<string> codes = GetWeighingList(Code, true, done, command)
                .Select(w => (string)typeof(Weighing.Weighing).GetProperty(Code).GetValue(w, null)).Distinct().ToList();
            foreach (string code in codes)
            {
                string codeFilter = string.Format("{0} [{1}] {2}", string.IsNullOrEmpty(filter) ? "WHERE" : filter + " AND",
                    Code, code == null ? "IS NULL" : "= '" + code.Replace("'", "''") + "'");
                foreach (ItemTotal total in base.init(sortBy, ascending, codeFilter, command))
                {
                    total.Code = code;
                    totals.Add(total);
                }
            }
            return totals;
        }

        public override List<ItemTotal> Select(long startIndex, int itemNumber, string sortBy, bool ascending, string where, IDbCommand command)
        {
            return LoadList(startIndex, itemNumber, sortBy, ascending, where, command);
        }

        public override int Count(string filter, IDbCommand command)
        {
            // General totals always form one line; the count is also kept in _LastSize.
            if (Code == null) return _LastSize = 1;
            filter = where(filter);
            return CountDistinct(Code, (string.IsNullOrEmpty(filter) ? "WHERE" : filter + " AND") + " Status = 'SecondWeighing'", command);
        }

        protected override void writeCSVHeader(StreamWriter sw)
        {
            sw.WriteLine(string.Join(StrSeparator, new[] { GetCaption("Code"), GetCaption("Net"), GetCaption("WeighingNumber") }));
        }

        protected override void writeCSVItem(StreamWriter sw, ItemTotal item)
        {
            sw.WriteLine(string.Join(StrSeparator, new[] { item.Code, item.Net, item.WeighingNumber.ToString() }));
        }
    }
}
