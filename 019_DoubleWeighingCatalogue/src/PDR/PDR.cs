/*
 * Represents one record with a code, product, customer, plate, preset weight and max weight (all
 * strings), an optional weighing date and an optional coefficient code. Each property setter
 * passes its name, its backing field and the new value by reference to the EditableObject base's
 * CheckPropertyChanged, so every change goes through the same base-class path.
 * WeighingDateStringFormat is a text view over WeighingDate: its getter formats the date and its
 * setter parses text back into it. ValuesToArray returns the same values as one flat row.
 */
namespace DoubleWeighingCatalogue.PDR
{
    using DBLib;
    using DesignPatterns;
    using Log;
    using System;

    /// <summary>
    /// GetCode satisfies ICodeKeyObject by returning Code, so any code that looks records up by key
    /// uses the Code property.
    /// </summary>
    public class PDR : EditableObject, ICodeKeyObject
    {
        // Fields
        private string _Code;
        private string _PresetWeight;
        private string _Product;
        private string _Plate;
        private string _Customer;
        private DateTime? _WeighingDate;
        private string _MaxWeight;
        /// <summary>
        /// Null means the record has no coefficient; the manager only pushes a coefficient to the
        /// linked catalog when this has a value.
        /// </summary>
        private int? pCoeffCode;
        /// <summary>
        /// These limits equal the defaults of the settable length fields in PDRDbManager, but the
        /// manager's values can be changed at run time and then differ from these constants.
        /// </summary>
        public const int Code_Max_Length = 20;
        public const int PresetWeight_Max_Length = 12;
        public const int MaxWeight_Max_Length = 12;

        // Methods
        public object[] ValuesToArray()
        {
            // The column order (Code, Product, Customer, Plate, PresetWeight, MaxWeight, date
            // text, CoeffCode) matches the CSV row written by PDRDbManager.writeCSVItem, and the
            // date appears as short-date text, not as a DateTime.
            return new object[] { this.Code, this.Product, this.Customer, this.Plate, this.PresetWeight, this.MaxWeight, this.WeighingDateStringFormat, this.CoeffCode };
        }

        public string GetCode()
        {
            return this.Code;
        }

        // Properties
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                base.CheckPropertyChanged<string>("Code", ref this._Code, ref value);
            }
        }

        public int? CoeffCode
        {
            get
            {
                return this.pCoeffCode;
            }
            set
            {
                base.CheckPropertyChanged<int?>("CoeffCode", ref this.pCoeffCode, ref value);
            }
        }

        public string Customer
        {
            get
            {
                return this._Customer;
            }
            set
            {
                base.CheckPropertyChanged<string>("Customer", ref this._Customer, ref value);
            }
        }

        public string MaxWeight
        {
            get
            {
                return this._MaxWeight;
            }
            set
            {
                base.CheckPropertyChanged<string>("MaxWeight", ref this._MaxWeight, ref value);
            }
        }

        public string Plate
        {
            get
            {
                return this._Plate;
            }
            set
            {
                base.CheckPropertyChanged<string>("Plate", ref this._Plate, ref value);
            }
        }

        public string PresetWeight
        {
            get
            {
                return this._PresetWeight;
            }
            set
            {
                base.CheckPropertyChanged<string>("PresetWeight", ref this._PresetWeight, ref value);
            }
        }

        public string Product
        {
            get
            {
                return this._Product;
            }
            set
            {
                base.CheckPropertyChanged<string>("Product", ref this._Product, ref value);
            }
        }

        public DateTime? WeighingDate
        {
            get
            {
                return this._WeighingDate;
            }
            set
            {
                base.CheckPropertyChanged<DateTime?>("WeighingDate", ref this._WeighingDate, ref value);
            }
        }

        public string WeighingDateStringFormat
        {
            get
            {
                // The short date uses the current culture, so the same date can read 03/04/2024 or
                // 4/3/2024 depending on machine settings; with no date the getter returns null,
                // not an empty string.
                if (this.WeighingDate.HasValue)
                {
                    return this.WeighingDate.Value.ToShortDateString();
                }
                return null;
            }
            set
            {
                // Both null and "" clear the date, so a blank date field in the UI stores no date.
                if (string.IsNullOrEmpty(value))
                {
                    this.WeighingDate = null;
                }
                else
                {
                    try
                    {
                        // DateTime.Parse also uses the current culture, so the text should come
                        // from the same culture's short-date format the getter produces.
                        this.WeighingDate = new DateTime?(DateTime.Parse(value));
                    }
                    catch (Exception exception)
                    {
                        // Unparsable text is logged together with the offending value and then
                        // clears the date, so a bad entry never throws into the caller or UI
                        // binding.
                        LogFile.StoreError(exception, string.Format("WeighingDateStringFormat: {0}", value));
                        this.WeighingDate = null;
                    }
                }
            }
        }
    }
}
