/*
 * Holds one working-scale output setting, an Instance key and an output number, as an editable
 * object whose setters enforce length limits and then pass the change to the base class's
 * change-check helper.
 */
using System;
using DesignPatterns;
using DBLib;

namespace IO_Manager.Output.ScaleWorking.Configuration
{
    public class OutputScaleWorkingCfg : EditableObject, IInstanceObject
    {
    	public const int Instance_Max_Length = 20;
		public const int OutputNumber_Max_Length = 5;
        private String _Instance;
		private String _OutputNumber;       
        
        public String Instance
        {
            get { return _Instance; }
            set 
            {
                // The limits, 20 and 5, equal the column widths of the OutputScaleWorking table. A
                // longer value throws before the field is touched, while null and empty strings
                // pass.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is 20");
                }
                CheckPropertyChanged(@"Instance", ref _Instance, ref value);
            }
        }
		
        public String OutputNumber
        {
            get { return _OutputNumber; }
            set 
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                {
                    throw new ArgumentException("Max length for OutputNumber is 5");
                }
                CheckPropertyChanged(@"OutputNumber", ref _OutputNumber, ref value);
            }
        }


    }
}
