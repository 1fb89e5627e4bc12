/*
 * Holds fourteen printer ticket layout names as editable strings, in four groups by prefix. ADR,
 * PW and QUALETRO each keep an IN and an OUT layout for a main and a secondary printer, while PDR
 * keeps one layout per printer. Every setter goes through CheckPropertyChanged with the property's
 * own name. LayoutsCfgRepository fills an instance from the per-mode configurations held by
 * Manager and copies the values back on update. LayoutsCfgEditor binds one drop-down to each
 * property by that same name.
 */
using DBLib;
using DBLib.DataManager;
using DesignPatterns;
using AdvUIDataManager;
using Renvaren.Controls.AdvancedList;


namespace DoubleWeighingCatalogue.Configuration.Layouts
{
    public class LayoutsCfg : EditableObject, IInstanceObject
    {
        #region Private member variables

        /// <summary>
        /// Its setter is private and nothing in this class assigns it; the string "Instance"
        /// returned by LayoutsCfgDbManager.TableKey matches this property's name.
        /// </summary>
        public string Instance { get; private set; }

        /// <summary>
        /// Backing fields start as null until a setter runs, and the setters write them only
        /// through CheckPropertyChanged, which receives the field by reference together with the
        /// property name.
        /// </summary>
        private string _ADR_MainPrinterTicketLayoutIN;
        private string _ADR_MainPrinterTicketLayoutOUT;
        private string _ADR_SecondaryPrinterTicketLayoutIN;
        private string _ADR_SecondaryPrinterTicketLayoutOUT;
        /// <summary>
        /// PDR has a single weighing-ticket layout per printer with no IN/OUT pair, mirroring the
        /// two PDR members that LayoutsCfgRepository maps.
        /// </summary>
        private string _PDR_MainPrinterWeighingTicketLayout;
        private string _PDR_SecondaryPrinterWeighingTicketLayout;
        private string _PW_MainPrinterTicketLayoutIN;
        private string _PW_MainPrinterTicketLayoutOUT;
        private string _PW_SecondaryPrinterTicketLayoutIN;
        private string _PW_SecondaryPrinterTicketLayoutOUT;
        private string _QUALETRO_MainPrinterTicketLayoutIN;
        private string _QUALETRO_MainPrinterTicketLayoutOUT;
        private string _QUALETRO_SecondaryPrinterTicketLayoutIN;
        private string _QUALETRO_SecondaryPrinterTicketLayoutOUT;
        #endregion Private member variables

        #region Properties

        /// <summary>
        /// Three strings are matched by text alone: the name passed in each setter, the caption key
        /// in LayoutsCfgDbManager and the BindingDataMember in LayoutsCfgEditor. Renaming a
        /// property means changing all three places.
        /// </summary>
        public string ADR_MainPrinterTicketLayoutIN
        {
            get { return _ADR_MainPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("ADR_MainPrinterTicketLayoutIN", ref _ADR_MainPrinterTicketLayoutIN, ref value); }
        }

        public string ADR_MainPrinterTicketLayoutOUT
        {
            get { return _ADR_MainPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("ADR_MainPrinterTicketLayoutOUT", ref _ADR_MainPrinterTicketLayoutOUT, ref value); }
        }

        public string ADR_SecondaryPrinterTicketLayoutIN
        {
            get { return _ADR_SecondaryPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("ADR_SecondaryPrinterTicketLayoutIN", ref _ADR_SecondaryPrinterTicketLayoutIN, ref value); }
        }

        public string ADR_SecondaryPrinterTicketLayoutOUT
        {
            get { return _ADR_SecondaryPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("ADR_SecondaryPrinterTicketLayoutOUT", ref _ADR_SecondaryPrinterTicketLayoutOUT, ref value); }
        }

        public string PDR_MainPrinterWeighingTicketLayout
        {
            get { return _PDR_MainPrinterWeighingTicketLayout; }
            set { CheckPropertyChanged("PDR_MainPrinterWeighingTicketLayout", ref _PDR_MainPrinterWeighingTicketLayout, ref value); }
        }

        public string PDR_SecondaryPrinterWeighingTicketLayout
        {
            get { return _PDR_SecondaryPrinterWeighingTicketLayout; }
            set { CheckPropertyChanged("PDR_SecondaryPrinterWeighingTicketLayout", ref _PDR_SecondaryPrinterWeighingTicketLayout, ref value); }
        }

        /// <summary>
        /// PW values map to Manager.Instance.PresetWeightCfg rather than to a configuration named
        /// after the prefix.
        /// </summary>
        public string PW_MainPrinterTicketLayoutIN
        {
            get { return _PW_MainPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("PW_MainPrinterTicketLayoutIN", ref _PW_MainPrinterTicketLayoutIN, ref value); }
        }

        public string PW_MainPrinterTicketLayoutOUT
        {
            get { return _PW_MainPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("PW_MainPrinterTicketLayoutOUT", ref _PW_MainPrinterTicketLayoutOUT, ref value); }
        }

        public string PW_SecondaryPrinterTicketLayoutIN
        {
            get { return _PW_SecondaryPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("PW_SecondaryPrinterTicketLayoutIN", ref _PW_SecondaryPrinterTicketLayoutIN, ref value); }
        }

        public string PW_SecondaryPrinterTicketLayoutOUT
        {
            get { return _PW_SecondaryPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("PW_SecondaryPrinterTicketLayoutOUT", ref _PW_SecondaryPrinterTicketLayoutOUT, ref value); }
        }

        /// <summary>
        /// QUALETRO properties map to Manager.Instance.QUALETROCfg, whose members drop the prefix;
        /// for example QUALETRO_MainPrinterTicketLayoutIN pairs with
        /// QUALETROCfg.MainPrinterTicketLayoutIN.
        /// </summary>
        public string QUALETRO_MainPrinterTicketLayoutIN
        {
            get { return _QUALETRO_MainPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("QUALETRO_MainPrinterTicketLayoutIN", ref _QUALETRO_MainPrinterTicketLayoutIN, ref value); }
        }

        public string QUALETRO_MainPrinterTicketLayoutOUT
        {
            get { return _QUALETRO_MainPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("QUALETRO_MainPrinterTicketLayoutOUT", ref _QUALETRO_MainPrinterTicketLayoutOUT, ref value); }
        }

        public string QUALETRO_SecondaryPrinterTicketLayoutIN
        {
            get { return _QUALETRO_SecondaryPrinterTicketLayoutIN; }
            set { CheckPropertyChanged("QUALETRO_SecondaryPrinterTicketLayoutIN", ref _QUALETRO_SecondaryPrinterTicketLayoutIN, ref value); }
        }

        public string QUALETRO_SecondaryPrinterTicketLayoutOUT
        {
            get { return _QUALETRO_SecondaryPrinterTicketLayoutOUT; }
            set { CheckPropertyChanged("QUALETRO_SecondaryPrinterTicketLayoutOUT", ref _QUALETRO_SecondaryPrinterTicketLayoutOUT, ref value); }
        }       
        #endregion Properties
    }
}
