/*
 * Editable settings that tie one scale, by alias, to an output: an instance id, the output number
 * and the scale alias. Each string setter rejects values longer than its limit, 20, 5 and 5
 * characters, with ArgumentException before passing the value to CheckPropertyChanged. Null is
 * accepted without a check. On rejection the field keeps its earlier value.
 */
using DesignPatterns;
using DBLib;

namespace IO_Manager.Output.ScaleSelected.Configuration
{
    public class OutputScaleSelectedCfg : EditableObject, IInstanceObject
    {
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;
        /// <summary>
        /// For example, a six-character alias throws, while one of exactly five characters is
        /// accepted.
        /// </summary>
        public const int ScaleAlias_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        /// <summary>
        /// The list dialog fills this from CbScale.ScaleDevice.ScaleList, and unlike OutputNumber
        /// it is not marked required there.
        /// </summary>
        private string _ScaleAlias;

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
                // The check runs before CheckPropertyChanged, so an over-long id never reaches the
                // stored field.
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
        // ScaleAlias
        // ----------------------------------------------------------------------- 
        public string ScaleAlias
        {
            get
            {
                return _ScaleAlias;
            }
            set
            {
                // Unlike the id, this limit is easy to reach if a scale alias is longer than five
                // characters, and such an entry cannot be stored.
                if (value != null && value.Length > ScaleAlias_Max_Length)
                    throw new System.ArgumentException("Max length for ScaleAlias is " + ScaleAlias_Max_Length);
                CheckPropertyChanged("ScaleAlias", ref _ScaleAlias, ref value);
            }
        }
    }
}
