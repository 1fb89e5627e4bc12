/*
 * Editable settings for the scale-error output: an instance id, the output number, and how many
 * seconds the output stays active. The two string setters reject values longer than their limits,
 * 20 and 5 characters, with ArgumentException before handing the value to CheckPropertyChanged. A
 * null value skips the check.
 */
using DesignPatterns;
using DBLib;

namespace IO_Manager.Output.ScaleError.Configuration
{
    public class ScaleErrorCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// These limits match the OutputScaleError columns NVARCHAR(20) and NVARCHAR(5).
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        /// <summary>
        /// Nullable so that a NULL database column maps to no value. ScaleErrorManager.Signal
        /// returns false when it is missing.
        /// </summary>
        private int? _ActivationTimeSec;

        // ----------------------------------------------------------------------- 
        // Instance
        // ----------------------------------------------------------------------- 
        public string Instance
        {
            get
            {
                return _Instance;
            }
            set
            {
                // For example, a 21-character id throws here and the old value stays in place.
                if (value != null && value.Length > Instance_Max_Length)
                    throw new System.ArgumentException("Max length for Instance is " + Instance_Max_Length);
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }

        // ----------------------------------------------------------------------- 
        // OutputNumber
        // ----------------------------------------------------------------------- 
        public string OutputNumber
        {
            get
            {
                return _OutputNumber;
            }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                    throw new System.ArgumentException("Max length for OutputNumber is " + OutputNumber_Max_Length);
                CheckPropertyChanged("OutputNumber", ref _OutputNumber, ref value);
            }
        }

        // ----------------------------------------------------------------------- 
        // ActivationTimeSec
        // ----------------------------------------------------------------------- 
        public int? ActivationTimeSec
        {
            get
            {
                return _ActivationTimeSec;
            }
            set
            {
                // No range check here, so negative values are accepted. The editor sets a minimum
                // of 0.
                CheckPropertyChanged("ActivationTimeSec", ref _ActivationTimeSec, ref value);
            }
        }
    }
}
