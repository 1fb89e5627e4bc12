/*
 * Holds one weighing-enable configuration row, with change notification from EditableObject. The
 * row has an instance key, a local input number, a scale alias and remote-photocell settings
 * (enable flag, terminal IP, port). Each string setter throws ArgumentException for a value longer
 * than its limit, before the value reaches CheckPropertyChanged. Null always passes. The limits
 * (20, 5, 5, 20) equal the column widths in the repository's CreateTable. RemotePhotocellDisable
 * is derived from the enable flag and is never stored.
 */
using System;
using CbScale;

namespace IO_Manager.Input.WeighingEnabled.Configuration
{
    public class InputEnableWeighingCfg : DesignPatterns.EditableObject, DBLib.IInstanceObject
    {
        /// <summary>
        /// These two limits are static fields, not const. The repository's Create and Update check
        /// against the current InputNumber_Max_Length.
        /// </summary>
        public static int Instance_Max_Length = 20;
        public static int InputNumber_Max_Length = 5;
        public const int ScaleAlias_Max_Length = 5;
        public const int RemoteTerminalIp_Max_Length = 20;
        
        private string _Instance;
        public string Instance
        {
            get { return _Instance; }
            set 
            {
                if (value != null && value.Length > Instance_Max_Length)
                    throw new ArgumentException("Max length for Instance is 20");
                CheckPropertyChanged("Instance", ref _Instance, ref value); 
            }
        }


        private string _InputNumber;
        public string InputNumber
        {
            get { return _InputNumber; }
            set 
            {
                if (value != null && value.Length > InputNumber_Max_Length)
                    throw new ArgumentException("Max length for InputNumber is 5");
                CheckPropertyChanged("InputNumber", ref _InputNumber, ref value); 
            }
        }

        private string _ScaleAlias;
        public string ScaleAlias
        {
            get { return _ScaleAlias; }
            set 
            {
                if (value != null && value.Length > ScaleAlias_Max_Length)
                    throw new ArgumentException("Max length for ScaleAlias is 5");
                CheckPropertyChanged("ScaleAlias", ref _ScaleAlias, ref value); 
            }
        }

        private bool? _RemotePhotocellEnable;
        public bool? RemotePhotocellEnable
        {
            get { return _RemotePhotocellEnable; }
            set
            {
                CheckPropertyChanged("RemotePhotocellEnable", ref _RemotePhotocellEnable, ref value);
                // RemotePhotocellDisable is derived from this field, so a change to it is raised
                // as well. Editors bound to the flag then update their enabled state.
                onNotifyPropertyChanged("RemotePhotocellDisable");
            }
        }

        public bool? RemotePhotocellDisable
        {
            get
            {
                // A null or false flag gives true, and a true flag gives false.
                if (_RemotePhotocellEnable == null)
                    return true;
                else
                    return !_RemotePhotocellEnable;
            }
        }

        private string _RemoteTerminalIp;
        public string RemoteTerminalIp
        {
            get { return _RemoteTerminalIp; }
            set 
            {
                if (value != null && value.Length > RemoteTerminalIp_Max_Length)
                    throw new ArgumentException("Max length for RemoteTerminalIp is 20");
                CheckPropertyChanged("RemoteTerminalIp", ref _RemoteTerminalIp, ref value); 
            }
        }

        private int? _RemoteTerminalPort;
        public int? RemoteTerminalPort
        {
            get { return _RemoteTerminalPort; }
            // The setter checks no range. The list editor limits input to 1–65535, and
            // RemotePhotocellList skips rows outside that range.
            set 
            { 
                CheckPropertyChanged("RemoteTerminalPort", ref _RemoteTerminalPort, ref value);
            }
        }

    }
}
