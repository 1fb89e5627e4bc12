/*
 * Holds the one row of QUALETRO settings as an editable object. Each setter hands its new value
 * and the property name to CheckPropertyChanged from EditableObject. Flags and copy counts are
 * nullable, so an unset value can be held as null. Instance is the only property that checks its
 * input, and the length limits here match the column sizes in the repository's CREATE TABLE
 * statement.
 */
using System;
using DBLib;
using DesignPatterns;

namespace DoubleWeighingCatalogue.QUALETRO.Configuration
{
    /// <summary>
    /// The single row (Instance "SingleInstance") of the registry data recall (QUALETRO) settings.
    /// </summary>
    public class QUALETROCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// Matches the NVARCHAR(20) Instance column.
        /// </summary>
        public const int Instance_Max_Length = 20;
        /// <summary>
        /// Matches the NVARCHAR(40) layout columns; the repository enforces it when writing, not
        /// these setters.
        /// </summary>
        public const int Layout_Max_Length = 40;

        private string _Instance;
        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null passes; a 21-character value throws, while "SingleInstance" at 14
                // characters passes.
                if ((value != null) && (value.Length > Instance_Max_Length))
                {
                    throw new ArgumentException("Max length for Instance is 20");
                }
                // Reached only when the length check passes, so an over-long value leaves the
                // previous one in place.
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }

        /// <summary>
        /// Nullable, so the object can hold "not set" as well as true or false; the data manager's
        /// defaults set it to true.
        /// </summary>
        private bool? _Enabled;
        public bool? Enabled
        {
            get { return _Enabled; }
            set { CheckPropertyChanged("Enabled", ref _Enabled, ref value); }
        }

        /// <summary>
        /// Meant to hold one of the PrintNever, PrintInput, PrintOutput or PrintAlways values of
        /// the data manager, but the setter accepts any string.
        /// </summary>
        private string _PrintEnabled;
        public string PrintEnabled
        {
            get { return _PrintEnabled; }
            set { CheckPropertyChanged("PrintEnabled", ref _PrintEnabled, ref value); }
        }

        /// <summary>
        /// The four layout names come from the "QUALETRO*" list in the editor; their length is not
        /// checked here.
        /// </summary>
        private string _MainPrinterTicketLayoutIN;
        public string MainPrinterTicketLayoutIN
        {
            get { return _MainPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("MainPrinterTicketLayoutIN", ref _MainPrinterTicketLayoutIN, ref value); }
        }

        private string _MainPrinterTicketLayoutOUT;
        public string MainPrinterTicketLayoutOUT
        {
            get { return _MainPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("MainPrinterTicketLayoutOUT", ref _MainPrinterTicketLayoutOUT, ref value); }
        }

        private string _SecondaryPrinterTicketLayoutIN;
        public string SecondaryPrinterTicketLayoutIN
        {
            get { return _SecondaryPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("SecondaryPrinterTicketLayoutIN", ref _SecondaryPrinterTicketLayoutIN, ref value); }
        }

        private string _SecondaryPrinterTicketLayoutOUT;
        public string SecondaryPrinterTicketLayoutOUT
        {
            get { return _SecondaryPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("SecondaryPrinterTicketLayoutOUT", ref _SecondaryPrinterTicketLayoutOUT, ref value); }
        }

        /// <summary>
        /// Copy counts; the editor limits input to two characters, and the defaults set both to 0.
        /// </summary>
        private int? _TicketCopiesNumberIN;
        public int? TicketCopiesNumberIN
        {
            get { return _TicketCopiesNumberIN; }
            set { CheckPropertyChanged("TicketCopiesNumberIN", ref _TicketCopiesNumberIN, ref value); }
        }

        private int? _TicketCopiesNumberOUT;
        public int? TicketCopiesNumberOUT
        {
            get { return _TicketCopiesNumberOUT; }
            set { CheckPropertyChanged("TicketCopiesNumberOUT", ref _TicketCopiesNumberOUT, ref value); }
        }

        /// <summary>
        /// Shown as a check box in the editor; the defaults set it to false.
        /// </summary>
        private bool? _AlphanumericCode;
        public bool? AlphanumericCode
        {
            get { return _AlphanumericCode; }
            set { CheckPropertyChanged("AlphanumericCode", ref _AlphanumericCode, ref value); }
        }
    }
}
