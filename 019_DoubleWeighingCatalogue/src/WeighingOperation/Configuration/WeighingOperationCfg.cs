/*
 * Holds one row of the weighing-operation settings as an editable object. Each setter hands the
 * new value and a reference to its backing field to CheckPropertyChanged.
 * WeighingOperationCfgRepository reads and writes these properties, keyed by Instance. Instance is
 * the only property with a check of its own, and flags and counts are nullable so an empty column
 * can stay null.
 */
using System;
using DBLib;
using DesignPatterns;

namespace DoubleWeighingCatalogue.WeighingOperation.Configuration
{
    /// <summary>
    /// The single row (Instance "SingleInstance") of the weighing-operation settings.
    /// </summary>
    public class WeighingOperationCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// Matches the NVARCHAR(20) key column that WeighingOperationCfgRepository creates.
        /// </summary>
        public const int Instance_Max_Length = 20;

        private string _Instance;
        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null passes the check. A 21-character value throws ArgumentException before
                // CheckPropertyChanged runs, so the stored value stays as it was.
                if ((value != null) && (value.Length > Instance_Max_Length))
                {
                    throw new ArgumentException("Max length for Instance is 20");
                }
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }

        /// <summary>
        /// Kept as text, like PrintProgressiveNumber, MinNet, SelectedDataWindow and
        /// PrintSerialNumber, matching their NVARCHAR(20) columns.
        /// </summary>
        private string _IncreaseProgressiveNumber;
        public string IncreaseProgressiveNumber
        {
            get { return _IncreaseProgressiveNumber; }
            set { CheckPropertyChanged("IncreaseProgressiveNumber", ref _IncreaseProgressiveNumber, ref value); }
        }

        private string _PrintProgressiveNumber;
        public string PrintProgressiveNumber
        {
            get { return _PrintProgressiveNumber; }
            set { CheckPropertyChanged("PrintProgressiveNumber", ref _PrintProgressiveNumber, ref value); }
        }

        private string _MinNet;
        public string MinNet
        {
            get { return _MinNet; }
            set { CheckPropertyChanged("MinNet", ref _MinNet, ref value); }
        }

        private bool? _WaitMinWeight;
        public bool? WaitMinWeight
        {
            get { return _WaitMinWeight; }
            set { CheckPropertyChanged("WaitMinWeight", ref _WaitMinWeight, ref value); }
        }

        private bool? _StopOnMaxWeightExceeded;
        public bool? StopOnMaxWeightExceeded
        {
            get { return _StopOnMaxWeightExceeded; }
            set { CheckPropertyChanged("StopOnMaxWeightExceeded", ref _StopOnMaxWeightExceeded, ref value); }
        }

        private bool? _ResetData;
        public bool? ResetData
        {
            get { return _ResetData; }
            set { CheckPropertyChanged("ResetData", ref _ResetData, ref value); }
        }

        private string _SelectedDataWindow;
        public string SelectedDataWindow
        {
            get { return _SelectedDataWindow; }
            set { CheckPropertyChanged("SelectedDataWindow", ref _SelectedDataWindow, ref value); }
        }

        /// <summary>
        /// Like DisabledWeightDivNumber, this is stored in an INT column; null stands for a NULL
        /// column.
        /// </summary>
        private int? _MaxReprintNumber;
        public int? MaxReprintNumber
        {
            get { return _MaxReprintNumber; }
            set { CheckPropertyChanged("MaxReprintNumber", ref _MaxReprintNumber, ref value); }
        }

        private int? _DisabledWeightDivNumber;
        public int? DisabledWeightDivNumber
        {
            get { return _DisabledWeightDivNumber; }
            set { CheckPropertyChanged("DisabledWeightDivNumber", ref _DisabledWeightDivNumber, ref value); }
        }

        /// <summary>
        /// Not nullable: the repository writes the enum as its int value and reads a NULL column
        /// back as AccessLevelEnum.BASE.
        /// </summary>
        private AccessLvl.AccessLevelEnum _SetCardManually;
        public AccessLvl.AccessLevelEnum SetCardManually
        {
            get { return _SetCardManually; }
            set { CheckPropertyChanged("SetCardManually", ref _SetCardManually, ref value); }
        }

        private string _PrintSerialNumber;
        public string PrintSerialNumber
        {
            get { return _PrintSerialNumber; }
            set { CheckPropertyChanged("PrintSerialNumber", ref _PrintSerialNumber, ref value); }
        }

        private bool? _OfflineMode;
        public bool? OfflineMode
        {
            get { return _OfflineMode; }
            set { CheckPropertyChanged("OfflineMode", ref _OfflineMode, ref value); }
        }

        private bool? _DisableNoIDPrint;
        public bool? DisableNoIDPrint
        {
            get { return _DisableNoIDPrint; }
            set { CheckPropertyChanged("DisableNoIDPrint", ref _DisableNoIDPrint, ref value); }
        }
    }
}
