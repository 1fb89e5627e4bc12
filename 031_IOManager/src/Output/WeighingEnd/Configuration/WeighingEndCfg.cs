/*
 * Holds one editable weighing-end output record: the row key, the output number, and the
 * activation time in seconds. Each string setter rejects over-length input with ArgumentException
 * before handing the property name and value to the base class's CheckPropertyChanged.
 */
using System;
using DBLib;
using DesignPatterns;

namespace IO_Manager.Output.WeighingEnd.Configuration
{
    public class WeighingEndCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// These bounds mirror the NVARCHAR(20) and NVARCHAR(5) columns created by
        /// WeighingEndCfgRepository. Null values skip the check.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        private int? _ActivationTimeSec;

        public string Instance
        {
            get
            {
                return _Instance;
            }
            set
            {
                if (value != null && value.Length > Instance_Max_Length)
                    throw new ArgumentException("Max length for Instance is 20");
                base.CheckPropertyChanged<string>("Instance", ref _Instance, ref value);
            }
        }

        public string OutputNumber
        {
            get
            {
                return _OutputNumber;
            }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                    throw new ArgumentException("Max length for OutputNumber is 5");
                base.CheckPropertyChanged<string>("OutputNumber", ref _OutputNumber, ref value);
            }
        }

        /// <summary>
        /// When this is null, WeighingEndManager.Signal returns false, while Reset still works
        /// because it needs only the output number.
        /// </summary>
        public int? ActivationTimeSec
        {
            get
            {
                return _ActivationTimeSec;
            }
            set
            {
                base.CheckPropertyChanged<int?>("ActivationTimeSec", ref _ActivationTimeSec, ref value);
            }
        }
    }
}
