/*
 * Holds one row of the device-ready output settings: an Instance key of at most
 * Instance_Max_Length characters and an OutputNumber of at most OutputNumber_Max_Length
 * characters. Each setter throws ArgumentException for a longer non-null value before handing the
 * change to the base class's CheckPropertyChanged. Null passes both checks, and a rejected value
 * leaves the old one in place.
 */
using System;

using DBLib;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public class OutputDeviceReadyCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        public const int Instance_Max_Length = 20;

        #region MemberVariables

        private string _Instance;
        private string _OutputNumber;

        #endregion

        #region Public Properties

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // The message text has the limit 20 written in, so it must be edited by hand if
                // Instance_Max_Length changes.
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

        #endregion

        #region Constructors

        public OutputDeviceReadyCfg()
        {
        }

        #endregion
    }
}
