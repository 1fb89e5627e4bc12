/*
 * Holds the EvdelixDone output settings: an Instance key of at most 20 characters, an OutputNumber
 * of at most 5 characters and an optional activation time in seconds. The string setters throw
 * ArgumentException for a non-null value that is too long, before the base class's
 * CheckPropertyChanged records the change. Null is accepted for all three properties.
 */
using System;


using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.EvdelixDone.Configuration
{
    public class EvdelixDoneCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        public const int Instance_Max_Length = 20;

        #region MemberVariables

        private string _Instance;
        private string _OutputNumber;
        private int? _ActivationTimeSec;

        #endregion

        #region Public Properties

        public string Instance
        {
            get { return _Instance; }
            set
            {
                if (value != null && value.Length > Instance_Max_Length)
                    throw new ArgumentException("Max length for Instance is 20");
                base.CheckPropertyChanged("Instance", ref this._Instance, ref value);
            }
        }

        public const int OutputNumber_Max_Length = 5;

        public string OutputNumber
        {
            get { return _OutputNumber; }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                    throw new ArgumentException(string.Format("Max length for OutputNumber is {0}", OutputNumber_Max_Length));
                base.CheckPropertyChanged("OutputNumber", ref this._OutputNumber, ref value);
            }
        }

        /// <summary>
        /// Null means no activation time is set, and EvdelixDone.Signal then refuses to drive the
        /// output. There is no range check here; only the editor sets a minimum of 0.
        /// </summary>
        public int? ActivationTimeSec
        {
            get { return _ActivationTimeSec; }
            set
            {
                base.CheckPropertyChanged("ActivationTimeSec", ref this._ActivationTimeSec, ref value);
            }
        }

        #endregion

        #region Constructors

        public EvdelixDoneCfg()
        {
        }

        #endregion
    }
}
