/*
 * Holds the PDR printing and weighing settings as one editable record keyed by Instance, which
 * PDRCfgRepository reads from and writes to the PDR table and PDRCfgEditor binds to by property
 * name. Each setter passes its new value to the base class's CheckPropertyChanged along with a
 * property-name string. Every flag and count is nullable, so an unset value stays null rather than
 * defaulting to false or zero. Only Instance enforces its length here; PDRCfgRepository checks the
 * two layout lengths when writing.
 */
using System;
using DesignPatterns;
using DBLib;

namespace DoubleWeighingCatalogue.PDR.Configuration
{
    public class PDRCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// Matches the NVARCHAR(20) Instance key column created by PDRCfgRepository.CreateTable.
        /// </summary>
        public const int Instance_Max_Length = 20;
        /// <summary>
        /// Matches the NVARCHAR(40) layout columns; PDRCfgRepository.Create and Update throw when a
        /// layout name is longer than this.
        /// </summary>
        public const int MainPrinterWeighingTicketLayout_Max_Length = 40;
        public const int SecondaryPrinterWeighingTicketLayout_Max_Length = 40;

        /// <summary>
        /// Holds the key of the single configuration row, which PDRCfgDbManager sets to
        /// "SingleInstance" when it creates the default record.
        /// </summary>
        private string _Instance;
        private bool? _Enabled;
        private int? _TicketCopiesNumber;
        private bool? _PrintDateTime;
        private bool? _PrintBuilderRow;
        private bool? _PrintBarcode;
        private string _MainPrinterWeighingTicketLayout;
        private string _SecondaryPrinterWeighingTicketLayout;
        private bool? _PrintLogo;
        private bool? _AlphanumericCode;
        private bool? _PlateCode;
        private bool? _BlockNegativeWeighings;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null passes the check, so only a non-null string longer than 20 characters is
                // rejected, for example a 21-character name.
                if((value != null) && (value.Length > Instance_Max_Length))
                {
                    throw new ArgumentException("Max length for Instance is 20");
                }
                // The string passed here is the name that binding and captions use, so it has to
                // match the property name exactly.
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }

        public bool? Enabled
        {
            get { return _Enabled; }
            set { CheckPropertyChanged("Enabled", ref _Enabled, ref value); }
        }

        /// <summary>
        /// Null is stored as a bare SQL value by the repository, because this is the one unquoted
        /// column in its INSERT and UPDATE text.
        /// </summary>
        public int? TicketCopiesNumber
        {
            get { return _TicketCopiesNumber; }
            set { CheckPropertyChanged("TicketCopiesNumber", ref _TicketCopiesNumber, ref value); }
        }

        public bool? PrintDateTime
        {
            get { return _PrintDateTime; }
            set { CheckPropertyChanged("_PrintDateTime", ref _PrintDateTime, ref value); }
        }

        public bool? PrintBuilderRow
        {
            get { return _PrintBuilderRow; }
            set { CheckPropertyChanged("PrintBuilderRow", ref _PrintBuilderRow, ref value); }
        }

        public bool? PrintBarcode
        {
            get { return _PrintBarcode; }
            set { CheckPropertyChanged("PrintBarcode", ref _PrintBarcode, ref value); }
        }

        /// <summary>
        /// Holds a layout file name such as the default "pdroutput.xml"; the editor offers names
        /// from the printer layouts that match "PDR*".
        /// </summary>
        public string MainPrinterWeighingTicketLayout
        {
            get { return _MainPrinterWeighingTicketLayout; }
            set { CheckPropertyChanged("MainPrinterWeighingTicketLayout", ref _MainPrinterWeighingTicketLayout, ref value); }
        }

        public string SecondaryPrinterWeighingTicketLayout
        {
            get { return _SecondaryPrinterWeighingTicketLayout; }
            set { CheckPropertyChanged("SecondaryPrinterWeighingTicketLayout", ref _SecondaryPrinterWeighingTicketLayout, ref value); }
        }

        public bool? PrintLogo
        {
            get { return _PrintLogo; }
            set { CheckPropertyChanged("PrintLogo", ref _PrintLogo, ref value); }
        }

        public bool? AlphanumericCode
        {
            get { return _AlphanumericCode; }
            set { CheckPropertyChanged("AlphanumericCode", ref _AlphanumericCode, ref value); }
        }

        public bool? PlateCode
        {
            get { return _PlateCode; }
            set { CheckPropertyChanged("PlateCode", ref _PlateCode, ref value); }
        }

        /// <summary>
        /// The repository reads a null database value for this column as false.
        /// </summary>
        public bool? BlockNegativeWeighings
        {
            get { return _BlockNegativeWeighings; }
            set { CheckPropertyChanged("BlockNegativeWeighings", ref _BlockNegativeWeighings, ref value); }
        }
    }
}
