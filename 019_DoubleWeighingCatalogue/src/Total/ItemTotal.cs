using System.Data;

namespace DoubleWeighingCatalogue.Total
{
    /// <summary>
    /// One total line: the code totalled (empty for the general totals), the sum of the net
    /// weights with its unit and the number of weighings.
    /// </summary>
    public class ItemTotal : DesignPatterns.EditableObject
    {
        private string _Code;
        public string Code
        {
            get { return _Code; }
            set { CheckPropertyChanged("Code", ref _Code, ref value); }
        }

        private string _Net;
        public string Net
        {
            get { return _Net; }
            set { CheckPropertyChanged("Net", ref _Net, ref value); }
        }

        private int _WeighingNumber;
        public int WeighingNumber
        {
            get { return _WeighingNumber; }
            set { CheckPropertyChanged("WeighingNumber", ref _WeighingNumber, ref value); }
        }

        /// <summary>
        /// The line as a row with the columns Code, Net and WeighingNumber, for the print layouts.
        /// </summary>
        public DataRow ToRow()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Net");
            table.Columns.Add("WeighingNumber");
            return table.Rows.Add(Code, Net, WeighingNumber);
        }
    }
}
