/*
 * Holds one scale dosing configuration row: an instance key, a scale alias, a slow percentage and
 * three output numbers. Each string setter rejects a value longer than its limit with an
 * ArgumentException before the field is touched. It then passes the field and the new value to the
 * base class's CheckPropertyChanged. The limits match the NVARCHAR widths in the repository's
 * CREATE TABLE, so any value the setters accept fits its column.
 */
using DBLib;
using DBLib.DataManager;
using DesignPatterns;

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    public class OutputScaleDosingCfg : EditableObject, IInstanceObject
    {
        private const int Instance_Max_Length = 20;
        private const int ScaleAlias_Max_Length = 5;
        /// <summary>
        /// Public because the list dialog uses it as the MaxLength of all three output pickers, so
        /// one limit covers the work, slow and fast numbers.
        /// </summary>
        public const int OutputNumber_Max_Length = 5;

        private string _Instance;
        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null passes this check. A 21-character Instance throws, and the old value stays.
                if ((value != null) && (value.Length > Instance_Max_Length))
                    throw new System.ArgumentException("Max length for Instance");

                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }


        private string _ScaleAlias;
        public string ScaleAlias
        {
            get { return _ScaleAlias; }
            set
            {
                if ((value != null) && (value.Length > ScaleAlias_Max_Length))
                    throw new System.ArgumentException("Max length for ScaleAlias");

                CheckPropertyChanged("ScaleAlias", ref _ScaleAlias, ref value);
            }
        }


        private string _OutputWorkNumber;
        public string OutputWorkNumber
        {
            get { return _OutputWorkNumber; }
            set
            {
                if ((value != null) && (value.Length > OutputNumber_Max_Length))
                    throw new System.ArgumentException("Max length for OutputWorkNumber");

                CheckPropertyChanged("OutputWorkNumber", ref _OutputWorkNumber, ref value);
            }
        }

        private string _OutputSlowNumber;
        public string OutputSlowNumber
        {
            get { return _OutputSlowNumber; }
            set
            {
                if ((value != null) && (value.Length > OutputNumber_Max_Length))
                    throw new System.ArgumentException("Max length for OutputSlowNumber");

                CheckPropertyChanged("OutputSlowNumber", ref _OutputSlowNumber, ref value);
            }
        }

        private string _OutputFastNumber;
        public string OutputFastNumber
        {
            get { return _OutputFastNumber; }
            set
            {
                if ((value != null) && (value.Length > OutputNumber_Max_Length))
                    throw new System.ArgumentException("Max length for OutputFastNumber");

                CheckPropertyChanged("OutputFastNumber", ref _OutputFastNumber, ref value);
            }
        }

        /// <summary>
        /// No range check here. Only the list editor bounds it to 1..99, and a row read with a NULL
        /// column comes back as 0.
        /// </summary>
        private int _SlowPercentage;
        public int SlowPercentage
        {
            get { return _SlowPercentage; }
            set
            {
                CheckPropertyChanged("SlowPercentage", ref _SlowPercentage, ref value);
            }
        }
    }
}
