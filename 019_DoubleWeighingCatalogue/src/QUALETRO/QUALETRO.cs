/*
 * Holds one QUALETRO record: code, product, plate, customer, description, maximum weight, weighing
 * date and an optional coefficient code. Every setter hands the new value to CheckPropertyChanged
 * from EditableObject, together with the property's name. The weighing date can also be read and
 * written as short-date text. ValuesToArray flattens a record into a fixed positional array, and
 * GetCode exposes Code as the key for ICodeKeyObject.
 */
using System;

using DesignPatterns;

using DBLib;
using DBLib.DataManager;

using DoubleWeighingCatalogue.Weighing;

using Log;

namespace DoubleWeighingCatalogue.QUALETRO
{
    public class QUALETRO : EditableObject, ICodeKeyObject
    {
        #region fields
        /// <summary>
        /// Maximum field lengths. QUALETRODbManager keeps its own copies, which can be changed.
        /// </summary>
        public const int Code_Max_Length = 20;
        public const int Description_Max_Length = 20;
        public const int MaxWeight_Max_Length = 12;

        private string _Code;
        private string _Product;
        private string _Plate;
        private string _Customer;
        private string _Description;
        private DateTime? _WeighingDate;
        private string _MaxWeight;
        /// <summary>
        /// Null means the record has no coefficient. QUALETRODbManager then leaves the coefficient
        /// selection alone when this record becomes current.
        /// </summary>
        private int? pCoeffCode;
        #endregion

        #region Properties
        public string Code
        {
            get { return _Code; }
            // The name string passed here identifies the property, so it has to be renamed
            // together with the property.
            set { CheckPropertyChanged("Code", ref _Code, ref value); }
        }

        public string Product
        {
            get { return _Product; }
            set { CheckPropertyChanged("Product", ref _Product, ref value); }
        }

        public string Plate
        {
            get { return _Plate; }
            set { CheckPropertyChanged("Plate", ref _Plate, ref value); }
        }

        public string Customer
        {
            get { return _Customer; }
            set { CheckPropertyChanged("Customer", ref _Customer, ref value); }
        }

        public string Description
        {
            get { return _Description; }
            set { CheckPropertyChanged("Description", ref _Description, ref value); }
        }

        public DateTime? WeighingDate
        {
            get { return _WeighingDate; }
            set { CheckPropertyChanged("WeighingDate", ref _WeighingDate, ref value); }
        }

        /// <summary>
        /// Text view of WeighingDate in the current culture's short date form. The getter returns
        /// null when there is no date.
        /// </summary>
        public string WeighingDateStringFormat
        {
            get 
            {
                if (WeighingDate != null)
                    return WeighingDate.Value.ToShortDateString();
                else
                    return null;
            }
            set
            {
                // Null or empty text clears the date instead of trying to parse it.
                if (string.IsNullOrEmpty(value))
                {
                    WeighingDate = null;
                    return;
                }

                try
                {
                    WeighingDate = DateTime.Parse(value);
                }
                catch(Exception ex)
                {
                    LogFile.StoreError(ex, string.Format("WeighingDateStringFormat: {0}", value));
                    WeighingDate = null; 
                }
            }
        }

        public string MaxWeight
        {
            get { return _MaxWeight; }
            set { CheckPropertyChanged("MaxWeight", ref _MaxWeight, ref value); }
        }

         public int? CoeffCode
         {
             get { return pCoeffCode; }
             set { CheckPropertyChanged<int?>("CoeffCode", ref pCoeffCode, ref value); }
         }
        #endregion 

        /// <summary>
        /// Callers read this array by position. Product comes before Customer here, while
        /// QUALETRODbManager.FieldList lists Customer first. The date is passed as short-date text,
        /// not as a DateTime.
        /// </summary>
        public object[] ValuesToArray()
        {
            return new object[]
            {                
                Code,
                Description,
                Product,
                Customer,
                Plate,
                MaxWeight,
                WeighingDateStringFormat,
                CoeffCode,
            };
        }

        #region ICodeKeyObject Members

        public string GetCode()
        {
           return Code;
        }
        #endregion
    }
}
